using UnityEngine;

/// <summary>
/// Values are implicit from 0 and index attributes, so adding or removing an entry shifts every
/// later value; append before attr_Max.
/// </summary>
public enum enumAttr
{
    //基础属性（全部）
    attr_Player_HP,				//当前HP
    attr_Player_HPMax,				//最大HP
    attr_Player_HPRecovry,			//HP恢复

    attr_Player_MP,				//当前MP
    attr_Player_MPMax,				//最大MP
    attr_Player_MPRecovry, 			//MP恢复

    attr_Player_Armor,				//当前Armor
    attr_Player_ArmorMax,			//最大Armor
    attr_Player_ArmorRecovry, 		//Armor恢复

    //掉落经验
    attr_Player_Exp,				//经验：The Experience Points (EXP) of an entity.
    attr_Player_ExpLevelUp, 		//升级经验：The Required EXP to Level Up the entity.
    attr_Player_ExpAll, 			//总经验：The Total EXP required for the entity to reach Level 10.
    attr_Player_ExpReward, 		    //奖励参考经验
    attr_Player_Level,				//等级：The Experience Level of the entity.
    
    //天赋经验
    attr_Player_Talent_Exp, 		//天赋经验：The Talent EXP Points (EXP) of an entity.
    attr_Player_Talent_ExpLevelUp,	//天赋升级经验：The Required Talent EXP to Level Up the entity.
    attr_Player_Talent_ExpAll, 	    //天赋总经验：The Total EXP required for the entity to reach Talent Level 10.
    attr_Player_Talent_ExpReward,   //天赋经验奖励：reward exp that player can get from robot

    attr_Player_Talent_Level,		//天赋等级：The Talent Experience Level of the entity.

    attr_Player_Gold, 				//金币

    attr_Player_Attack1,			//攻击力1：物理攻击
    attr_Player_Attack2,			//攻击力2：控制伤害
    attr_Player_Damage1,			//伤害减免1：装甲
    attr_Player_Damage2,			//伤害减免2：护符、翅膀等
    attr_Player_Damage3,			//伤害减免3：天赋
    attr_Player_Damage4,			//伤害减免4：BUFF
    attr_Player_Dodge,				//闪避概率
    attr_Player_MoveSpeed,			//移动速度
    attr_Player_ReliveCD,			//复活CD
    attr_Player_ReliveCDMax,		//最大复活CD
    attr_Player_ChassisPower,		//底盘功率
    attr_Player_ChassisPowerMax,	//最大底盘功率

    /// <summary>
    /// Values 27 and 28, the last player attributes; the item attributes start at 29.
    /// </summary>
    attr_Player_Drop_Exp,           //怪物死亡后掉落的基础经验值
    attr_Player_Drop_Gold,          //怪物死亡后掉落的基础金币数

    //装备属性（枪械、装甲、弹药、药剂、鞋子等）
    attr_Item_Exp,					//经验：The Experience Points (EXP) of an entity.
    attr_Item_ExpLevelUp,			//升级经验：The Required EXP to Level Up the entity.
    attr_Item_ExpAll, 				//总经验：The Total EXP required for the entity to reach Level 10.
    attr_Item_Level, 				//等级：The Experience Level of the entity.

    attr_Item_Talent_Exp, 			//天赋经验：The Talent EXP Points (EXP) of an entity.
    attr_Item_Talent_ExpLevelUp,	//天赋升级经验：The Required Talent EXP to Level Up the entity.
    attr_Item_Talent_ExpAll,		//天赋总经验：The Total EXP required for the entity to reach Talent Level 10.
    attr_Item_Talent_Level, 		//天赋等级：The Talent Experience Level of the entity.

    attr_Item_Attack, 				//攻击
    attr_Item_Heat, 				//热量
    attr_Item_HeatMax, 				//最大热量
    attr_Item_HeatAdd, 				//热量增加
    attr_Item_HeatDec, 				//热量减少
    attr_Item_Bullet,				//弹药量
    attr_Item_BulletMax, 			//最大弹药量
    attr_Item_Durability, 			//耐久度
    attr_Item_DurabilityMax,		//最大耐久度
    attr_Item_ShootSpeed, 			//射速
    attr_Item_ShootSpeedMax,		//最大射速
    attr_Item_PriceSell,			//售价（出售）
    attr_Item_PriceRepair,			//售价（维修）

    //技能属性（穿刺弹、冷却器、备用电机等）
    attr_Skill_Exp,					//经验：The Experience Points (EXP) of an entity.
    attr_Skill_ExpLevelUp,			//升级经验：The Required EXP to Level Up the entity.
    attr_Skill_ExpAll,				//总经验：The Total EXP required for the entity to reach Level 10.
    attr_Skill_Level,				//等级：The Experience Level of the entity.

    attr_Skill_MP,					//消耗MP
    attr_Skill_CD,					//当前CD
    attr_Skill_CDMax,				//最大CD

    //Buff属性（治疗、造谣等）
    attr_Buff_Exp,					//经验：The Experience Points (EXP) of an entity.
    attr_Buff_ExpLevelUp,			//升级经验：The Required EXP to Level Up the entity.
    attr_Buff_ExpAll,				//总经验：The Total EXP required for the entity to reach Level 10.
    attr_Buff_Level, 				//等级：The Experience Level of the entity.

    attr_Buff_Tick,					//状态（发挥作用的）时间
    attr_Buff_Speed,				//速度
    attr_Buff_Life,					//持续时长（剩余）
    attr_Buff_LifeMax,				//持续时长（满值）

    /// <summary>
    /// Equals the number of attributes (63), so it can size per-attribute arrays.
    /// </summary>
    attr_Max,
};
