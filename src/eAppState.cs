using UnityEngine;

/// <summary>
/// Null is 0, so a default-initialised state means no state has been entered yet.
/// </summary>
public enum eAppState
{
    Null,
    Splash,//开场玩法
    Login,//登录
    SelectMatch,//选择比赛
    Room,//房间
}
