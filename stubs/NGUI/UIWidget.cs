// Stand-in for NGUI's UIWidget: a widget's size as a plain value; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public int width;
}
