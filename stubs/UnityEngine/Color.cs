// Stand-in for Unity's Color.
namespace UnityEngine;

public struct Color
{
    public float r, g, b, a;

    public static Color black => new Color { a = 1 };
}
