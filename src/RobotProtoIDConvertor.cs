/*
 * Translates command numbers between internal S0ProtoDef IDs and the numbers robots use on the
 * wire. The static constructor fills a 600-slot array indexed by S0ProtoDef ID, then
 * ConvertProtoCmdId builds the reverse dictionary from it, so both tables are complete before any
 * lookup and are not written afterwards. GetRobotCmdID reads the array, GetProtoDefCmdID reads the
 * dictionary, and both return 0 for anything they cannot map.
 */
using System.Collections.Generic;

public static class RobotProtoIDConvertor {
	/// <summary>
	/// Forward table: the slot index is an S0ProtoDef ID and the value is the robot command number;
	/// slots never assigned keep 0, meaning unmapped.
	/// </summary>
	private static int[] m_arr;
	/// <summary>
	/// Reverse table from robot command number to S0ProtoDef ID, filled only by ConvertProtoCmdId
	/// from the non-zero slots of m_arr.
	/// </summary>
	private static Dictionary<int, int> m_dic;
	/// <summary>
	/// Runs once, before any member is first used. Each S0ProtoDef constant below must lie in
	/// 0..599, or the array store throws and the type fails to initialise. If two constants share a
	/// value, the later assignment wins.
	/// </summary>
	static RobotProtoIDConvertor()
	{
		m_dic = new Dictionary<int, int>();
		m_arr = new int[600];
		m_arr[S0ProtoDef.RobotLoginReq] = 32;
		m_arr[S0ProtoDef.RobotLoginAck] = 33;
		m_arr[S0ProtoDef.RobotStatusReq] = 1;
		m_arr[S0ProtoDef.CustomDataReq] = 6144;
		m_arr[S0ProtoDef.WeaponFireReq] = 38;
		m_arr[S0ProtoDef.RobotDataSyncAck] = 36;
		m_arr[S0ProtoDef.RobotControlAck] = 2;
		m_arr[S0ProtoDef.OnHitReq] = 37;
		m_arr[S0ProtoDef.OrderServerReq] = 9;
		m_arr[S0ProtoDef.RfidReq] = 39;
		m_arr[S0ProtoDef.ConfigTabReq] = 34;
		m_arr[S0ProtoDef.ConfigTabAck] = 35;
		m_arr[S0ProtoDef.CMD_RobotBuffInfoReq] = 5141;
		m_arr[S0ProtoDef.CMD_RobotBuffInfoAck] = 5142;
		m_arr[S0ProtoDef.CMD_RobotIRCheck] = 14593;
		m_arr[S0ProtoDef.CAP_MeasureStartReq] = 6659;
		m_arr[S0ProtoDef.CAP_MeasureStartRsp] = 6660;
		m_arr[S0ProtoDef.CAP_MeasureStopReq] = 6661;
		m_arr[S0ProtoDef.CAP_MeasureStopRsp] = 6662;
		m_arr[S0ProtoDef.CAP_PushCAPInfo] = 6663;
		m_arr[S0ProtoDef.CAP_PushCAPRTInfo] = 6664;
		m_arr[S0ProtoDef.CAP_PushSensorInfo] = 6665;
		m_arr[S0ProtoDef.CAP_GetCheckCapReq] = 6657;
		m_arr[S0ProtoDef.CAP_GetCheckCapAck] = 6658;
		m_arr[S0ProtoDef.NtpServerIpReq] = 54;
		m_arr[S0ProtoDef.NtpServerIpAck] = 55;
		m_arr[S0ProtoDef.LurkModeSet] = 56;
		m_arr[S0ProtoDef.EnvDevicesDescripeReq] = 5143;
		m_arr[S0ProtoDef.EnvDevicesDescripeAck] = 5144;
		m_arr[S0ProtoDef.IOCtr_State] = 14849;
		m_arr[S0ProtoDef.IOCtr_CfgSet] = 14850;
		m_arr[S0ProtoDef.IOCtr_CfgAck] = 14851;
		m_arr[S0ProtoDef.IOCtr_SetVal] = 14852;
		m_arr[S0ProtoDef.IOCtr_TriggerUpload] = 14854;
		m_arr[S0ProtoDef.IOCtr_SetLightsRgbType1] = 14855;
		m_arr[S0ProtoDef.IOCtr_SetLightsRgbType1Ack] = 14856;
		m_arr[S0ProtoDef.IOCtr_SetLightsRgbType2] = 14857;
		m_arr[S0ProtoDef.IOCtr_SetLightsRgbType2Ack] = 14858;
		m_arr[S0ProtoDef.IOCtr_SetLightsRgbType3] = 14859;
		m_arr[S0ProtoDef.IOCtr_SetLightsRgbType3Ack] = 14860;
		m_arr[S0ProtoDef.IOCtr_SetRmMotorsCfg] = 14861;
		m_arr[S0ProtoDef.IOCtr_SetRmMotorsCfgAck] = 14862;
		m_arr[S0ProtoDef.IOCtr_SetRmMotorsMoveVal] = 14863;
		m_arr[S0ProtoDef.IOCtr_RmMotorsStatus] = 14864;
		m_arr[S0ProtoDef.IOCtr_SetActuator] = 14865;
		m_arr[S0ProtoDef.IOCtr_SetActuatorAck] = 14866;
		m_arr[S0ProtoDef.IOCtr_CfgReq] = 14867;
		m_arr[S0ProtoDef.ServerToExt] = 42;
		m_arr[S0ProtoDef.ExtToServer] = 41;
		m_arr[S0ProtoDef.CommunicationTest] = 48;
		m_arr[S0ProtoDef.CommunicationReport] = 49;
		m_arr[S0ProtoDef.Robot_ArmorConfig_data] = 50;
		// QueryInfoResult and QueryInfo both map to 128, so each forward lookup works, but m_dic
		// keeps only one: the one with the larger S0ProtoDef ID, because ConvertProtoCmdId walks
		// upward and overwrites.
		m_arr[S0ProtoDef.QueryInfoResult] = 128;
		m_arr[S0ProtoDef.QueryInfo] = 128;
		m_arr[S0ProtoDef.AmorLifeReq] = 4105;
		m_arr[S0ProtoDef.BaseAmorRestart] = 5382;
		m_arr[S0ProtoDef.CMD_MoudleLifeReq] = 47;
		m_arr[S0ProtoDef.TestTimeDelayDownData] = 145;
		m_arr[S0ProtoDef.TestTimeDelayDownComplete] = 146;
		m_arr[S0ProtoDef.TestTimeDelayDownDataAck] = 147;
		m_arr[S0ProtoDef.TestTimeDelayDownRecord] = 148;
		m_arr[S0ProtoDef.TestTimeDelayUpStart] = 149;
		m_arr[S0ProtoDef.TestTimeDelayUpData] = 150;
		m_arr[S0ProtoDef.TestTimeDelayUpRecord] = 151;
		m_arr[S0ProtoDef.TestTimeDelayUpDataAck] = 152;
		m_arr[S0ProtoDef.TechRobotDeviceUploadReq] = 126;
		m_arr[S0ProtoDef.TechRobotDeviceCtrlAck] = 127;
		// Same many-to-one case: both acks send 40, and reversing 40 gives only the one with the
		// larger ID.
		m_arr[S0ProtoDef.RobotResultAck] = 40;
		m_arr[S0ProtoDef.RobotBuffAck] = 40;
		m_arr[S0ProtoDef.SetSupplyStateReq] = 12545;
		m_arr[S0ProtoDef.SupplyStateReport] = 12546;
		m_arr[S0ProtoDef.SupplyReloadReq] = 12547;
		m_arr[S0ProtoDef.SupplyReloadAck] = 12548;
		m_arr[S0ProtoDef.SupplyFreedReq] = 12549;
		m_arr[S0ProtoDef.SupplyFreedAck] = 12550;
		m_arr[S0ProtoDef.SupplyRestart] = 12551;
		m_arr[S0ProtoDef.SupplyReset] = 12552;
		m_arr[S0ProtoDef.MagazineReq] = 51;
		m_arr[S0ProtoDef.MagazineAck] = 52;
		m_arr[S0ProtoDef.MagazineStatusReq] = 53;
		m_arr[S0ProtoDef.BigAttackBuffAck] = 56;
		m_arr[S0ProtoDef.TimeCountAck] = 57;
		m_arr[S0ProtoDef.BaseRobotDevReq] = 8197;
		m_arr[S0ProtoDef.BaseRobotDevCtlCmd] = 8195;
		m_arr[S0ProtoDef.BaseRobotDevCtlCmdAck] = 8195;
		m_arr[S0ProtoDef.BaseLightEffect] = 8199;
		m_arr[S0ProtoDef.BaseLightEffectAck] = 8200;
		m_arr[S0ProtoDef.GroundLightEffectBlockHouse] = 8449;
		m_arr[S0ProtoDef.GroundLightEffectRecoverPoint] = 8450;
		m_arr[S0ProtoDef.GroundLightEffectBaseDevice] = 8451;
		m_arr[S0ProtoDef.GroundLightEffectHeartBeat] = 8452;
		m_arr[S0ProtoDef.BigAttackBuffHitReq] = 60;
		m_arr[S0ProtoDef.BigAttackHeartBeat] = 61;
		m_arr[S0ProtoDef.BigAttackErrorCode] = 63;
		m_arr[S0ProtoDef.AirPlaneParkingCtrlReq] = 3857;
		m_arr[S0ProtoDef.AirplaneParkingReq] = 3858;
		m_arr[S0ProtoDef.AirplaneParkingInit] = 3859;
		m_arr[S0ProtoDef.AirplaneParkLedControl] = 3860;
		m_arr[S0ProtoDef.Energy2019StateReport] = 12802;
		m_arr[S0ProtoDef.Energy2019SetArmLight] = 12803;
		m_arr[S0ProtoDef.Energy2020SetArmRotate] = 12804;
		m_arr[S0ProtoDef.Energy2020SetArmRotateAck] = 12805;
		m_arr[S0ProtoDef.Energy2019ArmorHitUpload] = 12806;
		m_arr[S0ProtoDef.Evengy2019AmorSelfCHeck] = 12807;
		m_arr[S0ProtoDef.Energy2019LogoRGB] = 12808;
		m_arr[S0ProtoDef.Evengy2020SetID] = 12811;
		m_arr[S0ProtoDef.Evengy2020Reset] = 12810;
		m_arr[S0ProtoDef.ElevatorReport] = 13058;
		m_arr[S0ProtoDef.ElevatorControl_All] = 13059;
		m_arr[S0ProtoDef.ElevatorControl_Single] = 13060;
		m_arr[S0ProtoDef.ElevatorAck] = 13061;
		m_arr[S0ProtoDef.CMD_SYCN_TIME_REQUEST] = 253;
		m_arr[S0ProtoDef.CMD_SYCN_TIME_INFO] = 254;
		m_arr[S0ProtoDef.Safety_LiftControl] = 13571;
		m_arr[S0ProtoDef.Safety_LiftReport] = 13572;
		m_arr[S0ProtoDef.Safety_LiftAck] = 13574;
		m_arr[S0ProtoDef.Safety_FlycatAck] = 13573;
		m_arr[S0ProtoDef.TestTimeDelayEnvData] = 153;
		m_arr[S0ProtoDef.TestTimeDelayEnvComplete] = 154;
		m_arr[S0ProtoDef.SupplyBulletDataSync] = 100;
		m_arr[S0ProtoDef.EnvHeartBeatReq] = 5376;
		m_arr[S0ProtoDef.EnvHeartBeatAck] = 5377;
		m_arr[S0ProtoDef.Safety_SetFlycatStatus] = 13569;
		m_arr[S0ProtoDef.Safety_FlycatStatus] = 13570;
		m_arr[S0ProtoDef.SetFlyCatLight] = 13575;
		m_arr[S0ProtoDef.SetFlyCatLightAck] = 13576;
		m_arr[S0ProtoDef.AirplanePark_SetStatus] = 13313;
		m_arr[S0ProtoDef.AirplanePark_Status] = 13314;
		m_arr[S0ProtoDef.SiloDoorCtelCMD] = 13825;
		m_arr[S0ProtoDef.SiloDoorCtelCMDACK] = 13826;
		m_arr[S0ProtoDef.SiloStatusReq] = 13827;
		m_arr[S0ProtoDef.MissileDataReq] = 13829;
		m_arr[S0ProtoDef.FaShaJiaStatus] = 13831;
		m_arr[S0ProtoDef.FaShaJiaStatusAck] = 13832;
		m_arr[S0ProtoDef.SiloTimeSync] = 13833;
		m_arr[S0ProtoDef.SiloCtrlLed] = 13834;
		m_arr[S0ProtoDef.SiloCtrlLedACK] = 13835;
		m_arr[S0ProtoDef.EnvConnectACK] = 768;
		m_arr[S0ProtoDef.CMDMotoDoorState] = 15361;
		m_arr[S0ProtoDef.CMDMotoDoorSetReq] = 15362;
		m_arr[S0ProtoDef.CMDMotoDoorSetAck] = 15363;
		m_arr[S0ProtoDef.SetExchangeProPosition] = 14081;
		m_arr[S0ProtoDef.SetExchangeProCtrCMD] = 14082;
		m_arr[S0ProtoDef.SetExchangeProCtrCMDAck] = 14083;
		m_arr[S0ProtoDef.ExchangeProRealPosition] = 14084;
		m_arr[S0ProtoDef.ExchangeProLidarInfo] = 14085;
		m_arr[S0ProtoDef.ExchangeProClearOreRes] = 14086;
		m_arr[S0ProtoDef.VTM_Setting] = 5145;
		// 50 and 51 are also used by Robot_ArmorConfig_data and MagazineReq, and 56 by both
		// LurkModeSet and BigAttackBuffAck; for each shared number only one ID survives in m_dic.
		m_arr[S0ProtoDef.CMD_MARK_DATE_REQ] = 50;
		m_arr[S0ProtoDef.CMD_MARK_DATE_RSP] = 51;
		m_arr[S0ProtoDef.NewHeartBeat_Req] = 5152;
		m_arr[S0ProtoDef.NewHeartBeat_Rsp] = 5153;
		// Must come after every assignment above, because m_dic is built from m_arr as it stands
		// at this point.
		ConvertProtoCmdId();
	}
	/// <summary>
	/// Inverts m_arr into m_dic: each non-zero slot i records robot number to i, and a later slot
	/// with the same number replaces the earlier entry.
	/// </summary>
	private static void ConvertProtoCmdId()
	{
		// Starting at 1 leaves slot 0 out, keeping 0 free as the not-found result of
		// GetProtoDefCmdID.
		for (int i = 1; i < m_arr.Length; i++)
		{
			// Slots 15 and 59 are left out of the reverse table, so GetProtoDefCmdID never returns
			// 15 or 59; GetRobotCmdID still reads those slots.
			switch (i)
			{
			case 15:
			case 59:
				continue;
			}
			// Slots left at 0 have no robot number, so robot number 0 stays unmapped.
			if (m_arr[i] != 0)
			{
				// The indexer is used rather than Add, so a repeated robot number overwrites
				// instead of throwing.
				m_dic[m_arr[i]] = i;
			}
		}
	}
	/// <summary>
	/// Reverse lookup from robot command number to S0ProtoDef ID. A number absent from the table,
	/// such as 7, yields 0.
	/// </summary>
	public static int GetProtoDefCmdID(int robotCmdID)
	{
		int val = 0;
		// On a miss TryGetValue leaves val at 0, which becomes the result.
		m_dic.TryGetValue(robotCmdID, out val);
		return val;
	}
	/// <summary>
	/// Forward lookup from S0ProtoDef ID to robot command number; IDs outside 1..599 and unassigned
	/// slots give 0.
	/// </summary>
	public static int GetRobotCmdID(int protoDefCmdID)
	{
		if (protoDefCmdID <= 0)
		{
			return 0;
		}
		// Example: 600 or higher returns 0 instead of throwing IndexOutOfRangeException.
		if(protoDefCmdID >= m_arr.Length)
		{
			return 0;
		}
		return m_arr[protoDefCmdID];
	}
}
