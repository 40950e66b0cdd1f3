// Stand-in for NGUI's UISlider: the fill value as a plain value; nothing is drawn.
using UnityEngine;

public class UISlider : MonoBehaviour
{
    public float value;
}
