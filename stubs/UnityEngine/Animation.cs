// Stand-in for Unity's Animation: it only keeps whether it plays.
namespace UnityEngine;

public class Animation : Component
{
    public bool isPlaying { get; private set; }

    public void Play(PlayMode mode) => isPlaying = true;

    public void Stop() => isPlaying = false;
}
