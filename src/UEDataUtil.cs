/// <summary>
/// The game's config data.
/// </summary>
public static class UEDataUtil
{
    private static SPECIAL_ID_CONFIG mSpecialIDConfig = new SPECIAL_ID_CONFIG { cost_per_pk_point = 10 };

    public static SPECIAL_ID_CONFIG GetSpecialIDConfig()
    {
        return mSpecialIDConfig;
    }
}
