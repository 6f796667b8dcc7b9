using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Shows the child "Tip" while the pointer is over this element, when SetCanShow allows it.
/// </summary>
public class BtnTipShow : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    GameObject ShowTip;
    bool canShow;

    void Awake()
    {
        ShowTip = transform.Find("Tip").gameObject;
        ShowTip.SetActive(false);
    }

    public void SetCanShow(bool _canShow)
    {
        canShow = _canShow;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (canShow)
        {
            ShowTip.SetActive(true);
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        ShowTip.SetActive(false);
    }
}
