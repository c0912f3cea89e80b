// Stand-in for Unity's PlayMode.
namespace UnityEngine;

public enum PlayMode
{
    StopSameLayer,
    StopAll
}
