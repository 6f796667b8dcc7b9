using UnityEngine;

/// <summary>
/// Builds what the referee screen's scene would hold, in the order the engine would load it: App
/// first, since the screen's Awake asks App.Instance for its users.
/// </summary>
public static class SceneBuilder
{
    public static GameObject Build()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();

        GameObject root = new GameObject("Canvas");
        root.AddComponent<Canvas>();
        root.AddComponent<App>();

        GameObject screen = Child(root, "ServerUI2023");
        screen.AddComponent<ServerUI2023>();
        screen.AddComponent<PanelBase>();

        Child(screen, "RedRobotGroup").AddComponent<RedRobotGroupUC>();

        GameObject operation = Child(screen, "OperationPanel");
        operation.AddComponent<OperationPanel>();
        Child(operation, "MoreOperation").AddComponent<MoreOperationPanel>();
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
