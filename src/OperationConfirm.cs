/*
 * A confirmation dialog that keeps one pending command from Init. On Confirm it sends the command
 * when it is non-empty, then hides itself; Cancel clears the command and hides.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class OperationConfirm : MonoBehaviour
{
    //Game GameObject
    public TMP_Text Content;
    public Button Cancel;
    public Button Confirm; 

    string gm = null;


    // Start is called before the first frame update
    void Start()
    {
        // Listeners are attached in Start, which runs only once the object is first active, and
        // they are attached only once.
        Cancel.onClick.AddListener(OnCancel);
        Confirm.onClick.AddListener(OnConfirm);

    }

    public void Init(string content, string _gm)
    {
        Content.text = content;
        gm = _gm;
    }

    private void OnCancel()
    {
        gm = null;
        gameObject.SetActive(false);
    }

    private void OnConfirm()
    {
        if (gm != null && gm != "")
        {
            Utility.JudgeSendGMOrder(gm);
        }
        gameObject.SetActive(false);
    }


}
