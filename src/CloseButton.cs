/*
 * Hooks OnClose to the click event of the Button on this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class CloseButton : MonoBehaviour
{
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnClose);
    }

    void OnClose()
    {
    }
}
