using UnityEngine;

/// <summary>
/// 房间状态
/// </summary>
public enum e_Room_StateType
{
    /// <summary>
    /// Zero is ers_Wait, so a default value already reads as a room in preparation; the three
    /// countdown stages run in order before ers_Playing.
    /// </summary>
    ers_Wait,/// 准备中
    ers_CountDown1,//倒计时一
    ers_CountDown2,//倒计时二
    ers_CountDown3,//倒计时三
    ers_Playing,/// 比赛中
    ers_max
}
