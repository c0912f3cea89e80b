/*
 * Plays or stops every Animation component found under this object, including inactive children,
 * after the base effect's own Play or Stop.
 */
using UnityEngine;

public class AnimationVFX : VfxBase
{
    private Animation[] _animations;

    public override void Play(Transform target)
    {
        base.Play(target);

        InitOnce();

        for (int i = 0; i < _animations.Length; i++)
        {
            _animations[i].Play(PlayMode.StopAll);
        }
    }
    public override void Stop()
    {
        base.Stop();

        InitOnce();

        for (int i = 0; i < _animations.Length; i++)
        {
            _animations[i].Stop();
        }
    }

    void InitOnce()
    {
        if(_animations == null)
        {
            _animations = GetComponentsInChildren<Animation>(true);
        }
    }
}
