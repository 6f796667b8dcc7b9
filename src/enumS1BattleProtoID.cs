/*
 * Gives every battle-protocol message an explicit id, running from 10000 to 10247 with no gaps.
 * Requests and their replies mostly sit on adjacent numbers with the reply one higher, while
 * notifications, syncs and status messages stand alone. Since each value is written out,
 * reordering lines changes nothing, but any code that turns these into integers depends on the
 * numbers, so existing values must stay fixed and a new id takes the next free number after the
 * last one.
 */
using UnityEngine;

public enum enumS1BattleProtoID
{
	/// <summary>
	/// 10000 opens the range; the same integer is also ept_Infantry and eit_42mmgun, so a bare int
	/// cannot show which enum it came from.
	/// </summary>
	ID_S1BattleProtoAutoStateNotify = 10000,//角色自动状态变更通知

	/// <summary>
	/// The armor hit request 10001 and response 10002 are the first Req/Ack pair; 10004 and 10005
	/// follow the same request-plus-one layout.
	/// </summary>
	ID_S1BattleProtoArmorHitReq = 10001,//角色装甲打击请求
	ID_S1BattleProtoArmorHitAck = 10002,//角色装甲打击响应

	ID_S1BattleProtoBeAttackNotify = 10003,//角色受击通知

	ID_S1BattleProtoGunFireReq = 10004,//角色开枪请求
	ID_S1BattleProtoGunFireAck = 10005,//角色开枪响应

	ID_S1BattleProtoGunFireNotify = 10006,//角色开枪通知
	ID_S1BattleProtoGunHeatNotify = 10007,//角色枪管热量通知
	ID_S1BattleProtoGunBulletNotify = 10008,//角色子弹变更通知
	ID_S1BattleProtoAttrsNotify = 10009,//属性变更通知

	ID_S1BattleProtoPlayerInitOkNotify = 10010,//角色进入游戏通知
	ID_S1BattleProtoPlayerDeadNotify = 10011,//角色死亡通知
	ID_S1BattleProtoPlayerReliveNotify = 10012,//角色复活通知

	ID_S1BattleProtoBuffAddNotify = 10013,//角色增加Buff通知
	ID_S1BattleProtoBuffDelNotify = 10014,//角色删除Buff通知
	ID_S1BattleProtoBuffModifyNotify = 10015,//角色Buff变更通知

	/// <summary>
	/// Detection uses request 10016 and response 10017, while progress 10018 has no request of its
	/// own.
	/// </summary>
	ID_S1BattleProtoMarkerDetectReq = 10016,//标记探测请求
	ID_S1BattleProtoMarkerDetectAck = 10017,//标记探测响应
	ID_S1BattleProtoProgressNotify = 10018,//标记探测进度通知·

	/// <summary>
	/// Device module handling uses a Req at 10019 answered by a Notify at 10020 rather than an Ack.
	/// </summary>
	ID_S1BattleProtoDeviceModuleReq = 10019,	//环境设备事件处理请求
	ID_S1BattleProtoDeviceModuleNotify = 10020,	//环境设备事件处理通知

	ID_S1BattleProtoPoJiaNotify = 10021,//破甲通知

	//角色状态命令
	ID_S1BattleProtoPlayerCommand_GunFire_Notify = 10022,//自动开枪请求
	/// <summary>
	/// The player command ids 10022 through 10028 are all notifications; none has a matching Ack in
	/// this enum.
	/// </summary>
	ID_S1BattleProtoPlayerCommand_Move_Notify = 10023,//自动移动请求
	ID_S1BattleProtoPlayerCommand_LockScreen_Notify = 10024,//自动锁屏请求
	ID_S1BattleProtoPlayerCommand_AutoControl_Notify = 10025,//自动控制请求，机器人锁死
	ID_S1BattleProtoPlayerCommand_UserInput_Notify = 10026,//自动处理输入请求
	ID_S1BattleProtoPlayerCommand_UserCustomAction_Notify = 10027,//自动处理用户自定义动作
	ID_S1BattleProtoPlayerCommand_SetDisconnectNotify = 10028,//设置机器人掉线状态

