using System.Collections.Generic;

/// <summary>
/// The host's block list and recent enemies, as the server sends them.
/// </summary>
public class UEFriendMan
{
    public class ROLE_BASE
    {
        public long id;
        public string name;
    }

    public class BLACK : ROLE_BASE
    {
    }

    public class ENEMY : ROLE_BASE
    {
        /// <summary>
        /// Server Unix seconds of the last fight.
        /// </summary>
        public int pktime;
    }

    private List<BLACK> mBlackList = new List<BLACK>();
    private List<ENEMY> mEnemies = new List<ENEMY>();

    public List<BLACK> GetBlackList()
    {
        return mBlackList;
    }

    public List<ENEMY> GetEnemies()
    {
        return mEnemies;
    }
}
