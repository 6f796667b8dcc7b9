using TMPro;
using UnityEngine;

/// <summary>
/// The settings window: it shows the match server's address.
/// </summary>
public class SettingPanel : MonoBehaviour
{
    private TMP_InputField ServerIP;

    public void InitGameObject()
    {
        ServerIP = transform.Find("ServerIP").GetComponent<TMP_InputField>();
        ServerIP.text = ServerIPConfig.Instance.ServerIP;
    }
}
