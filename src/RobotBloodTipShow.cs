using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

/// <summary>
/// Shows the sibling "Tip" object only while the pointer is over this element.
/// </summary>
public class RobotBloodTipShow : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    GameObject ShowTip;


    // Start is called before the first frame update
    void Start()
    {
        // Expects a sibling named "Tip" under the same parent.
        ShowTip = transform.parent.Find("Tip").gameObject;
        ShowTip.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        ShowTip.SetActive(true);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        ShowTip.SetActive(false);
    }
}