	//场景相关通知
	ID_S1BattleProtoSceneInfosNotify = 10029,
	ID_S1BattleProtoSceneStateNotify = 10030,
	ID_S1BattleProtoGameSettlementNotify = 10031,
	ID_S1BattleProtoReloginNotify = 10032,

	ID_S1BattleProtoIsCanUseATKNotify = 10033,
	ID_S1BattleProtoIsCanUsePJNotify = 10034,

	/// <summary>
	/// The client sync request 10035 is followed by a sync notification at 10036, not an Ack.
	/// </summary>
	ID_S1BattleProtoClientSyncReq = 10035,
	ID_S1BattleProtoClientSyncNotify = 10036,

	ID_S1BattleProtoDeviceBulletNotify = 10037,
	ID_S1BattleProtoWarningNotify = 10038,	//警告通知
	ID_S1BattleProtoPlayerResetNotify = 10039,//角色复位通知
	ID_S1BattleProtoReduceReliveTimeNotify = 10040,//减少复活时间通知

	ID_S1BattleProtoFullSceneDataReq = 10041,//全量数据通知
	ID_S1BattleProtoTeamInfoNotify = 10042,//团队信息通知

	ID_S1BattleProtoPlaceholderNotify = 10043,

	ID_S1BattleProtoModuleOffLineInfoNotify = 10044,		//模块离线信息通知

	ID_S1BattleProtoAddBulletNotify = 10045,	//发射机构加弹目请求通知

	ID_S1BattleProtoShareBulletReq = 10046,		//发射机构加弹目共享请求
	ID_S1BattleProtoUploadModuleInfo = 10047,	//模块上传信息

//DATA-->2022
	ID_S1BattleProto2022RobotInitCfgTab = 10048,				//机器人准备就绪
	/// <summary>
	/// The 2022 tag starting at 10048 continues the count straight from 10047, so it marks no
	/// separate numeric range.
	/// </summary>
	ID_S1BattleProto2022ConfigTabAck = 10049,					//配置表反馈

	ID_S1BattleProto2022RobotStatus= 10050,						//机器人状态广播
	ID_S1BattleProto2022RobotsDataSync = 10051,					//实物机器人数据-->转发至对抗机器人UI界面同步

	ID_S1BattleProto2022RobotsWeaponFire= 10052,				//全局发射通知

	ID_S1BattleProto2022RobotHited= 10053,						//机器人受击通知
	ID_S1BattleProto2022VtmSpeedSync = 10054,					//机器人速度同步

	ID_S1BattleProto2022ClientsServerBaseSync = 10055,			//基地数据提供给客户端
	ID_S1BattleProto2022ClientsServerSync = 10056,				//机器人数据提供给客户端
	ID_S1BattleProto2022ClientsFirstSync = 10057,				//第一批同步数据（机器人UI）

	ID_S1BattleProto2022ClientsRobotStatusNotify = 10058,		//机器人阵亡、复活通知
	ID_S1BattleProto2022ClientsRobotModuleErrorInfo = 10059,	//机器人模块异常信息

	/// <summary>
	/// The delay test runs data 10060, completion 10061, then feedback 10062, so the feedback id is
	/// two above the data id, not one.
	/// </summary>
	ID_S1BattleProto2022TestTimeDelayDownData = 10060,			//时延测试下数据
	ID_S1BattleProto2022TestTimeDelayDownComplete = 10061,		//时延测试下数据完毕
	ID_S1BattleProto2022TestDelayDownDataAck = 10062,			//时延测试下数据反馈
	ID_S1BattleProto2022CONTROL_CMD_T = 10063,					//CONTROL_CMD 请求

	ID_S1BattleProto2022ClientGMCommand = 10064,				//GM指令
	ID_S1BattleProto2022ClientCurrentProgress = 10065,			//比赛进度信息
	ID_S1BattleProto2022ClientHitNotify = 10066,				//所有机器人HP信息

	ID_S1BattleProto2022ReLoginDataSync = 10067,				//重登录数据

