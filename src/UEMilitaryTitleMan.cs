using System.Collections.Generic;

/// <summary>
/// Military titles: their icons and texts, and the props the host's title gives.
/// </summary>
public class UEMilitaryTitleMan
{
    private List<string> mHostMedalProps = new List<string>();

    public string GetIconName(int bigLevel, int smallLevel)
    {
        return "military_" + bigLevel + "_" + smallLevel;
    }

    public string GetStageLevelDesc(int bigLevel, int smallLevel)
    {
        return string.Format(UEGlobal.GetString("MILITARY_STAGE_LEVEL"), bigLevel, smallLevel);
    }

    public List<string> GetHostMedalProps()
    {
        return mHostMedalProps;
    }
}
