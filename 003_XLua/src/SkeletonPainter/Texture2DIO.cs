using UnityEngine;

/// <summary>
/// Copies between render textures and readable textures. It sits in the global namespace because
/// both SkeletonPainter and the xLua extension map (namespace XLua) name it unqualified.
/// </summary>
public static class Texture2DIO
{
    /// <summary>
    /// Reads the whole render texture into a new Texture2D of the given format; the active target
    /// is restored afterwards.
    /// </summary>
    public static Texture2D RenderTextureToTexture2D(RenderTexture rt, TextureFormat format)
    {
        var prev = RenderTexture.active;
        RenderTexture.active = rt;
        var tex = new Texture2D(rt.width, rt.height, format, false);
        tex.ReadPixels(new Rect(0, 0, rt.width, rt.height), 0, 0);
        tex.Apply();
        RenderTexture.active = prev;
        return tex;
    }

    /// <summary>
    /// Draws the texture over the whole render texture, scaled to its size.
    /// </summary>
    public static void RenderingTexture2D(Texture2D src, RenderTexture dst)
    {
        var prev = RenderTexture.active;
        Graphics.Blit(src, dst);
        RenderTexture.active = prev;
    }

    /// <summary>
    /// A Texture2D is returned as it is; a render texture is read into a new RGBA32 texture.
    /// </summary>
    public static Texture2D TextureToTexture2D(this Texture tex)
    {
        if (tex is Texture2D tex2D)
        {
            return tex2D;
        }

        return tex is RenderTexture rt ? RenderTextureToTexture2D(rt, TextureFormat.RGBA32) : null;
    }

    /// <summary>
    /// Gives each fully transparent pixel the colour of its first neighbour (of the eight around it)
    /// that is not transparent, keeping its alpha at 0, so filtering at edges does not bleed black.
    /// Works in place and returns the same texture.
    /// </summary>
    public static Texture2D FixTransparency(this Texture2D tex)
    {
        var src = tex.GetPixels();
        int w = tex.width, h = tex.height;
        for (int y = 0; y < h; y++)
        {
            for (int x = 0; x < w; x++)
            {
                if (src[y * w + x].a > 0) continue;
                for (int n = 0; n < 9; n++)
                {
                    int nx = x + n % 3 - 1, ny = y + n / 3 - 1;
                    if (nx < 0 || ny < 0 || nx >= w || ny >= h) continue;
                    var c = src[ny * w + nx];
                    if (c.a > 0)
                    {
                        tex.SetPixel(x, y, new Color(c.r, c.g, c.b, src[y * w + x].a));
                        break;
                    }
                }
            }
        }

        tex.Apply();
        return tex;
    }
}
