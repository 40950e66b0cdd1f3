/// <summary>
/// The host's VIP state.
/// </summary>
public class UEVipInfo
{
    public int VipLevel;
}
