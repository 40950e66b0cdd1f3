/// <summary>
/// Values shared with the server.
/// </summary>
public class UENetDef
{
    public class PVP_ATTACK_MODEL
    {
        public const sbyte PVPMODEL_JUSTICE = 1;
        public const sbyte PVPMODEL_CONSORTIA = 2;
    }
}
