/// <summary>
/// Video transmission link state of one robot.
/// </summary>
public class VtmData
{
    public int current_freq;
    public int tx_connect;
    public int current_speed_rate;
    public int current_tx_temperature;
}
