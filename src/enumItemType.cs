using UnityEngine;

//道具类型
public enum enumItemType
{
    eit_42mmgun = 10000,          //42mm枪
    eit_17mmgun = 10001,          //17mm枪
    eit_Armor = 10002,            //装甲
    eit_IOControl = 10003,        //转接版
    eit_Hammer = 10004,           //锤子
    eit_Missile = 10005,          //导弹
    eit_HPPotion = 10006,         //HP药剂
    eit_MPPotion = 10007,         //MP药剂
    eit_ArmorIR = 10008,          //红外装甲板
    eit_Cap = 10009,    	      //弹舱
    eit_Tuchuan = 10010,          //兔船
    eit_Max
};
