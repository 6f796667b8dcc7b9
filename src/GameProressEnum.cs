/// <summary>
/// Match stages as App.progress holds them (see GameProgressType); 0 while the console is offline.
/// </summary>
public enum GameProressEnum
{
    GAME_PROCESS_OFFLINE = 0,                                   //裁判端离线
    GAME_PROCESS_FREE = GameProgressType.FREE,                  //自由
    GAME_PROCESS_PREPARE = GameProgressType.PREPARE,            //准备
    GAME_PROCESS_SELFCHECK = GameProgressType.SELFCHECK,        //自检
    GAME_PROCESS_COUNT = GameProgressType.FREEZE,               //倒计时
    GAME_PROCESS_START = GameProgressType.BATTLE,               //开始
    GAME_PROCESS_END = GameProgressType.BATTLE_VALIDATE,        //结束
}
