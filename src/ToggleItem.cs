/*
 * Shows one checklist entry: a toggle with a text label whose string is also kept in the public
 * text field that CheckList saves. Checking an item dims its label and moves it to the end of its
 * parent, and unchecking restores full white and moves it to the front.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 实现CheckList的状态栏显示
/// </summary>
public class ToggleItem : MonoBehaviour
{
    private TMP_Text Lable;
    private Toggle toggle;
    [HideInInspector]
    public string text;
    void Start()
    {
        Lable = transform.Find("Lable").GetComponent<TMP_Text>();
        toggle = gameObject.GetComponent<Toggle>();
        toggle.onValueChanged.AddListener(OnToggleChanged);
    }
    // Update is called once per frame
    void Update()
    {

    }
    public void Init(string _lable)
    {         
        // CheckList calls Init right after instantiation, which can come before Start, so Init
        // looks up the components itself.
        Lable = transform.Find("Lable").GetComponent<TMP_Text>();
        toggle = gameObject.GetComponent<Toggle>();
        Lable.text = _lable;
        text = _lable;

    }
    private void OnToggleChanged(bool value)
    {
        if (toggle.isOn)
        {
            Lable.color = new Color(1, 1, 1, 0.6f);
            transform.SetAsLastSibling();
        }
        else
        {
            Lable.color = Color.white;
            transform.SetAsFirstSibling();
        }
    }


    public void SetIsOn(bool isOn)
    {
        toggle.isOn = isOn;
    }
    public bool IsOn()
    {
        return toggle.isOn;
    }
}
