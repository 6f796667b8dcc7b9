using UnityEngine;

/// <summary>
/// 场景状态
/// </summary>
public enum e_Scene_StateType
{
    /// <summary>
    /// ess_null is 0 and means idle, unlike e_Room_StateType where 0 is already a waiting state.
    /// </summary>
    ess_null,//空闲
    ess_Wait,/// 准备中
    ess_Battle,/// 比赛中
    ess_Settlement,/// 结算
    ess_End,/// 结束
    ess_max
}
