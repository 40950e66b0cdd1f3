/// <summary>
/// The player's own character, as the server sends it.
/// </summary>
public class UEHostPlayer
{
    /// <summary>
    /// Extra combat props of the host; all fields start at zero until something sets them.
    /// </summary>
    public class EXT_PROP
    {
        public int dmgHigh;
        public int def;
        public int attack;
        public int armor;
        public float luckDmgRate;
        public float critRate;
        public float impairCritRate;
        public float critDmgRatio;
        public float impairCritDmgRatio;
    }

    public string Name;
    public int Profession;
    public int Gender;
    public int Level;
    public long FightPower;
    public long MaxHP;
    public int Fatigue;
    public int Flowers;
    public int PKValue;
    public int MilitaryTitleBigLevel;
    public int MilitaryTitleSmallLevel;
    public int MapID;
    public sbyte PKMask;
    /// <summary>
    /// Created with the player, so ExtProp is not null unless a caller assigns null to it.
    /// </summary>
    public EXT_PROP ExtProp = new EXT_PROP();

    /// <summary>
    /// Returns PKMask as stored; nothing else is consulted.
    /// </summary>
    public sbyte GetCurPKMask()
    {
        return PKMask;
    }
}
