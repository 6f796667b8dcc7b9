///
/// 角色Buff变更通知，字段与增加通知相同
/// 
public class S1BattleProtoBuffModifyNotify : S1BattleProtoBuffAddNotify
{
}
