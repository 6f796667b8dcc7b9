/// <summary>
/// HP one robot has lost, by cause.
/// </summary>
public class RTSHpChangeData
{
    public int bybullet;
    public int bygolf;
    public int bymissile;
    public int byoverspeed;
    public int byoverfreq;
    public int byoverpower;
    public int byoverheat;
    public int bymoduleoffline;
    public int bypunish;
    public int bykill;
    public int bycrash;
    public int bywifioffline;
    public int all;
}
