using UnityEngine;
using UnityEngine.UI;

public class OfficalPause : MonoBehaviour
{
    private Button StartPause;


    /// <summary>
    /// The id is set once through Init and decides whether the button sends anything.
    /// </summary>
    private int id;//0:红，1：蓝，2：官方
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Init(int _id)
    {
        id = _id;
        InitGameObject();
        StartPause.onClick.AddListener(OnStartPause);
    }

    private void InitGameObject()
    {
        StartPause = transform.Find("StartPause").GetComponent<Button>();

    }

    #region 功能方法

    /// <summary>
    /// 暂停，开始暂停，仅id为2（官方）时发送
    /// </summary>
    private void OnStartPause()
    {
        if (App.Instance.app_login_time <= 0) return;

        // For the red and blue ids the click does nothing here, so only the official instance
        // issues "-pause".
        if (id == 2 ) Utility.JudgeSendGMOrder("-pause");

    }



    /// <summary>
    /// 设置离线
    /// </summary>
    public void OffLine()
    {
        StartPause.interactable = false;
    }

    public void OnLine()
    {
        StartPause.interactable = true;
    }
    #endregion
}
