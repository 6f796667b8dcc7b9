/*
 * Acts as the scene-wide hub for a referee client: one App component holds the match, team and
 * device state that other code reads and writes, and a registry of robot users keyed by uid. It
 * also runs a small state machine and an event loop through which outgoing protos are sent and
 * incoming packets are decoded and re-posted. Awake wires the network, config and event handlers,
 * and Start enters the first state. Each frame, Update drives the state, drains the event queue,
 * updates every user and ticks the timers. The remaining classes are integer, byte and string code
 * tables, plus a few lookup arrays and dictionaries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Application = UnityEngine.Application;
using Debug = UnityEngine.Debug;
using Newtonsoft.Json;
using System.Net.Http;
using TMPro;
using UnityEngine.EventSystems;

/// <summary>
/// Singleton component: Awake stores this in s_instance, so Instance is null until some App has
/// awoken, and if several App objects exist, the last one to wake wins.
/// </summary>
public class App : MonoBehaviour
{
    //instance
    static private App s_instance;
    static public App Instance { get { return s_instance; } }

    /// <summary>
    /// Read from the same GameObject in Start; stays null if that object has no Canvas.
    /// </summary>
    private Canvas m_canvas;
    //auth login timestamp, used to judge login logout state, no care type
    [HideInInspector]
    public long app_login_time = -1;

    //client info
    [HideInInspector]
    public int ClientId;
    [HideInInspector]
    public uint ClientTid;
    [HideInInspector]
    public uint ClientTeamId;

    //game info
    [HideInInspector]
    public int totalRound;
    [HideInInspector]
    public int currentRound;
    [HideInInspector]
    public int web_gameid;
    [HideInInspector]
    public string division; //比赛分区信息
    [HideInInspector]
    public int PrepareCountDownTime; //比赛启动前三分钟倒计时的时间
    [HideInInspector]
    public int GameCountDownTime; //比赛启动前倒计时的时间
    [HideInInspector]
    public float GamePassTime; //比赛已进行时间
    [HideInInspector]
    public float GameLeftTime; //比赛剩余时间
    [HideInInspector]
    public int GameMode; //比赛模式
    [HideInInspector]
    public GameType GameType; //比赛类型
    [HideInInspector]
    public int progress;
    [HideInInspector]
    public bool isPaused;
    [HideInInspector]
    public float pausedTime;

    [HideInInspector]
    public int redShortPauseLeftCount;
    [HideInInspector]
    public int redLongPauseLeftCount;
    [HideInInspector]
    public int blueShortPauseLeftCount;
    [HideInInspector]
    public int blueLongPauseLeftCount;

    [HideInInspector]
    public float centerPointCoolTime; //中心点刷新时间（中心点刷新间隔时间)

    [HideInInspector]
    public Sprite redSchoolIcon;
    [HideInInspector]
    public Sprite blueSchoolIcon;

    /// <summary>
    /// Created when the App is created and never replaced in this class, so holders of the
    /// reference keep seeing the same object.
    /// </summary>
    public S1BattleProto2022ClientResultDataInfo ResultInfo = new S1BattleProto2022ClientResultDataInfo();


    /// <summary>
    /// Holds keys 0 to 17 and 20 only, so indexing with 18, 19 or anything above 20 throws
    /// KeyNotFoundException; TryGetValue avoids that.
    /// </summary>
    public Dictionary<int, string> WinReason = new Dictionary<int, string>()
    { {0,"平局"},
            {1,"败方基地已被摧毁"},
            {2,"败方机器人已被全部歼灭"},
            {3,"时间到，按基地血量（再按总血量，总血量一样则平局）"},
            {4,"时间到，按总血量（总血量一样则平局）"},
            {5,"时间到，按基地血量判定"},
            {6,"主裁判手动判定红方胜"},
            {7,"主裁判手动判定蓝方胜"},
            {8,"主裁判手动终止比赛" },
            {9,"时间到，按总伤害血量判定" },
            {10,"败方基地掉线时间过长" },
            {11,"时间到，按总剩余血量判定胜负" },
            {12,"时间到，按哨兵血量判定" },
            {13,"时间到，按前哨站血量判定" },
            {14,"时间到，双方前哨站均未被击毁且前哨站剩余血量一致，全队伤害血量高的一方获胜" },
            {15,"时间到，双方基地、前哨站、哨兵机器人剩余血量、伤害血量一致，总剩余血量高者胜利(总剩余血量一致,平局)"},
            {16,"时间到，按哨兵血量判定" },
            {17,"双方基地剩余血量，哨兵血量一致，全队伤害血量高的一方获胜" },
            {20,"时间到，按哨兵剩余复活次数判定" },
    };

    /// <summary>
    /// Assigns new instances to all five device status fields rather than clearing them, so any
    /// other code still holding the old objects keeps their stale values.
    /// </summary>
    private void DeviceDateInit()
    {
        baseShield = new S1BattleProto2022ClientSHIELDDATA();
        redBaseRobotDevStatus = new S1BattleProto2022ClientBaseRobotDevStatus();
        blueBaseRobotDevStatus = new S1BattleProto2022ClientBaseRobotDevStatus();
        redAirplaneStatus = new S1BattleProto2022AirplaneStatusNotify();
        blueAirplaneStatus = new S1BattleProto2022AirplaneStatusNotify();
    }

    /// <summary>
    /// Replaces both Team slots with default TeamInfoData objects, so every team number and string
    /// goes back to 0 or null.
    /// </summary>
    private void TeamDateInit()
    {
        for (int i = 0; i < Team.Length; i++)
        {
            Team[i] = new TeamInfoData();
        }
    }

    [HideInInspector]
    public string ServerUIVersion;
    [HideInInspector]
    public string serverVersion;
    [HideInInspector]
    public int ServeruiID;

    //ServerUI状态弹窗相关
    [HideInInspector]
    public bool isPopEx = false;//是否弹出异常
    [HideInInspector]
    public bool isGMEx = false; // 判负原因
    [HideInInspector]
    public string[] module_state_error_info = null;
    [HideInInspector]
    public int yellowRateWarningCount;  // 警告超频/过压
    [HideInInspector]
    public int redRateWarningCount;     // 越界
    [HideInInspector]
    public uint lastYellowTimestamp;    // 上次警告时间戳
    [HideInInspector]
    public uint lastRedTimestamp;       // 上次越界判罚时间戳
    [HideInInspector]
    public int lastYellowGameLeftTime;  // 上次警告时的比赛倒计时
    [HideInInspector]
    public int lastRedGameLeftTime;     // 上次越界判罚时的比赛倒计时
    [HideInInspector]
    public byte currAlertLevel;         // 本次警告级别

    //道具状态
    public S1BattleProto2022ClientSHIELDDATA baseShield = new S1BattleProto2022ClientSHIELDDATA();                // 能量机关
    public S1BattleProto2022AirplaneStatusNotify redAirplaneStatus = new S1BattleProto2022AirplaneStatusNotify();     // 红方无人机
    public S1BattleProto2022AirplaneStatusNotify blueAirplaneStatus = new S1BattleProto2022AirplaneStatusNotify();    // 蓝方无人机
    public S1BattleProto2022ClientBaseRobotDevStatus redBaseRobotDevStatus = new S1BattleProto2022ClientBaseRobotDevStatus();     // 红方基地机器人系统
    public S1BattleProto2022ClientBaseRobotDevStatus blueBaseRobotDevStatus = new S1BattleProto2022ClientBaseRobotDevStatus();    // 蓝方基地机器人系统 

    /// <summary>
    /// Both slots start as null and get objects only when TeamDateInit runs, from CreateUsers or
    /// UserDateInit; reading a team field before that throws NullReferenceException.
    /// </summary>
    public TeamInfoData[] Team = new TeamInfoData[2];

    /// <summary>
    /// The key is always the user's m_data.m_uid at the time AddUser ran.
    /// </summary>
    private Dictionary<UInt64, User> m_users = new Dictionary<UInt64, User>(); //uid对user

    //user mgr
    public bool AddUser(User u)
    {
        // Rejects a duplicate uid with false instead of letting Dictionary.Add throw; u.m_data
        // must already be set, so Init has to come before AddUser.
        if (IsUserExist(u.m_data.m_uid))
        {
            return false;
        }
        m_users.Add(u.m_data.m_uid, u);
        return true;
    }
    /// <summary>
    /// Returns false for an unknown uid; otherwise returns what Dictionary.Remove reports.
    /// </summary>
    public bool RemoveUser(UInt64 uid)
    {
        if (!IsUserExist(uid))
        {
            return false;
        }
        return m_users.Remove(uid);
    }
    public bool IsUserExist(UInt64 uid)
    {
        return m_users.ContainsKey(uid);
    }
    /// <summary>
    /// Scans every entry and compares m_data.m_uid instead of using the key, so it still finds a
    /// user whose key matches its uid, at a linear cost; returns null when none match.
    /// </summary>
    public User FindUser_ByUID(UInt64 uid)
    {
        foreach (KeyValuePair<UInt64, User> kv in m_users)
        {
            if (kv.Value.m_data.m_uid == uid)
            {
                return kv.Value;
            }
        }
        return null;
    }
    /// <summary>
    /// Every FindUser_By* list method builds a new list, returning an empty list, never null, when
    /// nothing matches.
    /// </summary>
    public List<User> FindUser_ByTid(UInt32 tid)
    {
        List<User> list_rt = new List<User>();
        foreach (KeyValuePair<UInt64, User> kv in m_users)
        {
            if (kv.Value.m_data.m_tid == tid)
            {
                list_rt.Add(kv.Value);
            }
        }
        return list_rt;
    }

    //用于查找p2s2中的usr信息
    public List<User> FindUser_ByTeam(sbyte teamid)
    {
        // The team id is compared as an sbyte against each user's m_team_id; every match is
        // collected, so both teams' robots can be split this way.
        List<User> list_rt = new List<User>();
        foreach (KeyValuePair<UInt64, User> kv in m_users)
        {
            if (kv.Value.m_data.m_team_id == teamid)
            {
                list_rt.Add(kv.Value);
            }
        }
        return list_rt;
    }
    public List<User> FindUser_ByAccount(string account)
    {
        List<User> list_rt = new List<User>();
        foreach (KeyValuePair<UInt64, User> kv in m_users)
        {
            if (kv.Value.m_data.m_account == account)
            {
                list_rt.Add(kv.Value);
            }
        }
        return list_rt;
    }
    public List<User> FindUser_ByNickName(string nickname)
    {
        List<User> list_rt = new List<User>();
        foreach (KeyValuePair<UInt64, User> kv in m_users)
        {
            if (kv.Value.m_data.m_nickname == nickname)
            {
                list_rt.Add(kv.Value);
            }
        }
        return list_rt;
    }
    public List<User> FindUser_ByLocation(e_Role_Location l)
    {
        List<User> list_rt = new List<User>();
        foreach (KeyValuePair<UInt64, User> kv in m_users)
        {
            if (kv.Value.m_data.m_curr_location == l)
            {
                list_rt.Add(kv.Value);
            }
        }
        return list_rt;
    }
    /// <summary>
    /// Posts one UIBuffChangeEvent per user, with op -1, after emptying that user's buff list; the
    /// events are only delivered when UpdateEvent next drains the loop.
    /// </summary>
    public void ClearUsersBuff()
    {
        foreach (KeyValuePair<UInt64, User> kv in m_users)
        {
            kv.Value.m_buffs.Clear();
            UIBuffChangeEvent ev = new UIBuffChangeEvent();
            // Uids in the registry are 1 to 11 and 101 to 111, so the narrowing cast to int keeps
            // their value.
            ev.robotid = (int)kv.Value.m_data.m_uid;
            ev.op = -1;
            App.Instance.PostEvent(ev);
        }
    }

    /// <summary>
    /// Walks the dictionary by index rather than with a foreach, so a user's Update that adds or
    /// removes entries does not raise the enumerator's InvalidOperationException.
    /// </summary>
    private void UpdateUsers()
    {
        for (int i = m_users.Count - 1; i >= 0; i--)
        {
            var item = m_users.ElementAt(i);
            item.Value.Update();
        }
    }

    private void ClearUsers()
    {
        if (m_users.Count == 0) return;
        m_users.Clear();
    }

    //user init
    public void CreateUsers()
    {
        // Rebuilds the registry from nothing: 22 users, each initialised with its uid and the
        // robot type Utility derives from it. Team and device data are then reset as well.
        ClearUsers();

        // The bound i < 12 yields uids 1 to 11.
        for (int i = 1; i < 12; i++) //1-11红方机器人
        {
            User user = new User();
            user.Init((UInt64)i, (UInt32)Utility.GetRobottypeByRobotID(i));
            AddUser(user);
        }

        // The bound i < 112 yields uids 101 to 111.
        for (int i = 101; i < 112; i++) //101-111蓝方机器人
        {
            User user = new User();
            user.Init((UInt64)i, (UInt32)Utility.GetRobottypeByRobotID(i));
            AddUser(user);
        }
        TeamDateInit();
        DeviceDateInit();
    }

    /// <summary>
    /// Re-runs Init on every existing user with its own uid and tid, so registry membership is kept
    /// while per-user data is reset, then resets team and device data as CreateUsers does.
    /// </summary>
    public void UserDateInit()
    {
        foreach (KeyValuePair<UInt64, User> kv in m_users)
        {
            var uid = kv.Value.m_data.m_uid;
            var tid = kv.Value.m_data.m_tid;
            kv.Value.Init(uid, tid);
        }
        TeamDateInit();
        DeviceDateInit();
    }

    //app state
    private AppState m_state;
    /// <summary>
    /// The very first call, with m_state null, always creates and inits SplashState whatever
    /// state_new is. After that, ret records why a request was refused: 0 for asking for Splash, -1
    /// for the current state, -2 while in Splash, -3 for Login to Room and -4 for Room to Login. A
    /// refusal leaves the state untouched and is logged from finally. For example, with Login
    /// current, asking for Room sets ret to -3, returns, and logs "error -3". An exception is
    /// logged and swallowed, with ret still 1.
    /// </summary>
    public void SetState(eAppState state_new)
    {
        int ret = 1;
        try
        {
            if (m_state == null)
            {
                m_state = new SplashState();
                m_state.Init();
                return;
            }

            if (state_new == eAppState.Splash)
            {
                ret = 0;
                return;
            }
            if (m_state.m_type == state_new)
            {
                ret = -1;
                return;
            }

            if (m_state.m_type == eAppState.Splash)
            {
                ret = -2;
                return;
            }
            else if (m_state.m_type == eAppState.Login && state_new == eAppState.Room)
            {
                ret = -3;
                return;
            }
            else if (m_state.m_type == eAppState.Room && state_new == eAppState.Login)
            {
                ret = -4;
                return;
            }

            // The old state is released before its replacement is built, so the two are never
            // alive together.
            m_state.Release();

            if (state_new == eAppState.Splash)
            {
                m_state = new SplashState();
            }
            else if (state_new == eAppState.Login)
            {
                m_state = new LoginState();
            }
            else if (state_new == eAppState.SelectMatch)
            {
                m_state = new SelectMatchState();
            }
            else if (state_new == eAppState.Room)
            {
                m_state = new RoomState();
            }

            m_state.Init();
        }
        catch (Exception e)
        {
            Debug.LogWarning(string.Format("Process App Enter State exception {0}", e));
        }
        finally
        {
            if (ret != 1)
            {
                Debug.LogWarning(string.Format("Process App Enter State error {0}", ret));
            }
        }
    }

    //net
    public Network m_net;

    /// <summary>
    /// Does not touch the network directly; it queues a SendProtoEvent, and OnSendProto performs
    /// the real send when the event loop is drained in Update.
    /// </summary>
    public void Send(int protoID, S1ProtoBase proto)
    {
        SendProtoEvent ev = new SendProtoEvent();
        ev.protoID = protoID;
        ev.proto = proto;
        PostEvent(ev);
    }

    /// <summary>
    /// A null event, a null proto or a missing Network drops the send silently.
    /// </summary>
    private void OnSendProto(SendProtoEvent ev)
    {
        if (ev == null) return;
        if (ev.proto == null) return;
        if (m_net == null) return;
        m_net.Send(ev.protoID, ev.proto);
    }

    /// <summary>
    /// Only three message kinds are decoded here: login ack, heartbeat ack and id 10080, which
    /// becomes a power state notify. Every other id, including other ids S1ProtoDef knows, yields
    /// no proto, and nothing is posted for it.
    /// </summary>
    private void OnRecvProto(RecvProtoEvent ev)
    {
        if (ev == null) return;
        if (ev.body == null) return;
        if (ev.header == null) return;

        S1ProtoBase proto = null;

        // A non-null proto type routes the login and heartbeat acks; id 10080 is checked only when
        // S1ProtoDef has no type for the id.
        if (S1ProtoDef.GetProtoType(ev.header.protoID) != null)
        {
            if (ev.header.protoID == S1ProtoDef.ID_S1ProtoLoginAck)
            {
                proto = new S1ProtoLoginAck();
                proto.UnPack(ev.header, new ByteBuffer(ev.body));
            }
            else if (ev.header.protoID == S1ProtoDef.ID_S1ProtoHeartBeatAck)
            {
                proto = new S1ProtoHeartBeatAck();
                proto.UnPack(ev.header, new ByteBuffer(ev.body));
            }
        }
        else
        {
            if (ev.header.protoID == 10080)
            {
                proto = new S1BattleProto2022S2C_PowerStateNotify();
                proto.UnPack(ev.header, new ByteBuffer(ev.body));
            }
        }

        if (proto != null)
        {
            ParseProtoEvent parse_ev = new ParseProtoEvent();
            parse_ev.header = ev.header;
            parse_ev.body = proto;

            // The decoded proto goes back to the loop as a ParseProtoEvent (id 2).
            Instance.PostEvent(parse_ev);
            Debuger.Log(DebugLogEnum.COMMON, "recv packet " + proto.ToString());
        }
    }

    //event
    public void AddEvent(int id, Delegate del, bool remove_old = false)
    {
        // With remove_old set, every handler already bound to id is dropped first, leaving del as
        // the only one.
        if (remove_old)
        {
            RemoveAllEvent(id);
        }
        m_eventLoop.AddEvent(id, del);
    }
    public void RemoveEvent(int id, Delegate del)
    {
        m_eventLoop.RemoveEvent(id, del);
    }
    /// <summary>
    /// The typed overloads only cast to Delegate and forward, so typed and untyped registrations
    /// share the same table.
    /// </summary>
    public void AddEvent<T>(int id, Action<T> del) where T : BaseEvent
    {
        AddEvent(id, (Delegate)del);
    }
    public void RemoveEvent<T>(int id, Action<T> del) where T : BaseEvent
    {
        RemoveEvent(id, (Delegate)del);
    }
    public void RemoveAllEvent(int id)
    {
        m_eventLoop.RemoveAllEvent(id);
    }
    public void PostEvent(BaseEvent ev)
    {
        m_eventLoop.PostEvent(ev);
    }
    /// <summary>
    /// Keeps pulling events until GetEvent returns null, with no per-frame limit, and processes
    /// each one in the order it is handed out.
    /// </summary>
    private void UpdateEvent()
    {
        while (true)
        {
            BaseEvent ev = m_eventLoop.GetEvent();
            if (ev == null) break;
            m_eventLoop.ProcessEvent(ev);
        }
    }
    /// <summary>
    /// Initialised as a field, so it exists before Awake binds the first handlers.
    /// </summary>
    private EventLoop m_eventLoop = new EventLoop();

    //timer
    public int AddTimer(int timerID, float delay, long callcount, Delegate callback)
    {
        // Both overloads forward to the shared timer manager and return whatever int it gives
        // back; RemoveTimer takes the timer id.
        return m_timer_mgr.AddTimer(timerID, delay, callcount, callback);
    }
    public int AddTimer(int timerID, float delay, long callcount, TimerCallBack callback)
    {
        return m_timer_mgr.AddTimer(timerID, delay, callcount, callback);
    }
    public void RemoveTimer(int timerID)
    {
        m_timer_mgr.RemoveTimer(timerID);
    }

    /// <summary>
    /// Interval, in seconds, passed to m_timer_debug in Awake.
    /// </summary>
    private const float APP_TIMER_DEBUG = 1f;
    private Timerr m_timer_debug = new Timerr();
    private TimerMgrShared m_timer_mgr = new TimerMgrShared();
    /// <summary>
    /// The debug timer is advanced by frame time and re-armed whenever it fires, with no other work
    /// tied to it. The shared manager is then updated without a time argument.
    /// </summary>
    private void UpdateTimers()
    {
        m_timer_debug.Tick(Time.deltaTime);
        if (m_timer_debug.isActive())
        {
            m_timer_debug.Reset(false);
        }
        m_timer_mgr.Update();
    }

    //life cycle
    private void Awake()
    {
        // Set before anything else in Awake, so the config loaders and handlers bound below can
        // already use Instance.
        s_instance = this;
        m_net = new Network();

        //client basic
        Application.runInBackground = true;
        // Caps rendering at 60 frames per second, while runInBackground keeps Update running when
        // the window loses focus.
        Application.targetFrameRate = 60;
        // -1 is Unity's SleepTimeout.NeverSleep, so the screen is not dimmed during a match.
        Screen.sleepTimeout = -1;
        Debug.developerConsoleEnabled = false;
        gameObject.AddComponent<LogOutput>();

        // Version strings and the ServerUI id are fixed here on every start rather than read from
        // config.
        ServerUIVersion = "10.0.0.10";
        serverVersion = "1.0.0.1";
        ServeruiID = 71;

        // Config is loaded before any event handler is bound and before Start enters a state.
        LoadDateConfig();

        //event bind
        AddEvent(0, new Action<SendProtoEvent>(OnSendProto));
        // Handlers are bound in Awake, ahead of Start, so the first state entered can already rely
        // on sending, receiving and disconnect handling.
        AddEvent(1, new Action<RecvProtoEvent>(OnRecvProto));
        AddEvent(7, new Action<DisConnectSuccessEvent>(OnDisconnectSuccess));

        //timer
        m_timer_debug.Init(App.APP_TIMER_DEBUG);
    }

    private void Start()
    {
        // Start fetches the canvas and then calls SetState; since m_state is still null at that
        // point, SplashState is created by the first-call branch.
        m_canvas = gameObject.transform.GetComponent<Canvas>();

        //init state
        SetState(eAppState.Splash);
    }

    /// <summary>
    /// Disconnects only while logged in; app_login_time is -1 before any login and 0 after a
    /// disconnect, so neither of those sends a disconnect.
    /// </summary>
    private void OnDestroy()
    {
        if (Instance.app_login_time > 0)
        {
            m_net.Disconnect();
        }
    }

    /// <summary>
    /// The state updates first, then queued events, then the users, then timers, so events
    /// posted by a state's update are handled in the same frame.
    /// </summary>
    private void Update()
    {
        // m_state is null until Start runs SetState, so the state update is skipped until then.
        if (m_state != null)
        {
            m_state.Update();
        }
        UpdateEvent();
        UpdateUsers();
        UpdateTimers();
    }

    /// <summary>
    /// Acts only when app_login_time is above 0 and then sets it to 0, so a repeated disconnect
    /// event does nothing. Buffs are cleared and their UI events posted first, then users, teams
    /// and devices are reset, then a progress notify is queued.
    /// </summary>
    private void OnDisconnectSuccess(DisConnectSuccessEvent ev)
    {
        if (app_login_time > 0)
        {
            Debuger.Log(DebugLogEnum.COMMON, "Disconnect Server");
            app_login_time = 0;
            //db
            // Robot items are hidden while logged out, so their buff grids do not clear themselves.
            ClearUsersBuff();
            UserDateInit();

            // Progress 0 lies below every GameProgressType value, which start at FREE = 1.
            GameProgressNotify chvev = new GameProgressNotify();
            chvev.curProgress = 0;
            chvev.isPause = false;
            PostEvent(chvev);
        }
    }

    //加载数据
    private void LoadDateConfig()
    {
        // The mic config path is built under StreamingAssets; the other three loaders take no path
        // here.
        ServerIPConfig.Instance.LoadConfig();
        MCConfig.LoadMicConfig(Path.Combine(Application.streamingAssetsPath, "Config/McConfig.txt"));
        BuffConfig.Instance.LoadConfig();
        LoadConfig.Instance.InitModuleStateErrorInfo();
    }
}

/// <summary>
/// Plain data holder with no logic; TeamDateInit creates fresh instances, so every field restarts
/// at 0, null or 0.0.
/// </summary>
public class TeamInfoData
{
    public int team_id;
    public string team_name;
    public string team_draw;
    public string emblem;
    public string college_name;
    public string college_logo;
    public int score;
    public int totalHP;
    public int totalHurt;
    public int currentHP;
    public int warning1Count; //当前队伍的一级警告次数
    public int warning2Count; //当前队伍的二级警告次数
    public int warning3Count; //当前队伍的三级警告次数
    public int BigBulletAvailableNum; //可使用大弹丸数量
    public int SmallBulletAvailableNum; //可使用小弹丸数量
    public int bloodPackNum; //当前队伍剩余血包数
    public int gainPointData; //当前队伍累计获得的飞镖增益点数
    public int coinNum; //当前队伍剩余可购买弹丸份数
    public int BigBulletCanBuyNum; //当前队伍剩余可购买大弹丸数
    public int SmallBulletCanBuyNum; //当前队伍剩余可购买小弹丸数
    public int SmallBulletQuotaNum; //当前队伍小弹药余额度 (当前队伍小弹药余份数 × 100)
    public int BigBulletQuotaNum; //当前队伍大弹药余额度 (当前队伍大弹药余份数 × 100)
    public int exchangeSmallBulletPackageCount; //已购买小弹丸数量
    public int exchangeBigBulletPackageCount; //已购大弹丸数量
    public int exchangeRemoteHealCount; //已购远程兑换血量次数
    public int sentryRemainRevivalCount; //已购买哨兵剩余复活次数
    public float smallBulletPackageUnitPrice;
    public float bigBulletPackageUnitPrice;
    public float bigBulletUnitPrice; //当前队伍购买一份大弹丸的金币价格
    public float smallBulletUnitPrice; //当前队伍购买一份小弹丸的金币价格
    public float currentRemoteHealPrice; //当前队伍远程兑换血量的金币价格
    public float sentryControlPrice; //哨兵按钮控制价格
    public float guardLeftPatrolAreatime; //左哨兵巡逻区占领时间
    public byte isCountDownActive; //倒计时是否激活
}

/// <summary>
/// Codes 1 to 17; PunishType reuses the same numbers for the names the two classes share, such as
/// WARNING = 5 and SERVER_KILL = 4.
/// </summary>
public class BattleTypeID
{
    public const int HIT_BULLET = 1;
    public const int HIT_GOLF = 2;//小柜子
    public const int HIT_CRASH = 3;//大柜子
    public const int SERVER_KILL = 4;
    public const int WARNING = 5;
    public const int OVER_POWER = 6;
    public const int OVER_FREQ = 7;
    public const int OVER_SPEED = 8;
    public const int OVER_HEAT = 9;
    public const int MODULE_OFFLINE = 10;
    public const int WIFI_OFFLINE = 11;
    public const int HIT_MISSILE = 12;//无人机
    public const int RECOVER_SAPPER = 13;
    public const int RECOVER_RFID = 14;
    public const int RECOVER_AIRPORT = 15;
    public const int SERVER_RESET = 16;
    public const int RECOVER_GUARD_KILL = 17;
}

public class RecordType
{
    public const int HP_CHANGE = 1;
    public const int TRIGGER_EVENT = 2;
    public const int ROBOT_DEATH = 3;
}

/// <summary>
/// HpChangeDescription is indexed by constant minus one. For example, ert_42mm = 3 reads index 2,
/// "高尔夫", and ert_GMEndGame = 13 reads index 12, the last entry. ert_Max = 14 would read past the
/// end.
/// </summary>
public class HpChangeType
{
    public const int ert_Unknow = 1;//其他
    public const int ert_17mm = 2;//小弹丸
    public const int ert_42mm = 3;//大弹丸
    public const int ert_Crash = 4;//大柜子
    public const int ert_Missile = 5;//无人机
    public const int ert_ShootSpeedLimit = 6;
    public const int ert_ShootHeatLimit = 7;
    public const int ert_ChassisPowerLimit = 8;
    public const int ert_RobotOffline = 9;
    public const int ert_ModuleOffline = 10;
    public const int ert_Warning = 11;
    public const int ert_Faxia = 12;
    public const int ert_GMEndGame = 13;
    public const int ert_Max = 14;

    public static string[] HpChangeDescription = new string[] { "none", "小子弹", "高尔夫", "撞击", "被飞镖攻击", "射击速度超限", "枪口热量超限", "底盘功率超限", "机器人离线", "机器人模块离线", "被警告", "被罚下", "直接判胜负" };
}

/// <summary>
/// Hit_Max is one past the last real code, 12, so arrays sized by it have slots 1 to 12 free for
/// the hit kinds.
/// </summary>
public class HitType
{
    public const int Hit_17mm = 1;
    public const int Hit_42mm = 2;
    public const int Hit_Crash = 3;
    public const int Hit_Missile = 4;
    public const int Hit_ShootSpeed = 5;
    public const int Hit_ShootHeat = 6;
    public const int Hit_ChassisPower = 7;
    public const int Hit_ModuleOffline = 8;
    public const int Hit_RobotOffline = 9;
    public const int Hit_Warning = 10;
    public const int Hit_Penalty = 11;
    public const int Hit_GMEndGame = 12;
    public const int Hit_Max = 13;
}

public class PunishType
{
    public const int WARNING = 5;
    public const int OVER_POWER = 6;
    public const int OVER_FREQ = 7;
    public const int OVER_SPEED = 8;
    public const int MODULE_OFFLINE = 10;
    public const int WIFI_OFFLINE = 11;
    public const int SERVER_KILL = 4;
}

/// <summary>
/// Numbered on its own scale, so values cannot be swapped with BattleTypeID. For example,
/// HIT_MISSILE is 4 here but 12 there, and SERVER_KILL is 10 here but 4 there.
/// </summary>
public class DeathType
{
    public const int HIT_BULLET = 1;
    public const int HIT_GOLF = 2;
    public const int HIT_CRASH = 3;
    public const int HIT_MISSILE = 4;
    public const int OVER_POWER = 5;
    public const int OVER_SPEED = 6;
    public const int OVER_HEAT = 7;
    public const int MODULE_OFFLINE = 8;
    public const int WIFI_OFFLINE = 9;
    public const int SERVER_KILL = 10;
    public const int MAx = 11;
}

public class WarningLevel
{
    public const int LEVEL_ONE = 1;
    public const int LEVEL_TWO = 2;
    public const int LEVEL_THREE = 3;
}

/// <summary>
/// Description has a leading "无" at index 0, so the constants index it directly. For example,
/// BATTLE = 5 reads "对战" and PAUSE = 8 reads the last entry.
/// </summary>
public class GameProgressType
{
    public const int FREE = 1;        //初始状态
    public const int PREPARE = 2;     //倒计时3分钟
    public const int SELFCHECK = 3;   //倒计时20S
    public const int FREEZE = 4;      //倒计时5S
    public const int BATTLE = 5;      //对战中
    public const int BATTLE_VALIDATE = 6; //过渡至对战确认
    public const int BATTLE_CONFIRM = 7;  //比赛确认阶段
    public const int PAUSE = 8;
    public static string[] Description = new string[] { "无", "未开始", "3min倒计时", "20s自检", "5s倒计时", "对战", "比赛结算", "比赛确认", "比赛暂停" };
};

/// <summary>
/// RobotTypeName names thirteen of these codes; indexing it with any other code, such as SERVERUI
/// or PCCLIENT, throws KeyNotFoundException.
/// </summary>
public class RobotType
{
    public const byte INVALID = 0;
    public const byte INFANTRY = 1;//步兵
    public const byte HERO = 2;//英雄
    public const byte SAPPER = 3;//工程
    public const byte GUARD = 4;//哨兵
    public const byte AIRPLANE = 5;//空中单位（飞机）
    public const byte MISSILE_LAUNCHER = 6;//导弹发射站
    public const byte RADAR = 7;//雷达
    public const byte OUTPOST = 8;//前哨站
    public const byte SUPPLY = 35;//补给站
    public const byte ISLAND = 36;//资源岛（中央高地）；升级机构
    public const byte MAIN_BUFF = 37;//能量机关
    public const byte AIRPORT = 38;//机场
    public const byte LIFT = 39;//升降机
    public const byte FLYCAT = 40;//飞镖
    public const byte SUPPLYSCREEN = 41;//补给屏幕
    public const byte FIREPOINT = 52;//开火点
    public const byte TIMNECOUNT = 53;//倒计时显示屏
    public const byte GROUNDLIGHTEFFECT = 54;//地面灯光效果
    public const byte SERVERUI = 64;//ServerUI
    public const byte PCCLIENT = 80;//客户端
    public const byte BASESTATION = 128;//裁判系统
    public const byte ROBOT_BUT_BASE = 254;
    public const byte ROBOT_TYPE_ALL = 255;

    public static System.Collections.Generic.Dictionary<byte, string> RobotTypeName = new System.Collections.Generic.Dictionary<byte, string>()
    {
        { 1, "步兵" },
        { 2, "英雄" },
        { 3, "工程" },
        { 4, "哨兵" },
        { 5, "空中" },
        { 6, "飞镖" },
        { 7, "雷达" },
        { 8, "前哨站" },
        { 35, "补给站" },
        { 36, "升降机" },
        { 37, "能量机关" },
        { 40, "飞猫" },
        { 128, "基地" }
    };
}

/// <summary>
/// Byte codes for a device's kind; PC = 128 and ALL = 255 are separate from the RobotType values
/// with the same numbers.
/// </summary>
public class DeviceType
{
    public const byte MAIN_CONTROLLER = 1;//光电检测主控模块
    public const byte STRIKE_SENSOR = 2;//装甲板
    public const byte SPEED_CHECKER = 3;//测速模块
    public const byte RFID = 4;//RFID检测
    public const byte BLOOD_BAR = 5;//血条（血量输出模块）
    public const byte CAMERA = 6;//相机
    public const byte VIDEO_TRANSFER = 7;//视频传输
    public const byte WIRELESS_LINK = 8;//无线链路
    public const byte MOTOR_DRIVER = 9;//电机驱动
    public const byte ROBOT_CONTROL = 10;//机器人控制
    public const byte BLOOD_POOL = 11;//血池
    public const byte TRAP = 12;//残章断水
    public const byte AIRCRAFT_TRIGGER = 13;//飞机trigger
    public const byte UWB = 14;//UWB
    public const byte POWERMGR = 15;//电源管理模块
    public const byte BASEROBOT_MODULE = 147; //基地附属机器人模块
    public const byte PC = 128;
    public const byte ALL = 255;
}

public class GameWinType
{
    public const int WINNER_RED = 1;
    public const int WINNER_BLUE = 2;
    public const int Tie = 3;
}

public class WinMode
{
    public const int BASEBLOOD = 1;
    public const int ALLROBOTBLOOD = 2;
    public const int ROBOTALIVENUMBER = 3;
}

/// <summary>
/// Each value equals its constant name except Miner_MODE, so compare against the constant, not the
/// name.
/// </summary>
public class GameModeType
{
    public const string STANDARD_MODE = "STANDARD_MODE";//标准赛
    public const string ICRA_MODE = "ICRA_MODE";//ICRA邀请赛
    public const string TECH_CHANLLENGE_MODE = "TECH_CHANLLENGE_MODE";//专业技术挑战赛
    public const string STUDENT_MODE = "STUDENT_MODE";//青少年赛道
    public const string USER_A_MODE = "USER_A_MODE";//自定义模式A（普通赛）
    public const string USER_B_MODE = "USER_B_MODE";//自定义模式B（特殊赛，哨兵训练赛，专业技术挑战赛也是它）
    public const string Individual_MODE = "Individual_MODE";//单发机器人赛模式
    public const string Miner_MODE = "S0Scene2022_RMUT_Engineer";//挖矿赛模式
}

/// <summary>
/// -1 marks a robot outside the battle, so a status test needs to tell it apart from DEATH = 0.
/// </summary>
public class RobotStatusType
{
    public const int NOT_JOIN_BATTLE = -1;
    public const int DEATH = 0;
    public const int ALIVE = 1;
}

public class ClientStatus
{
    public const int ONLINE = 1;
    public const int OFFLINE = 0;
}

/// <summary>
/// Buff ids run 1 to 25 with no gaps.
/// </summary>
public class BuffID
{
    public const int BuffID_AddHPStatVal_LV1 = 1;
    public const int BuffID_AddHPStatVal_LV2 = 2;
    public const int BuffID_AddHPStatPCT_LV1 = 3;
    public const int BuffID_AddHPStatPCT_LV2 = 4;
    public const int BuffID_AddHPStatPCT_LV3 = 5;
    public const int BuffID_AddHPContVal_LV1 = 6;
    public const int BuffID_AddHPContVal_LV2 = 7;
    public const int BuffID_AddHPContPCT_LV1 = 8;
    public const int BuffID_AddHPContPCT_LV2 = 9;
    public const int BuffID_SubADPCT_LV1 = 10;
    public const int BuffID_SubADPCT_LV2 = 11;
    public const int BuffID_SubADPCT_LV3 = 12;
    public const int BuffID_SubADPCT_LV4 = 13;
    public const int BuffID_InCincibilityForever = 14;
    public const int BuffID_SubDefendence_LV1 = 15;
    public const int BuffID_SubDefendence_LV2 = 16;
    public const int BuffID_AccCoolRatePCT = 17;
    public const int BuffID_Giddy = 18;
    public const int BuffID_DeathDuration = 19;
    public const int BuffID_InCincibilityInTime = 20;
    public const int BuffID_RestorePCT = 21;
    public const int BuffID_SubADPCT_BaseNoGuard = 22;
    public const int BuffID_SubADPCT_BaseWithGuard = 23;
    public const int BuffID_SmallRune = 24;
    public const int BuffID_BigRune = 25;
}

public class BuffExcuteType
{
    public const int ADD_BUFF = 1;
    public const int REMOVE_BUFF = 2;
    public const int CLR_BUFF = 3;
};

///<summary>
///效果激活阶段; 破环时的颜色定义
///</summary>
public class EnergyRune_LightColor
{
    /// <summary>
    /// Colors are packed as 0x00RRGGBB with the top byte zero. For example, Red has R = 0xFF = 255,
    /// and HalfRed has R = 0x7F = 127, half of that.
    /// </summary>
    public static uint Black = 0x00000000;
    public static uint White = 0x00FFFFFF;
    public static uint HalfWhite = 0x007F7F7F;
    public static uint Red = 0x00FF0000;
    public static uint HalfRed = 0x007F0000;
    public static uint Blue = 0x000000FF;
    public static uint HalfBlue = 0x0000007F;
    public static uint Orange = 0x008F1000;
    public static uint Cyan = 0x00002013;
}

/// <summary>
/// Big states are the small ones plus 4, so value / 4 gives the ATTACKRUNE_TYPE and value % 4 the
/// phase. For example, Big_Activating = 6 gives 6 / 4 = 1, BigRune, and 6 % 4 = 2, the same phase
/// as Small_Activating.
/// </summary>
public class AttackRuneLogicState
{
    public const byte Small_Disable = 0;
    public const byte Small_Available = 1;
    public const byte Small_Activating = 2;
    public const byte Small_Achieved = 3;
    public const byte Big_Disable = 4;
    public const byte Big_Available = 5;
    public const byte Big_Activating = 6;
    public const byte Big_Achieved = 7;
}

public class ATTACKRUNE_TYPE
{
    public const byte SmallRune = 0;
    public const byte BigRune = 1;
}

public class AirportType
{
    public const byte NoPlane = 0;
    public const byte HavePlane = 1;
}

/// <summary>
/// Red and blue are 0 and 1; FindUser_ByTeam takes these values as an sbyte.
/// </summary>
public class TeamIDType
{
    public const byte TeamRed = 0;
    public const byte TeamBlue = 1;
    public const byte TeamNeutral = 2;
}

///<summary>
///机器人的死亡类型
///        •	0表示正常比赛中
///        •	5表示复活读条中
///        •	6表示读条完成，可复活
///        •	7表示时间未到,禁止复活
///        •	10表示机器人被服务器击杀
///</summary>
public class RobotDeathType
{
    /// <summary>
    /// Reliving 5, CanRelive 6, DeathInterval 7 and DeathByServerKill 10 share their numbers with
    /// uiReliving, uiCanRelive, uiDeathResult and uiDeathByServerKill in UIExceptionType.
    /// </summary>
    public const int Normal = 0;
    public const int Reliving = 5;
    public const int CanRelive = 6;
    public const int DeathInterval = 7;
    public const int DeathByServerKill = 10;
}

///<summary>
///异常提示UI气泡
///</summary>
public class UIExceptionType
{
    public const int uiNormal = 0;
    public const int uiBatteryWeak = 1;
    public const int uiWifiWeak = 2;
    public const int uiModuleOffline = 3;
    public const int uiWifiOffline = 4;
    public const int uiReliving = 5;
    public const int uiCanRelive = 6;
    public const int uiDeathResult = 7;
    public const int uiDeathByServerKill = 10;
}

/// <summary>
/// Picks the robot card background: not joined, joined and alive, or joined and dead.
/// </summary>
public class UIRobotBkImgType
{
    public const int uiRbNoJoin = 1;
    public const int uiRbSurvivalJoin = 2;
    public const int uiRbDeadJoin = 3;
}

public class SupplyFailType
{
    public const byte None = 0;
    public const byte Warning = 1;
    public const byte Error = 2;
}

/// <summary>
/// Supply error codes run 0x01 to 0x08, with 0x00 meaning no error.
/// </summary>
public class SupplyErrorCodeType
{
    public const byte None = 0x00;
    public const byte BulletGear0 = 0x01;
    public const byte BulletGear1 = 0x02;
    public const byte Loadselector0 = 0x03;
    public const byte Box0 = 0x04;
    public const byte Box1 = 0x05;
    public const byte Box2 = 0x06;
    public const byte Relase = 0x07;
    public const byte Scales = 0x08;
}
