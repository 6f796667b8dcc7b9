using UnityEngine;

public class PopInit : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Takes the id as a raw int; 6 selects the settings panel, which here sits two levels up
    /// rather than three.
    /// </summary>
    public void InitPop(int popId)
    {
        switch (popId)
        {
            case 6:
            {
                transform.parent.parent.GetComponent<SettingPanel>().InitGameObject();
                break;
            }
        }
    }
}
