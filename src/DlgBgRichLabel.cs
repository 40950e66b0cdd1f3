using UnityEngine;

/// <summary>
/// A label with a background, sized by its text.
/// </summary>
public class DlgBgRichLabel : MonoBehaviour
{
    public UILabel Label;

    public int Width { get { return Label.width; } }

    public void SetText(string text)
    {
        Label.text = text;
    }
}
