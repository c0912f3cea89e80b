// Stand-in for Unity's Time: whoever plays the engine moves it on.
namespace UnityEngine;

public static class Time
{
    public static float time { get; set; }
}
