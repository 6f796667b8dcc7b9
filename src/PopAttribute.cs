/*
 * Carries one popup's settings on its GameObject and runs setup specific to the popup, chosen by
 * popup ID.
 */
using Unity.VisualScripting;
using UnityEngine;

public class PopAttribute : MonoBehaviour
{
    /// <summary>
    /// 弹窗ID
    /// </summary>
    [HideInInspector]
    public PopID uid;

    /// <summary>
    /// 窗口预设体路径
    /// </summary>
    [HideInInspector]
    public string popPrefabName;

    /// <summary>
    /// 弹窗类型
    /// </summary>
    [HideInInspector]
    public PopType type;

    /// <summary>
    /// 弹窗优先级
    /// </summary>
    [HideInInspector]
    public int priority = 0;

    /// <summary>
    /// 是否能与其他窗口共存
    /// </summary>
    [HideInInspector]
    public bool coexistence = false;

    /// <summary>
    /// 是否偏移
    /// </summary>
    [HideInInspector]
    public bool deviation = false;

    /// <summary>
    /// 是否单例
    /// </summary>
    [HideInInspector]
    public bool isUnique = false;

    /// <summary>
    /// 窗口世界坐标
    /// </summary>
    [HideInInspector]
    public Vector3 position = new Vector3();

    /// <summary>
    /// Only the two IDs below do anything; any other ID has no effect.
    /// </summary>
    public void InitPop(PopID popId)
    {
        switch (popId)
        {
            case PopID.ServerUISettingPanel:
            {
                // The SettingPanel sits three parent levels above this object.
                transform.parent.parent.parent.GetComponent<SettingPanel>().InitGameObject();
                break;
            }
            case PopID.ServerUIValidate:
            {
                // The game type picks which validate component is added and initialised.
                // GetComponent fetches the component added on the line before so that its init
                // method can be called.
                if (App.Instance.GameType == GameType.UC)
                {
                    transform.AddComponent<ValidateItemUC>();
                    GetComponent<ValidateItemUC>().InitUC();
                }
                else
                {
                    transform.AddComponent<ValidateItemUL>();
                    GetComponent<ValidateItemUL>().InitUL();
                }

                break;
            }
        }
    }
}
