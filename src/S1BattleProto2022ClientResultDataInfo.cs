///
/// 结算信息
/// 
public class S1BattleProto2022ClientResultDataInfo
{
}