	ID_S1BattleProto2022ClientResultDataInfo = 10068,			//结算信息

	ID_S1BattleProto2022EnvBaseShellControl = 10069,			//动态基地-控风控光

	/// <summary>
	/// The RFID query request 10070 is answered by a Notify at 10071.
	/// </summary>
	ID_S1BattleProto2022RFIDReq = 10070,//RFID查询请求
	ID_S1BattleProto2022RFIDNotify = 10071,//RFID查询响应

	/// <summary>
	/// 10072 to 10075 form two Req/Ack pairs; 10076 and 10077 have no request id, and a separate
	/// _IOCtrCfgReq sits far off at 10211.
	/// </summary>
	ID_S1BattleProto2022IOCtrCfgSet = 10072,//设置模块配置请求
	ID_S1BattleProto2022IOCtrCfgSetAck = 10073,//设置模块配置响应

	ID_S1BattleProto2022IOCtrSetVal = 10074,//设置模块状态请求
	ID_S1BattleProto2022IOCtrSetValAck = 10075,//设置模块状态响应

	ID_S1BattleProto2022IOCtrState = 10076,//模块状态响应

	ID_S1BattleProto2022IOCtrTriggerVal = 10077,//模块事件触发

	ID_S1BattleProto2022EnvDevicesDescripeReq = 10078,//环境设备描述信息请求
	ID_S1BattleProto2022EnvDevicesDescripeAck = 10079,//环境设备描述信息响应

	ID_S1BattleProto2022S2C_PowerStateNotify = 10080,//能量机关状态改变通知

	/// <summary>
	/// The energy ids 10081 to 10085 are single messages: neither the light setter 10082 nor the
	/// rotate setter 10083 has an Ack id here.
	/// </summary>
	ID_S1BattleProto2022Energy2019StateReport = 10081,//2019能量机关状态上报
	ID_S1BattleProto2022Energy2019SetArmLight = 10082,//2019小能量机关灯光在线设置

	ID_S1BattleProto2022Energy2020SetArmRotate = 10083,//2020小能量机关转动方式在线设置

	ID_S1BattleProto2022Energy2019ArmorHitUpload = 10084,//2019小能量机关装甲片激活上报

	ID_S1BattleProto2022Energy2019AmorSelfCHeck = 10085,//2019小能量机关自检

	/// <summary>
	/// The environment heartbeat pairs request 10086 with answer 10087; the robot heartbeat at
	/// 10209 and 10210 is a different pair and not interchangeable.
	/// </summary>
	ID_S1BattleProto2022Env_Heart_Beat_Req = 10086,//环境心跳请求包
	ID_S1BattleProto2022Env_Heart_Beat_Ack = 10087,//环境心跳应答包

	//以下是冠军赛的环境设备控制协议包

		//JetsonNano ---> 玩具
		ID_S1BattleProto2022_IOCtrSetRmMotorsCfg = 10088,//设置机器人yaw pitch电机配置请求
		//玩具 ---> JetsonNano
		ID_S1BattleProto2022_IOCtrSetRmMotorsCfgAck = 10089,//设置机器人yaw pitch电机配置响应
		
		//JetsonNano ---> 玩具
		ID_S1BattleProto2022_IOCtrSetRmMotorsMoveVal = 10090,//设置机器人yaw pitch电机速度请求 

	//玩具 ---> JetsonNano
	ID_S1BattleProto2022_IOCtrRmMotorsStatus = 10091,//机器人yaw pitch状态

	//JetsonNano ---> 玩具
	ID_S1BattleProto2022_IOCtrSetLightsRgbType1 = 10092,//设置灯效模式1请求
	//玩具 ---> JetsonNano
	ID_S1BattleProto2022_IOCtrSetLightsRgbType1Ack = 10093,//设置灯效模式1响应

	//JetsonNano ---> 玩具
	ID_S1BattleProto2022_IOCtrSetLightsRgbType2 = 10094,//设置灯效模式2请求
	//玩具 ---> JetsonNano
	ID_S1BattleProto2022_IOCtrSetLightsRgbType2Ack = 10095,//设置灯效模式2响应

