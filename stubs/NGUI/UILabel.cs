// Stand-in for NGUI's UILabel: the text as a plain value; nothing is drawn.
public class UILabel : UIWidget
{
    public string text;
}
