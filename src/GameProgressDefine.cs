/// <summary>
/// Named match stages; those that are a GameProgressType stage take its value.
/// </summary>
public enum GameProgressDefine
{
    Progress_比赛初始化 = GameProgressType.FREE,
    GameProgress_被击打比赛进行中 = GameProgressType.BATTLE,
    Progrsss_战斗结算 = GameProgressType.BATTLE_VALIDATE,
    Progress_对抗赛开始等待 = 9,
    Progress_对抗赛结算等待_结束 = 10,
    Progress_5V5对抗赛弹丸补充等待 = 11,
    Progress_比赛结束_自定义结算等待 = 12,
}
