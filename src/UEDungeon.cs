using System.Collections.Generic;

/// <summary>
/// The result of the dungeon battle, as the server sends it.
/// </summary>
public class UEDungeon
{
    public class BattleInfo
    {
        public long roleid;
        public int prof;
        public int gender;
        public long damage;
    }

    /// <summary>
    /// One entry per player, by damage, highest first.
    /// </summary>
    public List<BattleInfo> battleInfos = new List<BattleInfo>();
    public long allDamage;

    /// <summary>
    /// Seconds the battle took.
    /// </summary>
    public int used_time_Battle;
}
