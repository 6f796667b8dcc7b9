using UnityEngine;

public enum enumBattleState
{
    /// <summary>
    /// Implicit values from 0; ebs_Max is only a bound.
    /// </summary>
    ebs_Idle,				//平时状态
    ebs_Invincible,			//无敌状态
    ebs_Battle,				//战斗状态
    ebs_Escape,				//逃跑状态
    ebs_Die,				// 角色死亡状态
    ebs_StopFight,          //禁止战斗状态
    ebs_Max
};
