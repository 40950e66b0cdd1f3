// Stand-in for NGUI's UITweener: keeps its group and the direction it was last played in.
using UnityEngine;

public class UITweener : MonoBehaviour
{
    public int tweenGroup;

    /// <summary>
    /// 1 after Play(true), -1 after Play(false), 0 before any play.
    /// </summary>
    public int direction;

    public void Play(bool forward)
    {
        direction = forward ? 1 : -1;
    }
}
