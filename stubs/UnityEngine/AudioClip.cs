// Stand-in for Unity's AudioClip.
namespace UnityEngine;

public class AudioClip : Object
{
    /// <summary>
    /// Seconds.
    /// </summary>
    public float length;
}
