using UnityEngine;

/// <summary>
/// Placeholder entry points for modal and non-modal window creation.
/// </summary>
public class PopCreate : MonoBehaviour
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
    /// 模态模式弹窗生成
    /// </summary>
    void ModalPopCreate()
    {
    }

    /// <summary>
    /// 非模态模式弹窗生成
    /// </summary>
    void NonModalPopCreate()
    {
    }
}
