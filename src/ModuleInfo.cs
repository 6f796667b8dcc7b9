/// <summary>
/// Per-module state bytes of one robot, as the module error message sends them.
/// </summary>
public class ModuleInfo
{
    public byte armor0;
    public byte armor1;
    public byte armor2;
    public byte armor3;
    public byte armor4;
    public byte armor5;
    public byte armor6;
    public byte armor7;
    public byte armor8;
    public byte armor9;
    public byte shooterDetect0;
    public byte shooterDetect1;
    public byte shooterDetect2;
    public byte power;
    public byte rfid0;
    public byte rfid1;
    public byte camera;
    public byte blood0;
    public byte blood1;
    public byte uwb;
    public byte cap;
}
