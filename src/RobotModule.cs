/// <summary>
/// Which referee modules of one robot are online, and how many of each it has.
/// </summary>
public class RobotModule
{
    /// <summary>
    /// Each xxxNum byte comes before that module kind's online flags; the digit at the end of a
    /// flag's name is the module's index.
    /// </summary>
    public bool wifiModule;
    public bool power;
    public byte rfidNum;
    public bool rfid0;
    public bool rfid1;
    public byte bloodNum;
    public bool blood0;
    public bool blood1;
    public bool blood2;
    public byte smallShooterDetectNum;
    public bool smallshooterDetect0;
    public bool smallshooterDetect1;
    public byte bigShooterDetectNum;
    public bool bigshooterDetect;
    public byte uwbNum;
    public bool uwb;
    /// <summary>
    /// strike0..strike9 are ten flags, the same count as ModuleInfo's armor0..armor9.
    /// </summary>
    public byte strikeNum;
    public bool strike0;
    public bool strike1;
    public bool strike2;
    public bool strike3;
    public bool strike4;
    public bool strike5;
    public bool strike6;
    public bool strike7;
    public bool strike8;
    public bool strike9;
    public byte cameraNum;
    public bool camera;
    public byte capNum;
    public bool cap;
    /// <summary>
    /// This one is a byte, unlike the bool flags around it; hasshooterDetect0..2 match ModuleInfo's
    /// shooterDetect0..2.
    /// </summary>
    public byte ishasExShooter;
    public bool hasshooterDetect0;
    public bool hasshooterDetect1;
    public bool hasshooterDetect2;
}
