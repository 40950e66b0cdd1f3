// Stand-in for NGUI's UISpriteAnimation: the frame name prefix and rate as plain values.
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
    public string namePrefix;
    public int framesPerSecond;
}
