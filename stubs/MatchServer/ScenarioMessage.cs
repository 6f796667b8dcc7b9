// Stand-in for the match server, not the server itself: one message of a scenario, packed.
/// <summary>
/// A scenario message ready to send: its frame, sent Delay seconds after the previous one.
/// </summary>
public class ScenarioMessage
{
    public int ProtoID;
    public string ClassName;
    public double Delay;
    public byte[] Frame;
}
