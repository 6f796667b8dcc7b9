using UnityEngine;

//死亡类型
public enum enumS1DeadType
{
	Be_Kill,			//被击杀
	Be_ChassisPower,	//底盘超功率扣血
	Be_ShootSpeed,		//出弹速度上限扣血
	Be_ShootHeat,		//枪口热量上限扣血
	Be_ModuleOffline,	//模块离线扣血
	Be_RobotOffline,	//机器人离线超时扣血
	Be_Penalty,			//机器人受到惩罚
	Be_Max
};
