using UnityEngine;

/// <summary>
/// Sprite and tween shortcuts for NGUI widgets.
/// </summary>
public static class UEUITools
{
    public enum SpriteSetType
    {
        None,
    }

    public static void SetSpriteName(UISprite sprite, string name, SpriteSetType type = SpriteSetType.None)
    {
        sprite.spriteName = name;
    }

    /// <summary>
    /// Animates the frames of the sprite's name, one every delta seconds.
    /// </summary>
    public static void MakeDynamicSprite(UISprite sprite, float delta)
    {
        UISpriteAnimation anim = sprite.GetComponent<UISpriteAnimation>();
        if (anim == null)
        {
            anim = sprite.gameObject.AddComponent<UISpriteAnimation>();
        }
        anim.namePrefix = sprite.spriteName;
        anim.framesPerSecond = (int)System.Math.Round(1f / delta);
    }

    /// <summary>
    /// Plays, forward or back, every tween of the group on go and its children.
    /// </summary>
    public static void PlayTween(GameObject go, int group, bool forward, bool includeInactive)
    {
        foreach (UITweener tween in go.GetComponentsInChildren<UITweener>(includeInactive))
        {
            if (tween.tweenGroup == group)
            {
                tween.Play(forward);
            }
        }
    }
}
