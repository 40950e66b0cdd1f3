// Stand-in for NGUI's UISprite: the sprite name as a plain value; nothing is drawn.
public class UISprite : UIWidget
{
    public string spriteName;
}
