/// <summary>
/// Player lookups: where the host is, and the icons and names for a profession.
/// </summary>
public static class UEPlayerUtil
{
    public const int CHAOS_MAZE_MAP_ID = 1201;

    /// <summary>
    /// Fatigue from which the second and the third fatigue level start.
    /// </summary>
    public const int FATIGUE_LEVEL_1 = 100;
    public const int FATIGUE_LEVEL_2 = 200;

    public static bool IsHostInChaosMazeMap()
    {
        UEHostPlayer host = UEGlobal.GetHostPlayer();
        return host != null && host.MapID == CHAOS_MAZE_MAP_ID;
    }

    public static string GetHeadIcon(int prof, int gender)
    {
        return "head_" + prof + "_" + gender;
    }

    public static string GetProfIcon(int prof)
    {
        return "prof_" + prof;
    }

    public static string GetProfessionName(int prof)
    {
        return UEGlobal.GetString("PROFESSION_" + prof);
    }

    /// <summary>
    /// Level 0, 1 or 2 for the fatigue value.
    /// </summary>
    public static int GetFatigueLevel(int fatigue)
    {
        return fatigue < FATIGUE_LEVEL_1 ? 0 : (fatigue < FATIGUE_LEVEL_2 ? 1 : 2);
    }
}
