/*
 * Holds two enums: player type codes set explicitly from 10000 to 10022, so ept_Max is implicitly
 * 10023, and enumS0DeadType, numbered by position from 0 up to Bee_Max at 10.
 */
using UnityEngine;
public enum enumPlayerType
{
    ept_Infantry = 10000,
    ept_Hero = 10001,
    ept_Engineer = 10002,
    ept_Sitg0 = 10003,
    ept_Sitg1 = 10004,
    ept_Base = 10005,
    ept_Judge = 10006,
    ept_OB = 10007,
    ept_Operator = 10008,
    ept_Uav = 10009,
    ept_Guard = 10010,
    ept_Darts = 10011,
    ept_Radar = 10012,
    ept_Outpost = 10013,
    ept_Exchange = 10014,
    ept_Claw = 10015,
    ept_Windmill = 10016,
    ept_DartEnv = 10017,
    ept_SupplyEnv = 10018,
    ept_FlyCat = 10019,
    ept_ExchangePro = 10020,
    ept_MiniMap = 10021,
    ept_LightControl = 10022,
    ept_Max
};

/// <summary>
/// Bee_ChassisPower comes ahead of Bee_ShootSpeed and Bee_ShootHeat, unlike the order in
/// enumHitType, so the two enums' numbers stop matching from 4 onward.
/// </summary>
public enum enumS0DeadType // 代码_1 s0死亡类型
{
    Bee_17mm,//17mm弹丸死亡
    Bee_42mm, //42mm弹丸死亡
    Bee_Crash,//装甲碰撞死亡
    Bee_Missile,//导弹死亡
    Bee_ChassisPower,//底盘功率上限死亡
    Bee_ShootSpeed,  //射速上限死亡
    Bee_ShootHeat, //射击热量上限死亡
    Bee_ModuleOffline,//模块离线死亡
    Bee_RobotOffline,//机器人离线死亡
    Bee_Penalty,//机器人罚下场死亡
    Bee_Max
};
