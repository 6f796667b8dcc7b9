using UnityEngine;

/// <summary>
/// The main screen; it owns the pop-up windows, which open under it.
/// </summary>
public class ServerUI2023 : MonoBehaviour
{
    static private ServerUI2023 s_instance;
    public static ServerUI2023 Instance
    {
        get { return s_instance; }
    }

    public PopManager popManager;

    private void Awake()
    {
        s_instance = this;
        popManager = new PopManager(transform);
    }
}
