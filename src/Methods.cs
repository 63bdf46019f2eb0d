/*
 * Static helpers: Resources.Load wrappers, an x-only scale setter for RectTransform, and
 * string-to-enum parsing.
 */
using System;
using UnityEngine;

public static class Methods
{
    public static Material getMaterialFromRes(string path)
    {
        return Resources.Load<Material>(path);
    }

    public static Texture getTextureFromRes(string path)
    {
        return Resources.Load<Texture>(path);
    }

    /// <summary>
    /// Sets the x scale only; y and z stay.
    /// </summary>
    public static void setScaleX(this RectTransform rect, float x)
    {
        Vector3 scale = rect.localScale;
        scale.x = x;
        rect.localScale = scale;
    }

    public static T ToEnum<T>(this string value)
    {
        // Enum.Parse matches names case-sensitively and throws ArgumentException for an unknown
        // one.
        return (T)Enum.Parse(typeof(T), value);
    }
}