	//JetsonNano ---> 玩具
	ID_S1BattleProto2022_IOCtrSetLightsRgbType3 = 10096,//设置灯效模式3请求
	//玩具 ---> JetsonNano
	ID_S1BattleProto2022_IOCtrSetLightsRgbType3Ack = 10097,//设置灯效模式3响应

	//JetsonNano ---> 玩具
	ID_S1BattleProto2022_IOCtrSetActuator = 10098,//执行机构状态
	//玩具 ---> JetsonNano
	ID_S1BattleProto2022_IOCtrSetActuatorAck = 10099,//执行机构状态响应

	/// <summary>
	/// In the 10088 to 10099 block above, each even id goes one way and the next odd id comes back,
	/// except that 10091 is a status report rather than an Ack for 10090.
	/// </summary>
	ID_S1BattleProto2022_SiloEnvStatus = 10100,//弹仓环境状态
	ID_S1BattleProto2022_SiloEnvCtrlDoor = 10101,//弹仓环境开关门

	/// <summary>
	/// The silo control request 10102 has no Ack; 10103 and 10104 carry data on their own.
	/// </summary>
	ID_S1BattleProto2022ClientSiloEnvCtrReq = 10102,	//弹仓环境控制请求
	ID_S1BattleProto2022SendDartRobotStatus = 10103,	//弹仓机器人实体信息
	ID_S1BattleProto2022SiloCtrLedData = 10104,			//弹仓灯光光带数据

	//兑弹功能
	ID_S1BattleProto2022ClientBuyBulletReq = 10105,		//兑换
	ID_S1BattleProto2022ClientBuyBulletAck = 10106,		//兑换反馈

	//经济通知
	ID_S1BattleProto2022ClientEconomyNotify = 10107,	//经济通知

	//飞行控制
	ID_S1BattleProto2022ClientAirplaneCtrlReq = 10108,		//无人机控制，存操控特殊杆的数据（舵机）
	ID_S1BattleProto2022ClientAirplaneStatusInfo = 10109,	//无人机状态信息

	//GM消息
	ID_S1BattleProto2022ClientShowMessage = 10110,		//GM显示消息
	
	//天赋系统
	ID_S1BattleProto2022ClientTalentDataReq = 10111,	//天赋树数据请求
	/// <summary>
	/// Talent data has a Req 10111 and Ack 10112, plus a separate Notify 10113 with no request of
	/// its own.
	/// </summary>
	ID_S1BattleProto2022ClientTalentDataAck = 10112,	//天赋树数据回复
	ID_S1BattleProto2022ClientTalentDataNotify = 10113,	//天赋树数据通知

	//补给站系统
	ID_S1BattleProto2022SetSupplyStateReq = 10114,		//设置补给站状态请求
	/// <summary>
	/// The supply block reverses the usual order: each Ack is one below its Req (10115/10116,
	/// 10117/10118, 10119/10120, 10121/10122), so reply equals request plus one does not hold here.
	/// </summary>
	ID_S1BattleProto2022SupplyClearScaleAck = 10115,	//补给站清空指定数量
	ID_S1BattleProto2022SupplyClearScaleReq = 10116,
	ID_S1BattleProto2022SupplyExportAck = 10117,		//补给站导出数量
	ID_S1BattleProto2022SupplyExportReq = 10118,
	ID_S1BattleProto2022SupplyFreedAck = 10119,			//补给站松开响应
	ID_S1BattleProto2022SupplyFreedReq= 10120,
	ID_S1BattleProto2022SupplyReloadAck = 10121,		//补给站补充数量响应
	ID_S1BattleProto2022SupplyReloadReq = 10122,
	ID_S1BattleProto2022SupplyReport = 10123,			//补给站报告
	/// <summary>
	/// Reset 10124 and restart 10125 have no Ack ids; the report 10123 and sync 10126 stand alone.
	/// </summary>
	ID_S1BattleProto2022SupplyResetReq = 10124,			//补给站归零请求 
	ID_S1BattleProto2022SupplyRestartReq = 10125,		//补给站重启请求
	ID_S1BattleProto2022ClientSupplySync = 10126,		//同步补给站

