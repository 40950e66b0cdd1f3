namespace Assets.Scripts.UI.common
{
    /// <summary>
    /// Frame timing: frames per second, the last frame's scaled delta and the real time.
    /// </summary>
    public interface IUERealtime
    {
        float FPS { get; }
        float DeltaTime { get; }
        float MilliDeltaTime { get; }
        float RealTime { get; }
    }
}
