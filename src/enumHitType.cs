using UnityEngine;

/// <summary>
/// Implicit values from 0 with no null entry, so a zeroed value reads as Hit_17mm.
/// </summary>
public enum enumHitType
{
    Hit_17mm,//17mm弹丸结算
    Hit_42mm,//42mm弹丸结算
    Hit_Crash,//装甲碰撞结算
    Hit_Missile,//导弹结算
    Hit_ShootSpeed,//射速上限结算
    Hit_ShootHeat,//射击热量上限结算
    Hit_ChassisPower,//底盘功率上限结算
    /// <summary>
    /// The offline causes are ordered before Warning and Penalty here but after the limit causes;
    /// do not assume the order matches enumS0DeadType.
    /// </summary>
    Hit_ModuleOffline,//模块离线扣血
    Hit_RobotOffline,//机器人离线掉线扣血
    Hit_Warning,//机器人警告(通报批评)
    Hit_Penalty,//机器人扣分(罚下场)
    Hit_GMEndGame,//游戏结束
    Hit_Max
};
