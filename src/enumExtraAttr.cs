using UnityEngine;

/// <summary>
/// Values are explicit, so reordering entries does not change the wire values; the extra1 block
/// copies the extra0 block offset by 37.
/// </summary>
public enum enumExtraAttr
{
    //基础属性（全部）0
    extra0_Player_HPMax = 0,                    //最大HP
    extra0_Player_HPRecovry = 1,				//HP恢复
    extra0_Player_MPMax = 2,                    //最大MP
    extra0_Player_MPRecovry = 3, 			    //MP恢复
    extra0_Player_ArmorMax = 4,                 //最大Armor
    extra0_Player_ArmorRecovry = 5, 		    //Armor恢复

    //掉落经验
    extra0_Player_ExpLevelUp = 6, 		        //The Required EXP to Level Up the entity.
    extra0_Player_ExpReward = 7, 		        //奖励参考经验

    //天赋经验
    extra0_Player_Talent_ExpLevelUp = 8,		//天赋升级经验：The Required Talent EXP to Level Up the entity.
    extra0_Player_Talent_ExpReward = 9,         //天赋经验奖励：reward exp that player can get from robot

    extra0_Player_Attack1 = 10,			        //攻击力1：物理攻击
    extra0_Player_Attack2 = 11,			        //攻击力2：控制伤害

    extra0_Player_Damage1 = 12,			        //伤害减免1：装甲
    extra0_Player_Damage2 = 13,			        //伤害减免2：护符、翅膀等
    extra0_Player_Damage3 = 14,			        //伤害减免3：天赋
    extra0_Player_Damage4 = 15,			        //伤害减免4：BUFF

    extra0_Player_Dodge = 16,				    //闪避概率
    extra0_Player_MoveSpeed = 17,			    //移动速度
    extra0_Player_ReliveCDMax = 18,		        //最大复活CD
    extra0_Player_ChassisPowerMax = 19,	        //最大底盘功率
    extra0_Player_Drop_Exp = 20,                //怪物死亡后掉落的基础经验值
    extra0_Player_Drop_Gold = 21,               //怪物死亡后掉落的基础金币数

    //装备属性（枪械、装甲、弹药、药剂、鞋子等）
    extra0_Item_ExpLevelUp = 22,			    //升级经验：The Required EXP to Level Up the entity.
    extra0_Item_HeatMax = 23, 				    //最大热量
    extra0_Item_HeatAdd = 24, 				    //热量增加
    extra0_Item_HeatDec = 25, 				    //热量减少
    extra0_Item_BulletMax = 26, 			    //最大弹药量
    extra0_Item_DurabilityMax = 27, 		    //最大耐久度
    extra0_Item_ShootSpeedMax = 28,	            //最大射速
    extra0_Item_PriceSell = 29,			        //售价（出售）
    extra0_Item_PriceRepair = 30,			    //售价（维修）

    //技能属性（穿刺弹、冷却器、备用电机等）
    extra0_Skill_ExpLevelUp = 31,			    //升级经验：The Required EXP to Level Up the entity.
    extra0_Skill_MP = 32,					    //消耗MP
    extra0_Skill_CDMax = 33,				    //最大CD

    //Buff属性（治疗、造谣等）
    extra0_Buff_ExpLevelUp = 34,			    //升级经验：The Required EXP to Level Up the entity.
    extra0_Buff_Tick = 35,					    //状态（发挥作用的）时间
    extra0_Buff_LifeMax = 36,				    //持续时长（满值）

    //属性（全部）
    extra1_Player_HPMax = 37,                   //最大HP
    extra1_Player_HPRecovry = 38,				//HP恢复
    extra1_Player_MPMax = 39,                   //最大MP
    extra1_Player_MPRecovry = 40, 			    //MP恢复
    extra1_Player_ArmorMax = 41,                //最大Armor
    extra1_Player_ArmorRecovry = 42, 		    //Armor恢复

    //掉落经验
    extra1_Player_ExpLevelUp = 43, 		        //The Required EXP to Level Up the entity.
    extra1_Player_ExpReward = 44, 		        //奖励参考经验

    //天赋经验
    extra1_Player_Talent_ExpLevelUp = 45,		//天赋升级经验：The Required Talent EXP to Level Up the entity.
    extra1_Player_Talent_ExpReward = 46,        //天赋经验奖励：reward exp that player can get from robot

    extra1_Player_Attack1 = 47,			        //攻击力1：物理攻击
    extra1_Player_Attack2 = 48,			        //攻击力2：控制伤害

    extra1_Player_Damage1 = 49,			        //伤害减免1：装甲
    extra1_Player_Damage2 = 50,			        //伤害减免2：护符、翅膀等
    extra1_Player_Damage3 = 51,			        //伤害减免3：天赋
    extra1_Player_Damage4 = 52,			        //伤害减免4：BUFF

    extra1_Player_Dodge = 53,				    //闪避概率
    extra1_Player_MoveSpeed = 54,			    //移动速度
    extra1_Player_ReliveCDMax = 55,		        //最大复活CD
    extra1_Player_ChassisPowerMax = 56,	        //最大底盘功率
    extra1_Player_Drop_Exp = 57,                //怪物死亡后掉落的基础经验值
    extra1_Player_Drop_Gold = 58,               //怪物死亡后掉落的基础金币数

    //装备属性（枪械、装甲、弹药、药剂、鞋子等）
    extra1_Item_ExpLevelUp = 59,			    //升级经验：The Required EXP to Level Up the entity.
    extra1_Item_HeatMax = 60, 				    //最大热量
    extra1_Item_HeatAdd = 61, 				    //热量增加
    extra1_Item_HeatDec = 62, 				    //热量减少
    extra1_Item_BulletMax = 63, 			    //最大弹药量
    extra1_Item_DurabilityMax = 64, 		    //最大耐久度
    extra1_Item_ShootSpeedMax = 65,	            //最大射速
    extra1_Item_PriceSell = 66,			        //售价（出售）
    extra1_Item_PriceRepair = 67,			    //售价（维修）

    //技能属性（穿刺弹、冷却器、备用电机等）
    extra1_Skill_ExpLevelUp = 68,			    //升级经验：The Required EXP to Level Up the entity.
    extra1_Skill_MP = 69,					    //消耗MP
    extra1_Skill_CDMax = 70,				    //最大CD

    //Buff属性（治疗、造谣等）
    extra1_Buff_ExpLevelUp = 71,			    //升级经验：The Required EXP to Level Up the entity.
    extra1_Buff_Tick = 72,					    //状态（发挥作用的）时间
    extra1_Buff_LifeMax = 73,				    //持续时长（满值）

    /// <summary>
    /// Implicitly 74, two blocks of 37, so it can size arrays.
    /// </summary>
    extra_Max
};
