/// <summary>
/// Game-wide settings from the config data.
/// </summary>
public class SPECIAL_ID_CONFIG
{
    /// <summary>
    /// Cash to clear one PK point.
    /// </summary>
    public int cost_per_pk_point;
}
