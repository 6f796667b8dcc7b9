using TMPro;

/// <summary>
/// The launch station's entry beside Radar in the launch-and-radar block: it shows its robot and
/// takes the red card as Radar does, under its own label.
/// </summary>
public class Launch : Radar
{
    public new void Init(int teamid, int robotid)
    {
        base.Init(teamid, robotid);
        string label = teamid == 0 ? "R8 飞镖" : "B8 飞镖";
        transform.Find("RightClickPanel/RobotName").GetComponent<TMP_Text>().text = label;
        transform.Find("SecondaryConfirmation").GetComponent<RobotSecondConfirm>().SetTitle(label);
    }
}