	//飞行器系统
	ID_S1BattleProto2022SetFlyCatStatus = 10127,		//飞行器信息控制
	/// <summary>
	/// The set requests 10127 and 10130 each have an Ack one higher, with the broadcast 10129 lying
	/// between the two pairs.
	/// </summary>
	ID_S1BattleProto2022SetFlyCatStatusAck = 10128,
	ID_S1BattleProto2022FlyCatStatus	= 10129,		//飞行器信息广播
	ID_S1BattleProto2022SetFlyCatLight = 10130,			//飞行器灯光信息控制
	ID_S1BattleProto2022SetFlyCatLightAck = 10131,

	//弹仓
	ID_S1BattleProto2022SiloDevStatusSyncData = 10132, // 弹仓装甲状态
	/// <summary>
	/// This warning notify is a distinct id from WarningNotify 10038 and StuWarning 10168, though
	/// all three describe warnings.
	/// </summary>
	ID_S1BattleProto2022ClientWarningNotify = 10133,	//警告通知

	//护盾
	ID_S1BattleProto2022ClientSHIELDDATA	 = 10134,	//护盾数据

	//客户端机器人死亡通知
	ID_S1BattleProto2022ClientRobotDeathNotify = 10135,	//死亡通知

	ID_S1BattleProto2022BaseLightingEffect = 10136,		//灯光控制

	//机器人反火检测请求
	ID_S1BattleProto2022RobotIRCheckReq = 10137,		//反火检测请求

	//能量机关
	ID_S1BattleProto2022EnergySetID = 10138,			//设置id
	/// <summary>
	/// Spelled Enery here, as in the enery_set_logo_r_light struct, while its neighbours use
	/// Energy; a text search needs both spellings.
	/// </summary>
	ID_S1BattleProto2022EnerySetLogoLight = 10139,		//设置logo灯光（R标）
	ID_S1BattleProto2022EnergyStateChangeNotify = 10140,//状态变更通知
	ID_S1BattleProto2022EnergyStateSync = 10141,		//状态同步     

	/// <summary>
	/// The robot info query 10142 is answered by a result notify at 10143 instead of an Ack.
	/// </summary>
	ID_S1BattleProto2022QueryRobotInfo = 10142,			//查询机器人信息
	ID_S1BattleProto2022QueryRobotInfoResult = 10143,   //查询机器人信息结果通知

	ID_S1BattleProto2022ClientKickOffRobotNotify = 10144, //将机器人踢回基地
	ID_S1BattleProto2022RobotResurgenceNotify = 10145,  //机器人复活通知
	ID_S1BattleProto2022GripperStateNotify = 10146, //机器人手爪状态信息

//物理基地在线UI
	ID_S1BattleProto2022BaseStatus = 10147,			//基地状态
	ID_S1BattleProto2022ClientBaseRobotDevStatusSyncData = 10148,	//基地数据

	//能量机关重置
	ID_S1BattleProto2022EnergyReset		= 10149,			// 能量机关重置
	//除矿机器人
	ID_S1BattleProto2022ExchangeProCtrCMD = 10150,			// 除矿机器人指令
	/// <summary>
	/// The command 10150 pairs with Ack 10151; the lidar and position ids 10152 to 10154 have no
	/// request.
	/// </summary>
	ID_S1BattleProto2022ExchangeProCtrCMDAck = 10151,		// 除矿机器人指令响应
	ID_S1BattleProto2022ExchangeProLidarInfo = 10152,		// 除矿机器人雷达数据
	ID_S1BattleProto2022ExchangeProPosition = 10153,		// 除矿机器人位置数据
	/// <summary>
	/// 10153 and 10154 share a description; only Real in the name separates these two distinct ids.
	/// </summary>
	ID_S1BattleProto2022ExchangeProRealPosition = 10154,	//除矿机器人位置数据

