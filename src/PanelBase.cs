/*
 * Keeps a battle client connected to the match server and copies the server's protocol messages
 * into the shared App.Instance state. Start registers two timers: one calls ConnectServer until
 * app_login_time turns positive, and the other sends heartbeats once it has. Init then subscribes
 * one handler per event or protocol id, and OnDestroy must remove that same set. A successful
 * connection triggers Login and the login ack stamps app_login_time. From then on, Update ticks an
 * offline timer that each heartbeat ack re-arms and whose expiry posts a close-connect event. Each
 * protocol handler unpacks ev.header and ev.body into its message type, then writes the fields
 * onto users found by uid, onto App.Instance.Team entries, or onto App-level fields.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using UnityEngine;

/// <summary>
/// A MonoBehaviour that drives the network session for the whole scene. It holds little state of
/// its own: the offline timer, the ids of the timers it created and the two logo textures.
/// Everything it receives is written into App.Instance.
/// </summary>
public class PanelBase : MonoBehaviour
{
    /// <summary>
    /// The value m_timer_server_over_time is re-armed with, both on a login ack and on every
    /// heartbeat ack.
    /// </summary>
    const float SERVER_OVER_TIME = 5.0f;  //5s未收到服务器的回应,认为断线了
    /// <summary>
    /// Ticked only while logged in, by CheckServerOffline. Init restarts it, so its countdown
    /// begins again at each heartbeat or login ack.
    /// </summary>
    Timerr m_timer_server_over_time = new Timerr();
    /// <summary>
    /// Every timer id this panel created through RecordTimer, kept so that ClearTimer can remove
    /// them from App when the panel is destroyed.
    /// </summary>
    List<int> m_timerids = new List<int>();

    /// <summary>
    /// The red and blue logo textures are kept as fields so that the next logo message for the same
    /// team can Destroy the previous texture before building a new one.
    /// </summary>
    private Texture2D redlogoTexture;
    private Texture2D bluelogoTexture;
    private Sprite redlogo;
    private Sprite bluelogo;

    void Awake()
    {
        // Runs in Awake, before Start registers any handler, so the users looked up by
        // FindUser_ByUID in every handler below already exist when the first message arrives.
        App.Instance.CreateUsers();
    }

    // Start is called before the first frame update
    void Start()
    {
        // Each time this timer fires it calls ConnectServer. ConnectServer returns at once while
        // app_login_time is positive, so this timer only acts while the client is not logged in.
        RecordTimer(App.Instance.AddTimer(-1, 3f, -1, (timerID, callcount) =>
        {
            ConnectServer();
        }));

        // Each time this timer fires it calls SendHeatBeat, which does nothing until a successful
        // login has set app_login_time.
        RecordTimer(App.Instance.AddTimer(-1, 0.3f, -1, SendHeatBeat));

        // Handlers are registered after both timers, still inside Start.
        Init();
    }

    /// <summary>
    /// Makes one connection attempt. If the client is already logged in it returns. If the socket
    /// is in any state other than Disconnect, it tears that connection down first, so each attempt
    /// starts from a closed socket.
    /// </summary>
    void ConnectServer()
    {
        //已登录
        if (App.Instance.app_login_time > 0)
        {
            return;
        }

        //断线
        if (App.Instance.m_net.State != ENetWork.NetWorkState.Disconnect)
        {
            App.Instance.m_net.Disconnect();
        }

        //连接
        Task.Run(() =>
        {
            // Connect runs on a thread-pool task so that the main thread's frame is not blocked
            // while the connection is made. The success or close outcome comes back through the
            // events registered in Init.
            App.Instance.m_net.Connect(ServerIPConfig.Instance.ServerIP, 64998);
        });
    }

    /// <summary>
    /// Subscribes every handler to App's event table. Each AddEvent here has a matching RemoveEvent
    /// in OnDestroy, so adding a handler means adding it in both places.
    /// </summary>
    public void Init()
    {
        //TCP事件
        App.Instance.AddEvent((int)Logic_EventDefine.Logic_SocketConnectSuccessEvent, OnConnectSuccess);
        // Logic_CloseConnect is posted by CheckServerOffline when the offline timer expires, and
        // OnCloseConnect answers it by disconnecting.
        App.Instance.AddEvent((int)Logic_EventDefine.Logic_CloseConnect, OnCloseConnect);

        //协议监听
        App.Instance.AddEvent(S1ProtoDef.ID_S1ProtoLoginAck, OnLoginAck);
        App.Instance.AddEvent(S1ProtoDef.ID_S1ProtoHeartBeatAck, OnHeartBeatAck);
        App.Instance.AddEvent(S1ProtoDef.ID_S1ProtoTeamInfoNotify, OnTeamData);
        App.Instance.AddEvent(S1ProtoDef.ID_S1ProtoNetworkInfoNotify, OnNetworkInfoNotify);
        App.Instance.AddEvent(S1ProtoDef.ID_S1ProtoTeamLogoNotify, OnTeamLogoNotify);
        App.Instance.AddEvent((int)e_Proto_BattleDef.eBattleProto2022_S2C_BuffAddNotify, OnBuffAddNotify);
        App.Instance.AddEvent((int)e_Proto_BattleDef.eBattleProto2022_S2C_BuffModifyNotify, OnBuffModifyNotify);
        App.Instance.AddEvent((int)e_Proto_BattleDef.eBattleProto2022_S2C_BuffDelNotify, OnBuffDelNotify);
        App.Instance.AddEvent((int)e_Proto_BattleDef.eBattleProto2022_S2C_ReLoginDataSync, OnReLoginDataSync);

        App.Instance.AddEvent((int)e_Proto_BattleDef.eBattleProto2022_ClientsFirstSync, OnFirstSyncAck);
        App.Instance.AddEvent((int)e_Proto_BattleDef.eBattleProto2022_ClientsServerSync, OnServerSync);
        App.Instance.AddEvent((int)e_Proto_BattleDef.eBattleProto2022_ClientsServerBaseSync, OnServerBaseSync);
        App.Instance.AddEvent((int)e_Proto_BattleDef.eBattleProto2022_C2S_CurrentProgressNotify, OnCurGameProgress);
        App.Instance.AddEvent(S1BattleProto2022_ClientDefine.S1BattleProto2022_RobotStatusNotify, OnRobotStatusNotify);
        App.Instance.AddEvent(S1BattleProto2022_ClientDefine.S1BattleProto2022_ClientTalentDataNotify, OnRobotTalentDataNotify);
        App.Instance.AddEvent(S1BattleProto2022_ClientDefine.S1BattleProto2022_ClientCheckInTimeStampNotify, OnRobotCheckInTimeStampNotify);
        App.Instance.AddEvent((int)e_Proto_BattleDef.eBattleProto2022_S2C_PowerStateNotify, OnRobotPowerStateNotify);
        App.Instance.AddEvent((int)e_Proto_BattleDef.eBattleProto2022_ClientsRobotModuleErrorInfo, OnModuleStateSync);
        App.Instance.AddEvent((int)e_Proto_BattleDef.eBattleProto2022_ClientStatusSync, OnClientStatus);
        App.Instance.AddEvent((int)e_Proto_BattleDef.eBattleProto2022_ClientAllClientStatusSync, OnAllClientStatus);
        App.Instance.AddEvent((int)e_Proto_BattleDef.eBattleProto2022_ClientVtmSpeedSync, OnTuchuanSpeed);

        App.Instance.AddEvent((int)e_Proto_BattleDef.eBattleProto2022_ClientSHIELDDATA, OnBaseShieldData);

        // The four handlers below are only subscribed for this GameType. OnDestroy repeats the
        // same test, so GameType must not change while the panel is alive, or the removals will
        // not match the additions.
        if (App.Instance.GameType == GameTypeEnum.武汉)
        {
            App.Instance.AddEvent(S1BattleProto2023_ClientDefine.S1BattleProto2023_TeamSupplyInfoSyncNotify, OnTeamSupplyInfoSyncNotify);
            App.Instance.AddEvent(S1BattleProto2022_ClientDefine.S1BattleProto2022_AirplaneStatusNotify, OnAirplaneStatusNotify);
            App.Instance.AddEvent(S1BattleProto2022_ClientDefine.S1BattleProto2022_BaseRobotDevSync, OnBaseRobotDevSync);
            App.Instance.AddEvent(S1BattleProto2023_ClientDefine.S1BattleProto2023_GuardWarningInfoNotify, OnGuardWarningInfoNotify);
        }
    }

    /// <summary>
    /// Undoes Start and Init in reverse: first the handlers, then the timers, then the user data. A
    /// message arriving afterwards then finds no subscribed handler.
    /// </summary>
    private void OnDestroy()
    {
        App.Instance.RemoveEvent((int)Logic_EventDefine.Logic_SocketConnectSuccessEvent, OnConnectSuccess);
        App.Instance.RemoveEvent((int)Logic_EventDefine.Logic_CloseConnect, OnCloseConnect);
        App.Instance.RemoveEvent(S1ProtoDef.ID_S1ProtoLoginAck, OnLoginAck);
        App.Instance.RemoveEvent(S1ProtoDef.ID_S1ProtoHeartBeatAck, OnHeartBeatAck);
        App.Instance.RemoveEvent(S1ProtoDef.ID_S1ProtoTeamInfoNotify, OnTeamData);
        App.Instance.RemoveEvent(S1ProtoDef.ID_S1ProtoNetworkInfoNotify, OnNetworkInfoNotify);
        App.Instance.RemoveEvent(S1ProtoDef.ID_S1ProtoTeamLogoNotify, OnTeamLogoNotify);
        App.Instance.RemoveEvent((int)e_Proto_BattleDef.eBattleProto2022_S2C_BuffAddNotify, OnBuffAddNotify);
        App.Instance.RemoveEvent((int)e_Proto_BattleDef.eBattleProto2022_S2C_BuffModifyNotify, OnBuffModifyNotify);
        App.Instance.RemoveEvent((int)e_Proto_BattleDef.eBattleProto2022_S2C_BuffDelNotify, OnBuffDelNotify);
        App.Instance.RemoveEvent((int)e_Proto_BattleDef.eBattleProto2022_S2C_ReLoginDataSync, OnReLoginDataSync);

        App.Instance.RemoveEvent((int)e_Proto_BattleDef.eBattleProto2022_ClientsFirstSync, OnFirstSyncAck);
        App.Instance.RemoveEvent((int)e_Proto_BattleDef.eBattleProto2022_ClientsServerSync, OnServerSync);
        App.Instance.RemoveEvent((int)e_Proto_BattleDef.eBattleProto2022_ClientsServerBaseSync, OnServerBaseSync);
        App.Instance.RemoveEvent((int)e_Proto_BattleDef.eBattleProto2022_C2S_CurrentProgressNotify, OnCurGameProgress);
        App.Instance.RemoveEvent(S1BattleProto2022_ClientDefine.S1BattleProto2022_RobotStatusNotify, OnRobotStatusNotify);
        App.Instance.RemoveEvent(S1BattleProto2022_ClientDefine.S1BattleProto2022_ClientTalentDataNotify, OnRobotTalentDataNotify);
        App.Instance.RemoveEvent(S1BattleProto2022_ClientDefine.S1BattleProto2022_ClientCheckInTimeStampNotify, OnRobotCheckInTimeStampNotify);
        App.Instance.RemoveEvent((int)e_Proto_BattleDef.eBattleProto2022_S2C_PowerStateNotify, OnRobotPowerStateNotify);
        App.Instance.RemoveEvent((int)e_Proto_BattleDef.eBattleProto2022_ClientsRobotModuleErrorInfo, OnModuleStateSync);
        App.Instance.RemoveEvent((int)e_Proto_BattleDef.eBattleProto2022_ClientStatusSync, OnClientStatus);
        App.Instance.RemoveEvent((int)e_Proto_BattleDef.eBattleProto2022_ClientAllClientStatusSync, OnAllClientStatus);
        App.Instance.RemoveEvent((int)e_Proto_BattleDef.eBattleProto2022_ClientVtmSpeedSync, OnTuchuanSpeed);

        App.Instance.RemoveEvent((int)e_Proto_BattleDef.eBattleProto2022_ClientSHIELDDATA, OnBaseShieldData);

        if (App.Instance.GameType == GameTypeEnum.武汉)
        {
            App.Instance.RemoveEvent(S1BattleProto2023_ClientDefine.S1BattleProto2023_TeamSupplyInfoSyncNotify, OnTeamSupplyInfoSyncNotify);
            App.Instance.RemoveEvent(S1BattleProto2022_ClientDefine.S1BattleProto2022_AirplaneStatusNotify, OnAirplaneStatusNotify);
            App.Instance.RemoveEvent(S1BattleProto2022_ClientDefine.S1BattleProto2022_BaseRobotDevSync, OnBaseRobotDevSync);
            App.Instance.RemoveEvent(S1BattleProto2023_ClientDefine.S1BattleProto2023_GuardWarningInfoNotify, OnGuardWarningInfoNotify);
        }

        // Removes the timers from App. The ids themselves stay in m_timerids.
        ClearTimer();
        App.Instance.UserDateInit();
    }

    /// <summary>
    /// Fired once the TCP connection is up, and it goes straight on to the login request.
    /// </summary>
    void OnConnectSuccess(ConnectSuccessEvent ev)
    {
        Debuger.Log(DebugLogEnum.COMMON, "TCP 连接成功.");
        Login();
    }

    /// <summary>
    /// Builds and sends the login request, unless a login has already succeeded. The reply is
    /// handled by OnLoginAck.
    /// </summary>
    void Login()
    {
        if (App.Instance.app_login_time > 0)
        {
            return;
        }

        Debuger.Log(DebugLogEnum.COMMON, "正在登陆...");
        S1ProtoLoginReq msg = new S1ProtoLoginReq();
        // The client id appears twice in the account name. For example, ClientId 3 gives
        // "s0unit_client_3_3".
        msg.account = string.Format("s0unit_client_{0}_{1}", App.Instance.ClientId, App.Instance.ClientId);
        msg.password = "<CLIENT_PASSWORD>";
        msg.version = 1.521f;
        msg.tid = App.Instance.ClientTid;
        msg.teamid = App.Instance.ClientTeamId;

        App.Instance.Send(S1ProtoDef.ID_S1ProtoLoginReq, msg);
    }

    /// <summary>
    /// Handles every login reply, whatever its result. The offline timer is re-armed first.
    /// app_login_time is then cleared, so any result other than success leaves the client logged
    /// out, and the connect timer in Start will attempt again.
    /// </summary>
    void OnLoginAck(RecvProtoEvent ev)
    {
        m_timer_server_over_time.Init(SERVER_OVER_TIME);
        App.Instance.app_login_time = 0;

        S1ProtoLoginAck msg = new S1ProtoLoginAck();
        // The message must be unpacked before resultID can be read in the switch below.
        msg.UnPack(ev.header, new ByteBuffer(ev.body));


        switch (msg.resultID)
        {
            // Only this case marks the client as logged in. It stores the current timestamp, which
            // makes app_login_time positive and enables heartbeats and the offline check.
            case e_LoginAck_ResultType.elrt_成功:
                {
                    App.Instance.app_login_time = Common.GetCurrTimeStamp();
                    Debuger.Log(DebugLogEnum.COMMON, "登录服务器成功");
                    break;
                }
            // Every other result only writes a log line and leaves app_login_time at 0. A result
            // value with no case here is ignored silently.
            case e_LoginAck_ResultType.elrt_无效版本:
                Debuger.Log(DebugLogEnum.COMMON, "无效版本");
                break;
            case e_LoginAck_ResultType.elrt_账号或密码错误:
                Debuger.Log(DebugLogEnum.COMMON, "账号或密码错误");
                break;
            case e_LoginAck_ResultType.elrt_账号长度不符:
                Debuger.Log(DebugLogEnum.COMMON, "账号长度不符");
                break;
            case e_LoginAck_ResultType.elrt_已经登录:
                Debuger.Log(DebugLogEnum.COMMON, "已经登录");
                break;
            case e_LoginAck_ResultType.elrt_不在前台:
                Debuger.Log(DebugLogEnum.COMMON, "不在前台");
                break;
            case e_LoginAck_ResultType.elrt_离开前台失败:
                Debuger.Log(DebugLogEnum.COMMON, "离开前台失败");
                break;
            case e_LoginAck_ResultType.elrt_之前并未在线:
                Debuger.Log(DebugLogEnum.COMMON, "之前并未在线");
                break;
            case e_LoginAck_ResultType.elrt_之前尚未登录:
                Debuger.Log(DebugLogEnum.COMMON, "之前尚未登录");
                break;
            case e_LoginAck_ResultType.elrt_操作太频繁:
                Debuger.Log(DebugLogEnum.COMMON, "操作太频繁");
                break;
            case e_LoginAck_ResultType.elrt_未知错误:
                Debuger.Log(DebugLogEnum.COMMON, "未知错误");
                break;
        }
    }

    /// <summary>
    /// Answers the close-connect event posted by CheckServerOffline by closing the socket. This
    /// handler itself leaves app_login_time untouched.
    /// </summary>
    void OnCloseConnect(CloseConnectEvent ev)
    {
        App.Instance.m_net.Disconnect();
    }

    void Update()
    {
        // Runs once per frame, which is what advances the offline timer by Time.deltaTime.
        CheckServerOffline();
    }

    /// <summary>
    /// Stores the id so that ClearTimer can remove the timer later. The id is returned so the call
    /// can wrap AddTimer inline, as Start does.
    /// </summary>
    protected int RecordTimer(int timerId)
    {
        m_timerids.Add(timerId);
        return timerId;
    }

    /// <summary>
    /// Removes each recorded timer from App. Called from OnDestroy.
    /// </summary>
    protected void ClearTimer()
    {
        foreach (var timerid in m_timerids)
        {
            App.Instance.RemoveTimer(timerid);
        }
    }

    /// <summary>
    /// The timer callback used for heartbeats. Its timerID and callcount arguments are not used.
    /// Heartbeats are only sent after a successful login.
    /// </summary>
    void SendHeatBeat(int timerID, long callcount)
    {
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }

        S1ProtoHeartBeatReq s1ProtoHeartBeatReq = new S1ProtoHeartBeatReq();
        // The client id is narrowed to a byte with C#'s default unchecked conversion, so only
        // values 0 to 255 survive unchanged. For example, 300 would be sent as 44.
        s1ProtoHeartBeatReq.s0clientid = (byte)App.Instance.ClientId;
        App.Instance.Send(S1ProtoDef.ID_S1ProtoHeartBeatReq, s1ProtoHeartBeatReq);
    }

    /// <summary>
    /// Every heartbeat ack restarts the offline timer at SERVER_OVER_TIME, so the timer only
    /// expires when acks stop arriving.
    /// </summary>
    public void OnHeartBeatAck(RecvProtoEvent ev)
    {
        m_timer_server_over_time.Init(SERVER_OVER_TIME);
    }

    /// <summary>
    /// Detects loss of the server from missing heartbeat acks. Nothing is ticked before login, so
    /// no disconnect can be reported while still connecting.
    /// </summary>
    void CheckServerOffline()
    {
        if (App.Instance.app_login_time <= 0)
        {
            return;
        }

        m_timer_server_over_time.Tick(Time.deltaTime);
        // The timer is reset before the event is posted. After that, the next expiry needs a new
        // run of ticks.
        if (m_timer_server_over_time.isActive() == true)
        {
            m_timer_server_over_time.Reset(false);
            CloseConnectEvent closeConnectEvent = new CloseConnectEvent();
            // Posting the event, rather than disconnecting here, sends the teardown through
            // OnCloseConnect, and with it any other listeners of the event.
            App.Instance.PostEvent(closeConnectEvent);
        }
    }

    /// <summary>
    /// Applies the full state snapshot: game mode, progress, pause flag, status flags per robot and
    /// client status. It ends by posting GameProgressNotify so that listeners see the new progress
    /// and pause state.
    /// </summary>
    void OnFirstSyncAck(RecvProtoEvent ev)
    {
        S1BattleProto2022ClientsFirstSync msg = new S1BattleProto2022ClientsFirstSync();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));

        App.Instance.GameMode = msg.GameMode;
        App.Instance.progress = msg.BattleFirstData.progress;
        // Runs right after progress is set, so the buff-clearing test reads the snapshot's
        // progress. Unlike OnCurGameProgress, it runs here even when the progress value did not
        // change.
        UpdateGameSatus();

        App.Instance.isPaused = msg.BattleFirstData.isPaused == 1 ? true : false;

        // Robot ids 1 to 11 and 101 to 111 are the two ranges walked here. UserIDConvertor picks
        // each one's slot in RobotStatus, and ids with no user are skipped.
        for (int robotId = 1; robotId < 12; ++robotId)
        {
            var user = App.Instance.FindUser_ByUID((ulong) robotId);
            if (user != null)
            {
                var index = UserIDConvertor.GetRobotIndexByID(robotId);
                // Each byte flag counts as true only when it equals exactly 1, so 2 or any other
                // non-zero value reads as false. deathSubState is the one field copied unchanged.
                user.m_data.m_status.connState = msg.RobotStatus[index].ConnState == 1 ? true : false;
                user.m_data.m_status.joinState = msg.RobotStatus[index].JoinState == 1 ? true : false;
                user.m_data.m_status.survivalState = msg.RobotStatus[index].SurvivalState == 1 ? true : false;
                user.m_data.m_status.isCanReliveByClient = msg.RobotStatus[index].IsCanReliveByClient == 1 ? true : false;
                user.m_data.m_status.deathSubState = msg.RobotStatus[index].DeathSubState;
                user.m_data.m_status.moduleOnline = msg.RobotStatus[index].ModuleOnline == 1 ? true : false;
                user.m_data.m_status.batteryLow = msg.RobotStatus[index].BatteryLow == 1 ? true : false;
                user.m_data.m_status.wifiWeak = msg.RobotStatus[index].WifiWeak == 1 ? true : false;
                user.m_data.m_status.idConflict = msg.RobotStatus[index].IdConflict == 1 ? true : false;
            }
        }

        for (int robotId = 101; robotId < 112; ++robotId)
        {
            var user = App.Instance.FindUser_ByUID((ulong) robotId);
            if (user != null)
            {
                var index = UserIDConvertor.GetRobotIndexByID(robotId);
                user.m_data.m_status.connState = msg.RobotStatus[index].ConnState == 1 ? true : false;
                user.m_data.m_status.joinState = msg.RobotStatus[index].JoinState == 1 ? true : false;
                user.m_data.m_status.survivalState = msg.RobotStatus[index].SurvivalState == 1 ? true : false;
                user.m_data.m_status.isCanReliveByClient = msg.RobotStatus[index].IsCanReliveByClient == 1 ? true : false;
                user.m_data.m_status.deathSubState = msg.RobotStatus[index].DeathSubState;
                user.m_data.m_status.moduleOnline = msg.RobotStatus[index].ModuleOnline == 1 ? true : false;
                user.m_data.m_status.batteryLow = msg.RobotStatus[index].BatteryLow == 1 ? true : false;
                user.m_data.m_status.wifiWeak = msg.RobotStatus[index].WifiWeak == 1 ? true : false;
                user.m_data.m_status.idConflict = msg.RobotStatus[index].IdConflict == 1 ? true : false;
            }
        }


        // ClientsStatus is laid out with ids 1 to 7 at slots 0 to 6, followed by ids 101 to 107.
        for (int i = 1; i <= 7; ++i)
        {
            var user = App.Instance.FindUser_ByUID((ulong) i);
            if (user != null)
            {
                user.m_data.clientStatus = msg.ClientsStatus[i - 1];
            }
        }

        for (int i = 101; i <= 107; ++i)
        {
            var user = App.Instance.FindUser_ByUID((ulong) i);
            if (user != null)
            {
                // The slot formula is i - 100 + 6. For example, id 101 gives 7 and id 107 gives
                // 13, so the array must hold at least 14 entries.
                user.m_data.clientStatus = msg.ClientsStatus[i - 100 + 6];
            }
        }

        var notify = new GameProgressNotify();
        notify.curProgress = App.Instance.progress;
        notify.isPause = App.Instance.isPaused;
        App.Instance.PostEvent(notify);
    }

    /// <summary>
    /// Applies the periodic sync: match times, the per-team totals and the live values of each
    /// robot. A message of this type is expected on every sync tick.
    /// </summary>
    void OnServerSync(RecvProtoEvent ev)
    {
        S1BattleProto2022ClientsServerSync msg = new S1BattleProto2022ClientsServerSync();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));

        App.Instance.GamePassTime = msg.PassTime;
        App.Instance.GameLeftTime = msg.LeftTime;
        App.Instance.centerPointCoolTime = msg.CenterPointCoolTime;

        // LeftTime feeds one of two countdowns, depending on progress. In the progress named here
        // it becomes the match countdown, and in battle settlement the match countdown is forced
        // to 0. In any other progress it becomes the prepare countdown, and the match countdown
        // keeps its last value.
        if (App.Instance.progress == (int) GameProgressDefine.GameProgress_被击打比赛进行中)
        {
            // Rounded up, so a partial second still shows. For example, 12.3 gives 13 and 0.2
            // gives 1, and only exactly 0 shows 0.
            App.Instance.GameCountDownTime = (int) Math.Ceiling(msg.LeftTime);
        }
        else if (App.Instance.progress == (int) GameProgressDefine.Progrsss_战斗结算)
        {
            App.Instance.GameCountDownTime = 0;
        }
        else
        {
            App.Instance.PrepareCountDownTime = (int) Math.Ceiling(msg.LeftTime);
        }

        // Iterates over App's own team array, so TeamInfos in the message must have at least
        // App.Instance.Team.Length entries.
        for (int i = 0; i < App.Instance.Team.Length; i++)
        {
            App.Instance.Team[i].totalHP = (int) msg.TeamInfos[i].TotalHP;
            App.Instance.Team[i].currentHP = (int) msg.TeamInfos[i].CurrentHP;
            App.Instance.Team[i].warning1Count = msg.TeamInfos[i].Warning1Count;
            App.Instance.Team[i].warning2Count = msg.TeamInfos[i].Warning2Count;
            App.Instance.Team[i].warning3Count = msg.TeamInfos[i].Warning3Count;
            App.Instance.Team[i].totalHurt = msg.TeamInfos[i].TotalHurt;
            App.Instance.Team[i].bloodPackNum = (int) msg.TeamInfos[i].BloodPack;
            App.Instance.Team[i].gainPointData = (int) msg.TeamInfos[i].CenterPointEnergy; //计量点能量
            App.Instance.Team[i].coinNum = msg.TeamInfos[i].TeamAvaliableCoinsNum; //使用永久导致护盾减益/复活费用增益后剩余的硬币数
        }

        // Both id ranges go through UpdateRobotData, which ignores ids that have no user. The
        // index into RobotsSyncDatas comes from UserIDConvertor, the same as in OnFirstSyncAck.
        for (int robotId = 1; robotId < 12; ++robotId)
        {
            var index = UserIDConvertor.GetRobotIndexByID(robotId);
            UpdateRobotData(robotId, msg.RobotsSyncDatas[index]);
        }

        for (int robotId = 101; robotId < 112; ++robotId)
        {
            var index = UserIDConvertor.GetRobotIndexByID(robotId);
            UpdateRobotData(robotId, msg.RobotsSyncDatas[index]);
        }
    }
    
    /// <summary>
    /// Copies one robot's live values onto its user. HP, power and experience go through
    /// user.SetVal. Heat, cooling rate, shot speed and remaining bullets go onto each of the three
    /// shooters (smallShoot1, bigShoot, smallShoot2) through their own SetVal with the matching
    /// attribute.
    /// </summary>
    void UpdateRobotData(int robotIndex, S1BattleProto2022ClientRobotSyncData info)
    {
        var user = App.Instance.FindUser_ByUID((ulong) robotIndex);
        if (user != null)
        {
            user.SetVal(info.CurHp, enumAttr.attr_Player_HP);
            user.m_data.smallShoot1.SetVal(info.CurSmallHeatEnergy1, enumAttr.attr_Item_Heat);
            user.m_data.bigShoot.SetVal(info.CurBigHeatEnergy, enumAttr.attr_Item_Heat);
            user.m_data.smallShoot2.SetVal(info.CurSmallHeatEnergy2, enumAttr.attr_Item_Heat);
            user.m_data.smallShoot1.SetVal(info.CurSmallHeatEnergyCoolRate1, enumAttr.attr_Item_HeatDec);
            user.m_data.bigShoot.SetVal(info.CurBigHeatEnergyCoolRate, enumAttr.attr_Item_HeatDec);
            user.m_data.smallShoot2.SetVal(info.CurSmallHeatEnergyCoolRate2, enumAttr.attr_Item_HeatDec);
            user.m_data.smallShoot1.SetVal(info.CurSmallSpeed1, enumAttr.attr_Item_ShootSpeed);
            user.m_data.bigShoot.SetVal(info.CurBigSpeed, enumAttr.attr_Item_ShootSpeed);
            user.m_data.smallShoot2.SetVal(info.CurSmallSpeed2, enumAttr.attr_Item_ShootSpeed);
            user.SetVal(info.CurPower, enumAttr.attr_Player_ChassisPower);
            user.SetVal(info.CurExp, enumAttr.attr_Player_Exp);

            // The HP change is broken down by cause, and each part is stored separately, including
            // the total in all, exactly as the server sends it.
            user.m_data.RTSHpChangeVal.bybullet = info.RtsDmgData.ByBullet;
            user.m_data.RTSHpChangeVal.bygolf = info.RtsDmgData.ByGolf;
            user.m_data.RTSHpChangeVal.bymissile = info.RtsDmgData.ByMissile;
            user.m_data.RTSHpChangeVal.byoverspeed = info.RtsDmgData.ByOverSpeed;
            user.m_data.RTSHpChangeVal.byoverfreq = info.RtsDmgData.ByoverFreq;
            user.m_data.RTSHpChangeVal.byoverpower = info.RtsDmgData.ByOverPower;
            user.m_data.RTSHpChangeVal.byoverheat = info.RtsDmgData.ByOverHeat;
            user.m_data.RTSHpChangeVal.bymoduleoffline = info.RtsDmgData.ByModuleOffline;
            user.m_data.RTSHpChangeVal.bypunish = info.RtsDmgData.ByPunish;
            user.m_data.RTSHpChangeVal.bykill = info.RtsDmgData.ByKill;
            user.m_data.RTSHpChangeVal.bycrash = info.RtsDmgData.ByCrash;
            user.m_data.RTSHpChangeVal.bywifioffline = info.RtsDmgData.ByWifiOffline;
            user.m_data.RTSHpChangeVal.all = info.RtsDmgData.All;
            
            
            // Totals of shots fired go into plain fields, while remaining bullet counts go through
            // SetVal with attr_Item_Bullet.
            user.m_data.m_warningcount = info.YellowWarningCount;
            user.m_data.bigShoot.SetVal(info.BigLeftBulletCnt, enumAttr.attr_Item_Bullet);
            user.m_data.bigShootSum = info.BigBulletsShootCnt;
            user.m_data.smallShoot1.SetVal(info.SmallLeftBulletsNum1, enumAttr.attr_Item_Bullet);
            user.m_data.smallShoot1_sum = info.SmallShootNum1;
            user.m_data.smallShoot2.SetVal(info.SmallLeftBulletsNum2, enumAttr.attr_Item_Bullet);
            user.m_data.smallShoot2_sum = info.SmallShootNum2;
        }
    }

    /// <summary>
    /// Applies the fixed limits of each robot, such as maximum HP, heat caps, speed caps, level and
    /// the experience needed for the next level. It uses the same two id ranges and index mapping
    /// as OnServerSync.
    /// </summary>
    void OnServerBaseSync(RecvProtoEvent ev)
    {
        S1BattleProto2022ClientsServerBaseSync msg = new S1BattleProto2022ClientsServerBaseSync();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));

        for (int robotId = 1; robotId < 12; ++robotId)
        {
            var index = UserIDConvertor.GetRobotIndexByID(robotId);
            UpdateRobotBaseData(robotId, msg.RobotsBaseSyncData[index]);
        }

        for (int robotId = 101; robotId < 112; ++robotId)
        {
            var index = UserIDConvertor.GetRobotIndexByID(robotId);
            UpdateRobotBaseData(robotId, msg.RobotsBaseSyncData[index]);
        }
    }

    /// <summary>
    /// The limits here are the Max counterparts of the attributes set in UpdateRobotData, written
    /// through the same SetVal calls. Ids with no user are skipped.
    /// </summary>
    void UpdateRobotBaseData(int robotIndex, S1BattleProto2022ClientRobotBaseDataSync info)
    {
        var user = App.Instance.FindUser_ByUID((ulong) robotIndex);
        if (user != null)
        {
            user.SetVal(info.FixHp, enumAttr.attr_Player_HPMax);
            user.m_data.smallShoot1.SetVal(info.FixSmallHeatEnergy, enumAttr.attr_Item_HeatMax);
            user.m_data.bigShoot.SetVal(info.FixBigHeatEnergy, enumAttr.attr_Item_HeatMax);
            user.m_data.smallShoot2.SetVal(info.FixSmallHeatEnergy2, enumAttr.attr_Item_HeatMax);
            user.m_data.smallShoot1.SetVal(info.FixSmallSpeed, enumAttr.attr_Item_ShootSpeedMax);
            user.m_data.bigShoot.SetVal(info.FixBigSpeed, enumAttr.attr_Item_ShootSpeedMax);
            user.m_data.smallShoot2.SetVal(info.FixSmallSpeed2, enumAttr.attr_Item_ShootSpeedMax);
            user.SetVal(info.FixPower, enumAttr.attr_Player_ChassisPowerMax);
            user.SetVal(info.Level, enumAttr.attr_Player_Level);
            user.SetVal(info.FixExpUpgradeNeed, enumAttr.attr_Player_ExpLevelUp);
        }
    }

    /// <summary>
    /// Updates the status flags of a single robot, using the same 1-means-true rule as the snapshot
    /// in OnFirstSyncAck.
    /// </summary>
    void OnRobotStatusNotify(RecvProtoEvent ev)
    {
        S1BattleProto2022ClientRobotStatusNotify msg = new S1BattleProto2022ClientRobotStatusNotify();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));


        if (msg.RobotUserId == 0)
        {
            return;
        }

        // Only ids from 1 to 199 are accepted. Anything else, like an id with no user, makes the
        // handler return without changing anything.
        if (msg.RobotUserId < 1 || msg.RobotUserId >= 200)
        {
            return;
        }

        var user = App.Instance.FindUser_ByUID((ulong) msg.RobotUserId);
        if (user == null)
        {
            return;
        }

        // An exception thrown while writing the status fields is logged with its message and stack
        // trace rather than propagated to the event dispatcher.
        try
        {
            user.m_data.m_status.connState = msg.ConnState == 1 ? true : false;
            user.m_data.m_status.joinState = msg.JoinState == 1 ? true : false;
            user.m_data.m_status.survivalState = msg.SurvivalState == 1 ? true : false;
            user.m_data.m_status.isCanReliveByClient = msg.IsCanReliveByClient == 1 ? true : false;
            user.m_data.m_status.deathSubState = msg.DeathSubState;
            user.m_data.m_status.moduleOnline = msg.ModuleOnline == 1 ? true : false;
            user.m_data.m_status.batteryLow = msg.BatteryLow == 1 ? true : false;
            user.m_data.m_status.wifiWeak = msg.WifiWeak == 1 ? true : false;
            user.m_data.m_status.idConflict = msg.IdConflict == 1 ? true : false;
        }
        catch (Exception e)
        {
            Debuger.Error(DebugLogEnum.COMMON, "机器人状态更新异常");
            Debuger.Error(DebugLogEnum.COMMON, e.Message, e.StackTrace);
        }
    }

    /// <summary>
    /// Stores the balance flag and two performance-type strings for one robot. This handler makes
    /// no null check on the user.
    /// </summary>
    void OnRobotTalentDataNotify(RecvProtoEvent ev)
    {
        S1BattleProto2022ClientTalentDataNotify msg = new S1BattleProto2022ClientTalentDataNotify();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));
        int RobotsUid = msg.robotid;

        User user = App.Instance.FindUser_ByUID((ulong) RobotsUid);
        user.m_data.m_performance.isBalance = msg.isBalance;
        // Entry 0 of data feeds the chassis type and entry 1 the shooter type, so data must hold
        // at least two entries. Each value passes through UserIDConvertor.GetGB2312FromBase64
        // before it is stored.
        user.m_data.m_performance.ChassisPerformanceType = UserIDConvertor.GetGB2312FromBase64(msg.data[0].性能类型);
        user.m_data.m_performance.ShooterPerformanceType = UserIDConvertor.GetGB2312FromBase64(msg.data[1].性能类型);
    }

    /// <summary>
    /// Assigns check-in timestamps by position: entry i belongs to the robot id that
    /// UserIDConvertor.GetRobotIDByIndex returns for i. Exactly robotidListLen entries are read.
    /// </summary>
    void OnRobotCheckInTimeStampNotify(RecvProtoEvent ev)
    {
        S1BattleProto2022ClientCheckInTimeStampNotify msg = new S1BattleProto2022ClientCheckInTimeStampNotify();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));

        for (int i = 0; i < msg.robotidListLen; i++)
        {
            int RobotsUid = UserIDConvertor.GetRobotIDByIndex(i);
            User user = App.Instance.FindUser_ByUID((ulong) RobotsUid);
            user.m_data.checkInTimeStamp = msg.robotidList[i];
        }
    }

    /// <summary>
    /// Copies the power states of chassis, shooter and gimbal for the client named in the message.
    /// The user is expected to exist, since no null check is made.
    /// </summary>
    void OnRobotPowerStateNotify(RecvProtoEvent ev)
    {
        S1BattleProto2022S2C_PowerStateNotify msg = new S1BattleProto2022S2C_PowerStateNotify();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));

        int usId = msg.ClientId;

        User user = App.Instance.FindUser_ByUID((ulong) usId);
        user.m_data.chassisPower = msg.ChassisPowerState;
        user.m_data.shooterPower = msg.ShooterPowerState;
        user.m_data.panPower = msg.GimbalPowerState;
    }

    /// <summary>
    /// Copies the presence flags and counts of each hardware module of one robot, then works out
    /// which shooter detector slots the robot has from its m_tid. Unknown robot ids are ignored.
    /// </summary>
    void OnModuleStateSync(RecvProtoEvent ev)
    {
        S1BattleProto2022ClientsRobotModuleErrorInfo msg = new S1BattleProto2022ClientsRobotModuleErrorInfo();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));

        int RobotsID = msg.robotId;
        User user = App.Instance.FindUser_ByUID((ulong) RobotsID);
        if (user == null)
        {
            return;
        }

        // Most module fields use the 1-means-true byte rule. Fields whose names end in Num are
        // counts, and they are copied as they arrive.
        user.m_data.m_module.wifiModule = msg.powerNum == 1 ? true : false;
        user.m_data.m_module.power = (msg.power == 1 ? true : false);
        user.m_data.m_module.rfidNum = msg.rfidNum;
        user.m_data.m_module.rfid0 = (msg.rfid0 == 1 ? true : false);
        user.m_data.m_module.rfid1 = (msg.rfid1 == 1 ? true : false);
        user.m_data.m_module.bloodNum = msg.bloodNum;
        user.m_data.m_module.blood0 = (msg.blood0 == 1 ? true : false);
        user.m_data.m_module.blood1 = (msg.blood1 == 1 ? true : false);
        user.m_data.m_module.blood2 = (msg.blood2 == 1 ? true : false);
        user.m_data.m_module.smallShooterDetectNum = msg.samllShooterDetectNum;
        user.m_data.m_module.smallshooterDetect0 = (msg.samllshooterDetect0 == 1 ? true : false);
        user.m_data.m_module.smallshooterDetect1 = (msg.samllshooterDetect1 == 1 ? true : false);
        user.m_data.m_module.bigShooterDetectNum = msg.bigShooterDetectNum;
        user.m_data.m_module.bigshooterDetect = (msg.bigshooterDetect == 1 ? true : false);
        user.m_data.m_module.uwb = (msg.uwb == 1 ? true : false);
        user.m_data.m_module.uwbNum = msg.uwbNum;
        user.m_data.m_module.strikeNum = msg.strikeNum;
        user.m_data.m_module.strike0 = (msg.strike0 == 1 ? true : false);
        user.m_data.m_module.strike1 = (msg.strike1 == 1 ? true : false);
        user.m_data.m_module.strike2 = (msg.strike2 == 1 ? true : false);
        user.m_data.m_module.strike3 = (msg.strike3 == 1 ? true : false);
        user.m_data.m_module.strike4 = (msg.strike4 == 1 ? true : false);
        user.m_data.m_module.strike5 = (msg.strike5 == 1 ? true : false);
        user.m_data.m_module.strike6 = (msg.strike6 == 1 ? true : false);
        user.m_data.m_module.strike7 = (msg.strike7 == 1 ? true : false);
        user.m_data.m_module.strike8 = (msg.strike8 == 1 ? true : false);
        user.m_data.m_module.strike9 = (msg.strike9 == 1 ? true : false);
        user.m_data.m_module.cameraNum = msg.cameraNum;
        user.m_data.m_module.camera = (msg.camera == 1 ? true : false);
        user.m_data.m_module.capNum = msg.capNum;
        user.m_data.m_module.cap = (msg.cap == 1 ? true : false);
        user.m_data.m_module.ishasExShooter = msg.ishasExShooter;

        // Which shooter-detector slots count as present depends on m_tid. For 2, slot 1 is always
        // present and slot 0 only with an extra shooter. For 1, slot 0 is always present and slot
        // 2 only with an extra shooter. For 5, slot 0 is present. For 4, slots 0 and 2 are
        // present.
        if (user.m_data.m_tid == 2)
        {
            if (user.m_data.m_module.ishasExShooter == 1)
            {
                user.m_data.m_module.hasshooterDetect0 = true;
            }
            else
            {
                user.m_data.m_module.hasshooterDetect0 = false;
            }

            // Flags set to true in these branches are never set back to false by this handler. Any
            // m_tid not listed above leaves all three flags untouched.
            user.m_data.m_module.hasshooterDetect1 = true;
        }
        else if (user.m_data.m_tid == 1)
        {
            if (user.m_data.m_module.ishasExShooter == 1)
            {
                user.m_data.m_module.hasshooterDetect2 = true;
            }
            else
            {
                user.m_data.m_module.hasshooterDetect2 = false;
            }

            user.m_data.m_module.hasshooterDetect0 = true;
        }
        else if (user.m_data.m_tid == 5)
        {
            user.m_data.m_module.hasshooterDetect0 = true;
        }
        else if (user.m_data.m_tid == 4)
        {
            user.m_data.m_module.hasshooterDetect0 = true;
            user.m_data.m_module.hasshooterDetect2 = true;
        }

        // The moduleInfo fields take the raw underscore-prefixed values of the message, with no
        // boolean conversion, unlike the m_module flags above.
        user.m_data.moduleInfo.armor0 = msg._armor0;
        user.m_data.moduleInfo.armor1 = msg._armor1;
        user.m_data.moduleInfo.armor2 = msg._armor2;
        user.m_data.moduleInfo.armor3 = msg._armor3;
        user.m_data.moduleInfo.armor4 = msg._armor4;
        user.m_data.moduleInfo.armor5 = msg._armor5;
        user.m_data.moduleInfo.armor6 = msg._armor6;
        user.m_data.moduleInfo.armor7 = msg._armor7;
        user.m_data.moduleInfo.armor8 = msg._armor8;
        user.m_data.moduleInfo.armor9 = msg._armor9;
        user.m_data.moduleInfo.shooterDetect0 = msg._shooterDetect0;
        user.m_data.moduleInfo.shooterDetect1 = msg._shooterDetect1;
        user.m_data.moduleInfo.shooterDetect2 = msg._shooterDetect2;
        user.m_data.moduleInfo.power = msg._power;
        user.m_data.moduleInfo.rfid0 = msg._rfid0;
        user.m_data.moduleInfo.rfid1 = msg._rfid1;
        user.m_data.moduleInfo.camera = msg._camera;
        user.m_data.moduleInfo.blood0 = msg._blood0;
        user.m_data.moduleInfo.blood1 = msg._blood1;
        user.m_data.moduleInfo.uwb = msg._uwb;
        user.m_data.moduleInfo.cap = msg._cap;
    }


    /// <summary>
    /// Updates one client's status. The clientID from the wire is first mapped back to a user id:
    /// the UID range constant is subtracted, and ids beyond the own-sentry prefix are then shifted
    /// by the enemy-sentry prefix.
    /// </summary>
    void OnClientStatus(RecvProtoEvent ev)
    {
        S1BattleProto2022ClientStatusSync msg = new S1BattleProto2022ClientStatusSync();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));

        int usId = msg.clientID - (int) RobotTypeDefine.机器人UID范围值; //转换为username
        if (usId > (int) RobotTypeDefine.本方哨兵Uid_前缀)
        {
            usId += (int) RobotTypeDefine.敌方哨兵Uid_前缀;
        }

        User user = App.Instance.FindUser_ByUID((ulong) usId);
        // The user is expected to exist, since no null check is made.
        user.m_data.clientStatus = msg.status;
    }

    /// <summary>
    /// Applies the status of all clients, using the same slot layout as the ClientsStatus loop in
    /// OnFirstSyncAck: ids 1 to 7 at slots 0 to 6 and ids 101 to 107 at slots 7 to 13. Unlike that
    /// loop, every one of these 14 users is expected to exist.
    /// </summary>
    void OnAllClientStatus(RecvProtoEvent ev)
    {
        S1BattleProto2022ClientAllClientStatusSync msg = new S1BattleProto2022ClientAllClientStatusSync();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));

        for (int i = 1; i <= 7; ++i)
        {
            User user = App.Instance.FindUser_ByUID((ulong) i); //转换为username
            user.m_data.clientStatus = msg.status[i - 1];
        }

        for (int i = 101; i <= 107; ++i)
        {
            User user = App.Instance.FindUser_ByUID((ulong) i); //转换为username
            user.m_data.clientStatus = msg.status[i - 100 + 6];
        }
    }

    /// <summary>
    /// Copies the frequency, link state, speed rate and temperature reported for one client.
    /// Unknown client ids are ignored.
    /// </summary>
    void OnTuchuanSpeed(RecvProtoEvent ev)
    {
        S1BattleProto2022ClientVtmSpeedSync msg = new S1BattleProto2022ClientVtmSpeedSync();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));

        User user = App.Instance.FindUser_ByUID((ulong) msg.clientid);
        if (user == null)
        {
            return;
        }

        user.m_data.vtmData.current_freq = msg.current_freq;
        user.m_data.vtmData.tx_connect = msg.tx_connect;
        user.m_data.vtmData.current_speed_rate = msg.current_speed_rate;
        user.m_data.vtmData.current_tx_temperature = msg.current_tx_temperature;
    }

    /// <summary>
    /// Handles a progress change. Buff clearing runs only when the progress value actually differs
    /// from the stored one. The pause flag and the GameProgressNotify event are applied on every
    /// message.
    /// </summary>
    void OnCurGameProgress(RecvProtoEvent ev)
    {
        S1BattleProto2022ClientCurrentProgress msg = new S1BattleProto2022ClientCurrentProgress();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));
        if (App.Instance.progress != msg.CurProgress)
        {
            App.Instance.progress = msg.CurProgress;
            UpdateGameSatus();
        }

        App.Instance.isPaused = msg.IsPaused == 1 ? true : false;

        var notify = new GameProgressNotify();
        notify.curProgress = App.Instance.progress;
        notify.isPause = App.Instance.isPaused;
        App.Instance.PostEvent(notify);
    }

    /// <summary>
    /// On entering any of the five progress states tested here, the buffs of every user are cleared
    /// through App. Any other progress value leaves buffs alone.
    /// </summary>
    void UpdateGameSatus()
    {
        if (App.Instance.progress == (int) GameProgressDefine.Progress_对抗赛结算等待_结束 ||
            App.Instance.progress == (int) GameProgressDefine.Progress_对抗赛开始等待 ||
            App.Instance.progress == (int) GameProgressDefine.Progress_比赛结束_自定义结算等待 ||
            App.Instance.progress == (int) GameProgressDefine.Progress_5V5对抗赛弹丸补充等待 ||
            App.Instance.progress == (int) GameProgressDefine.Progress_比赛初始化)
        {
            App.Instance.ClearUsersBuff();
        }
    }

    /// <summary>
    /// Reads match and team information from a JSON payload: game id, division, team and college
    /// names, scores and round numbers. The payload arrives as text padded with NUL characters.
    /// </summary>
    void OnTeamData(RecvProtoEvent ev)
    {
        S1ProtoTeamInfoNotify msg = new S1ProtoTeamInfoNotify();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));

        string tempData = msg.data;
        if (!string.IsNullOrEmpty(tempData))
        {
            // Trailing or leading NUL padding is stripped first, so it does not reach the decode
            // and JSON parse below.
            tempData = tempData.Trim('\0');
        }

        // The payload goes through Utility.GetGB2312FromBase64 before parsing. Every key read
        // below must be present, because ToString is called on each lookup without a check.
        JObject json = JObject.Parse(Utility.GetGB2312FromBase64(tempData));

        // An empty game_id becomes 0 and an empty division becomes "Local". A non-empty numeric
        // field must parse as an int, or int.Parse throws.
        App.Instance.web_gameid =
            string.IsNullOrEmpty(json["game_id"].ToString()) ? 0 : int.Parse(json["game_id"].ToString());
        App.Instance.division =
            string.IsNullOrEmpty(json["division"].ToString()) ? "Local" : json["division"].ToString();

        App.Instance.Team[0].college_name = json["red_team"]["college_name"].ToString();
        App.Instance.Team[1].college_name = json["blue_team"]["college_name"].ToString();
        App.Instance.Team[0].team_name = json["red_team"]["name"].ToString();
        App.Instance.Team[1].team_name = json["blue_team"]["name"].ToString();
        // Scores and rounds follow the same rule: an empty string gives 0 and anything else is
        // parsed. For example, "round":"3" sets currentRound to 3 and "round":"" sets it to 0.
        App.Instance.Team[0].score =
            string.IsNullOrEmpty(json["red_score"].ToString()) ? 0 : int.Parse(json["red_score"].ToString());
        App.Instance.Team[1].score =
            string.IsNullOrEmpty(json["blue_score"].ToString()) ? 0 : int.Parse(json["blue_score"].ToString());
        App.Instance.currentRound =
            string.IsNullOrEmpty(json["round"].ToString()) ? 0 : int.Parse(json["round"].ToString());
        App.Instance.totalRound = string.IsNullOrEmpty(json["total_round"].ToString())
            ? 0
            : int.Parse(json["total_round"].ToString());
    }

    /// <summary>
    /// Stores the whole unpacked shield message on App, so readers take the fields directly from
    /// the message object.
    /// </summary>
    void OnBaseShieldData(RecvProtoEvent ev)
    {
        S1BattleProto2022ClientSHIELDDATA msg = new S1BattleProto2022ClientSHIELDDATA();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));
        App.Instance.baseShield = msg;
    }

    /// <summary>
    /// Writes the supply counts and prices of one team. Teamid is used directly as an index into
    /// App.Instance.Team, so it must be in the range 0 to Team.Length - 1.
    /// </summary>
    void OnTeamSupplyInfoSyncNotify(RecvProtoEvent ev)
    {
        S1BattleProto2023ClientTeamSupplyInfoSync msg = new S1BattleProto2023ClientTeamSupplyInfoSync();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));

        App.Instance.Team[(int) msg.Teamid].exchangeSmallBulletPackageCount = msg.ExchangeSmallBulletPackageCount;
        App.Instance.Team[(int) msg.Teamid].exchangeBigBulletPackageCount = msg.ExchangeBigBulletPackageCount;
        App.Instance.Team[(int) msg.Teamid].exchangeRemoteHealCount = msg.ExchangeRemoteHealCount;
        App.Instance.Team[(int) msg.Teamid].sentryRemainRevivalCount = msg.SentryRemainRevivalCount;
        App.Instance.Team[(int) msg.Teamid].smallBulletPackageUnitPrice = msg.SmallBulletPackageUnitPrice;
        App.Instance.Team[(int) msg.Teamid].bigBulletPackageUnitPrice = msg.BigBulletPackageUnitPrice;
        App.Instance.Team[(int) msg.Teamid].bigBulletUnitPrice = msg.BigBulletUnitPrice;
        App.Instance.Team[(int) msg.Teamid].smallBulletUnitPrice = msg.SmallBulletUnitPrice;
        App.Instance.Team[(int) msg.Teamid].currentRemoteHealPrice = msg.CurrentRemoteHealPrice;
        App.Instance.Team[(int) msg.Teamid].sentryControlPrice = msg.SentryControlPrice;
    }

    /// <summary>
    /// Replaces a team's logo sprite. Team id 0 means red and any other id means blue. A
    /// zero-length payload falls back to the built-in sprite, and the UpateTeamLogoEvent is posted
    /// in all cases.
    /// </summary>
    void OnTeamLogoNotify(RecvProtoEvent ev)
    {
        S1ProtoTeamLogoNotify msg = new S1ProtoTeamLogoNotify();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));

        if (msg.dataLen != 0)
        {
            try
            {
                string tempData = msg.data;
                if (!string.IsNullOrEmpty(tempData))
                {
                    tempData = tempData.Trim('\0');
                }

                // The NUL-trimmed text is Base64-decoded into raw image bytes. A malformed string
                // throws FormatException, which the catch below logs.
                byte[] data = Convert.FromBase64String(tempData);
                if (msg.teamid == 0)
                {
                    // The previous texture is destroyed before the field is replaced, so repeated
                    // logo messages do not keep creating textures that nothing destroys.
                    Destroy(redlogoTexture);
                    redlogoTexture = null;
                    redlogoTexture = new Texture2D(128, 128);
                    // The 128 by 128 size is only a starting size. Texture2D.LoadImage replaces
                    // the size with that of the decoded image, which is why the sprite rect reads
                    // width and height after loading.
                    redlogoTexture.LoadImage(data);
                    // The rect covers the whole loaded texture, and the pivot is at Vector2.zero,
                    // the bottom-left corner.
                    redlogo = Sprite.Create(redlogoTexture, new Rect(0, 0, redlogoTexture.width, redlogoTexture.height),
                        Vector2.zero);
                    App.Instance.redSchoolIcon = redlogo;
                }
                else
                {
                    Destroy(bluelogoTexture);
                    bluelogoTexture = null;
                    bluelogoTexture = new Texture2D(128, 128);
                    bluelogoTexture.LoadImage(data);
                    bluelogo = Sprite.Create(bluelogoTexture,
                        new Rect(0, 0, bluelogoTexture.width, bluelogoTexture.height), Vector2.zero);
                    App.Instance.blueSchoolIcon = bluelogo;
                }
            }
            catch (Exception e)
            {
                Debuger.Error(DebugLogEnum.COMMON, $"校徽同步错误 {e.Message} {e.StackTrace}");
            }
        }
        else
        {
            if (msg.teamid == 0)
            {
                // With no image data, the team falls back to the sprite SpriteManager returns for
                // "red" or "blue".
                App.Instance.redSchoolIcon = SpriteManager.Get("red");
            }
            else
            {
                App.Instance.blueSchoolIcon = SpriteManager.Get("blue");
            }
        }

        // Posted after the try/catch as well as after the fallback, so listeners are told even
        // when decoding failed. In that case the App icon fields keep their previous sprites.
        var teamLogoUpdateEvent = new UpateTeamLogoEvent();
        App.Instance.PostEvent(teamLogoUpdateEvent);
    }

    /// <summary>
    /// Copies the bandwidth, loss and delay figures for one robot onto its networkMonitorData. The
    /// robot id must belong to an existing user.
    /// </summary>
    void OnNetworkInfoNotify(RecvProtoEvent ev)
    {
        S1ProtoNetworkInfoNotify msg = new S1ProtoNetworkInfoNotify();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));

        int RobotsUid = msg.robotid;

        var monitorData = App.Instance.FindUser_ByUID((ulong) RobotsUid).m_data.networkMonitorData;
        monitorData.wifi_up_bw = msg.wifi_uplink_speed; //*10时趋近真实值
        monitorData.wifi_down_bw = msg.wifi_downlink_speed;
        monitorData.wifi_up_loss = msg.wifi_uplink_PLR;
        monitorData.wifi_down_loss = msg.wifi_downlink_PLR;
        monitorData.vtm_up_bw = msg.vt_uplink_speed;
        monitorData.vtm_down_bw = msg.vt_downlink_speed;
        monitorData.vtm_up_loss = msg.vt_uplink_PLR;
        monitorData.vtm_down_loss = msg.vt_downlink_PLR;
        monitorData.total_delay = msg.delay;
        monitorData.total_loss = msg.other_PLR;
        monitorData.control_delay = msg.other_delay;
    }

    /// <summary>
    /// A buff add either updates a buff already held under buff_uid or creates a new one. The UI
    /// event marks the two cases as Add and Create, so listeners can tell them apart.
    /// </summary>
    void OnBuffAddNotify(RecvProtoEvent ev)
    {
        S1BattleProtoBuffAddNotify msg = new S1BattleProtoBuffAddNotify();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));
        int robotid = (int) msg.player_uid;
        if (App.Instance.FindUser_ByUID((ulong) robotid).m_buffs.ContainsKey(msg.buff_uid))
        {
            //已存在则更新
            BuffData buffn = App.Instance.FindUser_ByUID((ulong) robotid).m_buffs[msg.buff_uid].m_data;
            // The existing BuffData object is changed in place. Any holder of that object sees the
            // new values without a new Buff being created.
            buffn.role_uid = msg.player_uid;
            buffn.m_uid = msg.buff_uid;
            buffn.m_tid = msg.buff_tid;
            buffn.m_level = msg.buff_level;
            buffn.m_visible = msg.buff_visible;
            buffn.m_max_time = msg.buff_max_time;
            buffn.m_left_time = msg.buff_left_time;
            buffn.msg_params = msg.msg_params;
            // The parameter string is trimmed of NUL padding only when it is non-empty. The same
            // trim is applied on the create path below.
            if (!string.IsNullOrEmpty(buffn.msg_params))
            {
                buffn.msg_params = buffn.msg_params.Trim('\0');
            }

            var changeEvent = new UIBuffChangeEvent(buffn);
            changeEvent.robotid = robotid;
            changeEvent.op = (int) UIBuffChangeEvent.BuffOperation.Add;
            App.Instance.PostEvent(changeEvent);
            Debuger.Log(DebugLogEnum.COMMON,
                $"更新BUFF: role_uid:{buffn.role_uid} , buff_uid:{buffn.m_uid} ,buff_tid:{buffn.m_tid} ,buff_level:{buffn.m_level} ,buff_visible:{buffn.m_visible} ,buff_max_time:{buffn.m_max_time} ,buff_left_time:{buffn.m_left_time}");
        }
        else
        {
            Buff buff_new = new Buff();
            buff_new.m_data.role_uid = msg.player_uid;
            buff_new.m_data.m_uid = msg.buff_uid;
            buff_new.m_data.m_tid = msg.buff_tid;
            buff_new.m_data.m_level = msg.buff_level;
            buff_new.m_data.m_visible = msg.buff_visible;
            buff_new.m_data.m_max_time = msg.buff_max_time;
            buff_new.m_data.m_left_time = msg.buff_left_time;
            buff_new.m_data.msg_params = msg.msg_params;
            if (!string.IsNullOrEmpty(buff_new.m_data.msg_params))
            {
                buff_new.m_data.msg_params = buff_new.m_data.msg_params.Trim('\0');
            }

            // Only reached when ContainsKey was false, so this Add cannot hit a duplicate key from
            // the same user.
            App.Instance.FindUser_ByUID((ulong) robotid).m_buffs.Add(msg.buff_uid, buff_new);
            var changeEvent = new UIBuffChangeEvent(buff_new.m_data);
            changeEvent.robotid = robotid;
            changeEvent.op = (int) UIBuffChangeEvent.BuffOperation.Create; //创建
            App.Instance.PostEvent(changeEvent);
            Debuger.Log(DebugLogEnum.COMMON,
                $"添加BUFF: role_uid:{buff_new.m_data.role_uid} , buff_uid:{buff_new.m_data.m_uid} ,buff_tid:{buff_new.m_data.m_tid} ,buff_level:{buff_new.m_data.m_level} ,buff_visible:{buff_new.m_data.m_visible} ,buff_max_time:{buff_new.m_data.m_max_time} ,buff_left_time:{buff_new.m_data.m_left_time}");
        }
    }


    /// <summary>
    /// Updates a buff only if the user already holds its uid. A modify for an unknown uid is
    /// dropped without any event. The UI event uses op Add, the same as an update in
    /// OnBuffAddNotify.
    /// </summary>
    void OnBuffModifyNotify(RecvProtoEvent ev)
    {
        S1BattleProtoBuffModifyNotify msg = new S1BattleProtoBuffModifyNotify();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));
        int robotid = (int) msg.player_uid;
        if (App.Instance.FindUser_ByUID((ulong) robotid).m_buffs.ContainsKey(msg.buff_uid))
        {
            //存在变更
            BuffData buffm = App.Instance.FindUser_ByUID((ulong) robotid).m_buffs[msg.buff_uid].m_data;
            buffm.role_uid = msg.player_uid;
            buffm.m_uid = msg.buff_uid;
            buffm.m_tid = msg.buff_tid;
            buffm.m_level = msg.buff_level;
            buffm.m_visible = msg.buff_visible;
            buffm.m_max_time = msg.buff_max_time;
            buffm.m_left_time = msg.buff_left_time;
            // msg_params is stored as it arrives here, with no NUL trim.
            buffm.msg_params = msg.msg_params;
            UIBuffChangeEvent changeEvent = new UIBuffChangeEvent(buffm);
            changeEvent.robotid = robotid;
            changeEvent.op = (int) UIBuffChangeEvent.BuffOperation.Add;
            App.Instance.PostEvent(changeEvent);
        }
    }

    /// <summary>
    /// Removes a buff if present and posts a Delete event carrying the removed data. An unknown uid
    /// is ignored.
    /// </summary>
    void OnBuffDelNotify(RecvProtoEvent ev)
    {
        S1BattleProtoBuffDelNotify msg = new S1BattleProtoBuffDelNotify();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));
        int robotid = (int) msg.player_uid;

        if (App.Instance.FindUser_ByUID((ulong) robotid).m_buffs.ContainsKey(msg.buff_uid))
        {
            // The data is read before Remove so that the Delete event and the log line can still
            // describe the removed buff.
            BuffData buffn = App.Instance.FindUser_ByUID((ulong) robotid).m_buffs[msg.buff_uid].m_data;
            App.Instance.FindUser_ByUID((ulong) robotid).m_buffs.Remove(msg.buff_uid);
            var changeEvent = new UIBuffChangeEvent(buffn);
            changeEvent.robotid = robotid;
            changeEvent.op = (int) UIBuffChangeEvent.BuffOperation.Delete;
            App.Instance.PostEvent(changeEvent);
            Debuger.Log(DebugLogEnum.COMMON,
                $"删除BUFF: role_uid:{buffn.role_uid} , buff_uid:{buffn.m_uid} ,buff_tid:{buffn.m_tid} ,buff_level:{buffn.m_level} ,buff_visible:{buffn.m_visible} ,buff_max_time:{buffn.m_max_time} ,buff_left_time:{buffn.m_left_time}");
        }
    }


    /// <summary>
    /// Rebuilds the full buff list of one role after a reconnect. It clears the user's buffs, posts
    /// a clear event, then adds each buff from the message's parallel arrays and posts a Create
    /// event for each.
    /// </summary>
    void OnReLoginDataSync(RecvProtoEvent ev)
    {
        S1BattleProto2022ReLoginDataSync msg = new S1BattleProto2022ReLoginDataSync();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));
        // Accepts role ids from 1 to 200 inclusive. Any other id returns before anything is
        // cleared or posted.
        if ((int) msg.role_s0id > 200 || msg.role_s0id <= 0)
        {
            return;
        }

        if (App.Instance.IsUserExist(msg.role_s0id))
        {
            App.Instance.FindUser_ByUID(msg.role_s0id).m_buffs.Clear();
        }

        // Posted even when no user exists for the id. Op -1 is the value listeners get for the
        // clear, and it goes out before any of the Create events below.
        var evClear = new UIBuffChangeEvent();
        evClear.robotid = (int) msg.role_s0id;
        evClear.op = -1;
        App.Instance.PostEvent(evClear);

        for (int i = 0; i < msg.buff_uids.Count; i++)
        {
            // A uid of 0 marks an unused slot and is skipped, as is every buff of an id without a
            // user. A uid repeated within one message makes Dictionary.Add throw.
            if (msg.buff_uids[i] != 0 && App.Instance.IsUserExist(msg.role_s0id))
            {
                // Entry i of each parallel array (buff_tids, buff_levels, buff_visibles,
                // buff_max_time, buff_left_time) describes the same buff, so each array must be at
                // least as long as buff_uids.
                Buff buff_new = new Buff();
                buff_new.m_data.role_uid = msg.role_s0id;
                buff_new.m_data.m_uid = msg.buff_uids[i];
                buff_new.m_data.m_tid = msg.buff_tids[i];
                buff_new.m_data.m_level = msg.buff_levels[i];
                buff_new.m_data.m_visible = msg.buff_visibles[i];
                buff_new.m_data.m_max_time = msg.buff_max_time[i];
                buff_new.m_data.m_left_time = msg.buff_left_time[i];
                App.Instance.FindUser_ByUID(msg.role_s0id).m_buffs.Add(msg.buff_uids[i], buff_new);
                Debuger.Log("buff",
                    $"重连添加BUFF: role_uid:{buff_new.m_data.role_uid} , buff_uid:{buff_new.m_data.m_uid} ,buff_tid:{buff_new.m_data.m_tid} ,buff_level:{buff_new.m_data.m_level} ,buff_visible:{buff_new.m_data.m_visible} ,buff_max_time:{buff_new.m_data.m_max_time} ,buff_left_time:{buff_new.m_data.m_left_time}");
                var evAdd = new UIBuffChangeEvent(buff_new.m_data);
                evAdd.robotid = (int) msg.role_s0id;
                evAdd.op = (int) UIBuffChangeEvent.BuffOperation.Create;
                App.Instance.PostEvent(evAdd);
            }
        }
    }

    /// <summary>
    /// Keeps the latest status message for each side's drone. A robotid matching neither enum value
    /// is ignored.
    /// </summary>
    void OnAirplaneStatusNotify(RecvProtoEvent ev)
    {
        S1BattleProto2022AirplaneStatusNotify msg = new S1BattleProto2022AirplaneStatusNotify();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));
        if (msg.robotid == (int) RobotTypeDefine.本方无人机)
        {
            App.Instance.redAirplaneStatus = msg;
        }

        if (msg.robotid == (int) RobotTypeDefine.敌方无人机)
        {
            App.Instance.blueAirplaneStatus = msg;
        }
    }

    /// <summary>
    /// Stores the device status of both bases from one message. Entry 0 is read as red and entry 1
    /// as blue, so the list must hold at least two entries.
    /// </summary>
    void OnBaseRobotDevSync(RecvProtoEvent ev)
    {
        S1BattleProto2022ClientBaseRobotDevStatusSyncData msg =
            new S1BattleProto2022ClientBaseRobotDevStatusSyncData();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));

        App.Instance.redBaseRobotDevStatus = msg.BaseRobotDevStatusList[0];
        App.Instance.blueBaseRobotDevStatus = msg.BaseRobotDevStatusList[1];
    }

    /// <summary>
    /// Writes the patrol-area countdown for the team that Utility.GetTeamByRobotId picks from the
    /// robot id. That team index must fall within App.Instance.Team.
    /// </summary>
    void OnGuardWarningInfoNotify(RecvProtoEvent ev)
    {
        S1BattleProto2023ClientGuardInPatrolInfoSync msg = new S1BattleProto2023ClientGuardInPatrolInfoSync();
        msg.UnPack(ev.header, new ByteBuffer(ev.body));

        App.Instance.Team[Utility.GetTeamByRobotId(msg.RobotId)].guardLeftPatrolAreatime = msg.LeavePatrolAreaLeftTime;
        App.Instance.Team[Utility.GetTeamByRobotId(msg.RobotId)].isCountDownActive = msg.IsCountDownActive;
    }
}
