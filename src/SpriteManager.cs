using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sprites by name. The image assets are not part of this build, so each name gets a blank
/// placeholder sprite carrying that name, made once and then reused.
/// </summary>
public static class SpriteManager
{
    private static Dictionary<string, Sprite> s_sprites = new Dictionary<string, Sprite>();

    /// <summary>
    /// Null for a null or empty name.
    /// </summary>
    public static Sprite Get(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        if (!s_sprites.TryGetValue(name, out Sprite sprite))
        {
            Texture2D texture = new Texture2D(4, 4);
            sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
            sprite.name = name;
            s_sprites.Add(name, sprite);
        }
        return sprite;
    }
}