	/// <summary>
	/// 10155 and 10156 also share a description; the All prefix marks the second.
	/// </summary>
	ID_S1BattleProto2022ClientClientStatusSync = 10155,		// 其他客户端状态信息同步
	ID_S1BattleProto2022ClientAllClientStatusSync = 10156,		// 其他客户端状态信息同步
	ID_S1BattleProto2022ClientOutpostDeviceStatusSync = 10157,	//前哨站环境
	ID_S1BattleProto2022ClientMineralInfoSync = 10158,		    // 能量晶矿信息
	ID_S1BattleProto2022ClientMineralExchangeNotify = 10159,	// 同步矿石兑换信息

	ID_S1BattleProto2022ClientSiloEnvDoorOpenCloseNotify = 10160, // 弹仓门状态通知：打开还是关闭
	ID_S1BattleProto2022ClientFlycatStatusSync = 10161, // 飞碟状态通知
	/// <summary>
	/// 10162 to 10180 all carry the Stu prefix and none has an Ack; two more Stu ids appear later
	/// at 10229 and 10230.
	/// </summary>
	ID_S1BattleProto2022StuGameStatus = 10162,	// 比赛状态信息
	ID_S1BattleProto2022StuGameResult = 10163,	// 比赛结果信息
	ID_S1BattleProto2022StuRobotCurrentHP = 10164,	// 机器人当前信息
	ID_S1BattleProto2022StuICRABuffDebuffZoneStatus = 10165,	// ICRA机器人目标区域状态
	ID_S1BattleProto2022StuEnvStatus = 10166,	// 能量机关状态
	ID_S1BattleProto2022StuSupplyStatus = 10167,	// 补给站状态
	ID_S1BattleProto2022StuWarning = 10168,	// 警告信息
	ID_S1BattleProto2022StuMissileRemainingTime = 10169,	// 能量机关剩余时间
	ID_S1BattleProto2022StuRobotBuff = 10170,	// 机器人Buff
	ID_S1BattleProto2022StuAreialEnergy = 10171,	// 空中机器人能量状态
	ID_S1BattleProto2022StuRobotHurt = 10172,	// 机器人伤害信息
	ID_S1BattleProto2022StuLeftBullet = 10173,	// 机器人弹药信息
	ID_S1BattleProto2022StuRFIDStatus = 10174,	// 机器人增益点占领情况
	ID_S1BattleProto2022StuSiloInfo = 10175,	// 弹仓状态
	ID_S1BattleProto2022StuCustomControlData = 10176,	// UI操控机器人信息
	ID_S1BattleProto2022StuClientSendCMD = 10177,	// 客户端传给UI数据缓存
	ID_S1BattleProto2022StuClientRecvInfo = 10178,	// 客户端传给UI图传数据
	ID_S1BattleProto2022StuCommunicationByteData = 10179,	// 通信协议-字节数据（机器人之间）
	ID_S1BattleProto2022StuCommunication = 10180,	// 通信协议-字节数据（机器人或雷达站指定机器人）
	ID_S1BattleProto2022ClientRaderInfoToClient = 10181,	// 雷达数据转发
	ID_S1BattleProto2022ClientCustomControlData = 10182,	// 管理端操控机器人信息
	ID_S1BattleProto2022MapClickInfoNotify = 10183,	// 雷达站点击数据通知
	ID_S1BattleProto2022RobotNtpServerIpReq = 10184,	// Ntp服务器ip请求
	ID_S1BattleProto2022RobotNtpServerIpAck = 10185,	// Ntp服务器ip应答

	ID_S1BattleProto2022RobotMoudleLife = 10186,	// 模块生命状态信息

