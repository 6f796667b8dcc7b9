using UnityEngine;
using UnityEngine.AddressableAssets;

/// <summary>
/// Builds what the referee screen's scene would hold, in the order the engine would load it: App
/// first, since the screen's Awake asks App.Instance for its users.
/// </summary>
public static class SceneBuilder
{
    public static GameObject Build()
    {
        new GameObject("Main Camera");

        GameObject root = new GameObject("Canvas");
        root.AddComponent<App>();

        GameObject screen = Child(root, "ServerUI2023");
        screen.AddComponent<ServerUI2023>();
        screen.AddComponent<PanelBase>();

        Child(screen, "RedRobotGroup").AddComponent<RedRobotGroupUC>();
        // What the column's prefab holds that no script looks up: the HP bar's hover tip.
        GameObject robotItem = Addressables.LoadAssetAsync<GameObject>("ServerUI2023/RobotItem").WaitForCompletion();
        Child(robotItem, "RobotInformation/Information/RobotBloodBG").AddComponent<RobotBloodTipShow>();
        // The detail window's presets are hidden until RobotPanelPerformanceSet shows them for a
        // hero or an infantry.
        GameObject robotPanel = Addressables.LoadAssetAsync<GameObject>("ServerUI2023/RobotPanel").WaitForCompletion();
        Child(robotPanel, "PerformanceSet/PerformanceOperation").SetActive(false);

        GameObject operation = Child(screen, "OperationPanel");
        operation.AddComponent<OperationPanel>();
        GameObject moreOperation = Child(operation, "MoreOperation");
        moreOperation.AddComponent<MoreOperationPanel>();
        // Hidden until its button opens it (OperationPanel.OnMoreOperation starts closed).
        moreOperation.SetActive(false);
        Child(operation, "SecondaryConfirmation").AddComponent<OperationConfirm>();
        Child(operation, "Pause").AddComponent<PauseTime>();
        Child(operation, "Operation/ProgressControlPanel/OfficialTechnicalPause").AddComponent<OfficalPause>();

        Child(screen, "CheckList").AddComponent<CheckList>();
        return root;
    }

    private static GameObject Child(GameObject parent, string path)
    {
        return parent.transform.Find(path).gameObject;
    }
}
