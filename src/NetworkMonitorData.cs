/// <summary>
/// Bandwidth, loss and delay of one robot's WIFI and video links.
/// </summary>
public class NetworkMonitorData
{
    public uint wifi_up_bw;
    public uint wifi_down_bw;
    public ushort wifi_up_loss;
    public ushort wifi_down_loss;
    public uint vtm_up_bw;
    public uint vtm_down_bw;
    public ushort vtm_up_loss;
    public ushort vtm_down_loss;
    public uint total_delay;
    public ushort total_loss;
    public ushort control_delay;
}