	/// <summary>
	/// Check-in runs as a timestamp broadcast 10187, then an upload request 10188 answered by
	/// 10189.
	/// </summary>
	ID_S1BattleProto2022ClientCheckInTimeStampNotify = 10187,	// 广播打卡触发器当前时间戳
	ID_S1BattleProto2022RobotCheckinTimeStampReq = 10188,	// 上传打卡时间戳
	ID_S1BattleProto2022RobotCheckinTimeStampAck = 10189,	// 打卡时间戳反馈
	/// <summary>
	/// Measure start and stop each pair a Req with a Rsp one higher: 10190/10191 and 10192/10193.
	/// </summary>
	ID_S1BattleProto2022RobotMeasureStartReq = 10190,	// 开始上传获取测试指令包（收到此包后客户端开始反馈测试数据给机器人）
	ID_S1BattleProto2022RobotMeasureStartRsp = 10191,	// 开始上传测试包应答
	ID_S1BattleProto2022RobotMeasureStopReq = 10192,	// 停止上传测试请求
	ID_S1BattleProto2022RobotMeasureStopRsp = 10193,	// 停止上传测试应答
	ID_S1BattleProto2022RobotPushCAPInfo = 10194,	// 上传卡片有效数据包
	ID_S1BattleProto2022RobotPushCAPRTInfo = 10195,	// 上传卡片实时数据包
	ID_S1BattleProto2022RobotPushSensorInfo = 10196,	// 上传机器人状态传感器数据
	/// <summary>
	/// 10197 and 10198 share a description, but the names make 10197 the Req and 10198 the Ack.
	/// </summary>
	ID_S1BattleProto2022RobotGetCheckCapReq = 10197,	// 获取消卡器返回信息
	ID_S1BattleProto2022RobotGetCheckCapAck = 10198,	// 获取消卡器返回信息

	ID_S1BattleProto2022ClientExceptionCapDataNotify = 10199,	// 异常卡片数据通知
	ID_S1BattleProto2022ClientExceptionRecoverCardNotify = 10200,	// 异常卡片回收通知
	ID_S1BattleProto2022ClientRecoverCardStatus = 10201,	// 获取卡片回收状态

	ID_S1BattleProto2022ClientVtmSpeedSync = 10202,	//机器人速度比例通知

	ID_S1BattleProto2022ClientServerMapSync = 10203,			//机器人自动寻路同步地图和障碍物
	ID_S1BattleProto2022ClientServerUIMessage = 10204,			//给机器人显示UI信息

	//机器人回复基地控制指令
	ID_S1BattleProto2022RobotBaseDevCtlCmdAck = 10205,

	/// <summary>
	/// This global weapon fire notify is a different id from the global fire message 10052.
	/// </summary>
	ID_S1BattleProto2022ClientWeaponFireNotify = 10206,			//全局武器发射值通知
	ID_S1BattleProto2022RobotVTMSetting = 10207,	//寻路等级

	ID_S1BattleProto2022ClientExchangeProStateNotify = 10208,	//除矿机器人当前信息

	ID_S1BattleProto2022RobotNewHeartBeatReq = 10209,		// 机器人心跳包请求
	ID_S1BattleProto2022RobotNewHeartBeatAck = 10210,		// 机器人心跳包应答
	/// <summary>
	/// _IOCtrCfgReq stands apart from the IOCtr block at 10072 to 10077 and has no Ack id of its
	/// own.
	/// </summary>
	ID_S1BattleProto2022_IOCtrCfgReq = 10211,

	ID_S1BattleProto2022ExchangeProClearOreRes = 10212,

	//能量机关占领中心点通知
	ID_S1BattleProto2022ClientHoldCenterPointCompleteNotify = 10213, 

	/// <summary>
	/// The S1BattleProto_Base prefix differs from its neighbours, but the value continues the same
	/// sequence.
	/// </summary>
	ID_S1BattleProto_Base_Armor_State_Notify = 10214,				//物理基地装甲状态

	/// <summary>
	/// From here 2022 and 2023 tags mix within one unbroken sequence, so the tag says nothing about
	/// the number.
	/// </summary>
	ID_S1BattleProto2023ClientServerRobotsBattleInfoSync = 10215, //机器人战斗信息
	ID_S1BattleProto2023ClientTeamSupplyInfoSync = 10216, // 战队补给信息
	ID_S1BattleProto2022EnergyArmorLife = 10217,	// 机器人查询小能量机关id状态信息请求
	ID_S1BattleProto2022EnergyArmorLifeAck = 10218,	// 机器人查询小能量机关id状态信息反馈
	/// <summary>
	/// Outpost armor reset uses three ids: request 10219, Ack 10220 and a separate Finish 10221.
	/// </summary>
	ID_S1BattleProto2023_OutPostArmorResetReq = 10219,	// 前哨站装甲模块重置请求
	ID_S1BattleProto2023_OutPostArmorResetAck = 10220,	// 前哨站装甲模块重置反馈
	ID_S1BattleProto2023_OutPostArmorResetFinish = 10221,	// 前哨站装甲模块重置完成
	ID_S1BattleProto2023ClientBuyReviveReq	= 10222,	// 用户购买复活
	ID_S1BattleProto2023ClientBuyReviveAck = 10223,	// 用户购买复活反馈
	ID_S1BattleProto2023ClientGameSysUploadResultNotify = 10224,	// 裁判系统发送结果通知
	ID_S1BattleProto2023ClientTeamControlZoneInfoSync = 10225,	// 战队控制区数据同步
	ID_S1BattleProto2023ClientGuardInPatrolInfoSync = 10226,	// 哨兵巡逻数据同步
	ID_S1BattleProto2023ClientGuardPathPlanInfo = 10227,		// 哨兵路径规划信息
	ID_S1BattleProto2023ClientSingleLadderRewardNotify = 10228,	 // 单人天梯比赛奖励通知

	ID_S1BattleProto2022StuTeamRobotsPos = 10229,				// 组队机器人的赛场位置
	ID_S1BattleProto2023StuRadarMarkProgress = 10230,			// ui与雷达站标记进度-打符结果卡
	ID_S1BattleProto2022ClientHitRuneInfoSync = 10231,			// 客户端互动式激活大符势力范围信息广播
	ID_S1BattleProto2022ClientHitRuneNotifySync = 10232, // 客户端互动式激活大符被打击信息通知

	/// <summary>
	/// SetArmRunSpeed 10233 and its Ack 10234 have no descriptions but follow the request-plus-one
	/// layout.
	/// </summary>
	ID_S1BattleProto2022ExchangeProSetArmRunSpeed = 10233,
	ID_S1BattleProto2022ExchangeProSetArmRunSpeedAck = 10234,

	ID_S1BattleProto2023ExchangeProErrorInfo = 10235,
	ID_S1BattleProto2023ExchangeProErrorInfoNotify = 10236,

	ID_S1BattleProto2023CustomControlDataLenInfo = 10237,

	ID_S1BattleProto2023BigRuneHitRecordNotify = 10238,		// 大符击打记录通知
	ID_S1BattleProto2023ClientPenaltyTableInfos = 10239,		// 博弈等级权责列表信息通知
	ID_S1BattleProto2023ClientPenaltyTableInfosAck = 10240,		// 博弈等级权责列表信息反馈
	ID_S1BattleProto2023ClientBeAttackedDamageNotify = 10241,                   // 被攻击方角色伤害值通知
	ID_S1BattleProto2022ClientSeverFrameRateAlertNotify = 10242,				// 下发服务器帧率异常告警通知

	ID_S1BattleProto2023EnergyAngleReport = 10243,
	ID_S1BattleProto2023EnergyTestModeSet = 10244,

	/// <summary>
	/// 10245 is a query result and 10246 a pushed info message for the same two armor parts; the
	/// lifecycle upload 10247 is separate.
	/// </summary>
	ID_S1BattleProto2022ClientRobotArmorLifeQueryResult = 10245,// 机器人装甲板部件1和2状态协议 反馈
	ID_S1BattleProto2022ClientArmorLifeInfo = 10246,// 机器人装甲板部件1和2状态协议 信息推送，用于反馈食用

	/// <summary>
	/// 10247 is the last id; a new message takes 10248.
	/// </summary>
	ID_S1BattleProto2023RobotArmorLife = 10247,							// 机器人装甲板部件生命状态上报


}
