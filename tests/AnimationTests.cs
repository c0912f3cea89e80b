/*
 * Checks that the animation-end receiver invokes its handler only once one is assigned, and that
 * an effect built by Program attaches to the target it plays on and, when stopped, deactivates
 * itself and halts its child animation.
 */
using UnityEngine;
using Xunit;

// The engine's state (Time, the device, the singletons) is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AnimationTests
{
    [Fact]
    public void AnimationEndEventRunsTheHandlerOnlyWhenOneIsSet()
    {
        var receiver = new GameObject().AddComponent<AnimationEventReceiver>();
        // This first message arrives while no handler is set, so it must be ignored; only the
        // later message may raise the count to 1.
        receiver.gameObject.SendMessage("OnAnimationEnd");
        int calls = 0;
        receiver.onAnimationEnd = () => calls++;
        receiver.gameObject.SendMessage("OnAnimationEnd");
        Assert.Equal(1, calls);
    }

    [Fact]
    public void EffectPlaysUnderTargetAndStopsChildAnimationsHiddenOnesIncluded()
    {
        AnimationVFX vfx = Program.BuildEffect();
        var animation = vfx.transform.GetChild(0).GetComponent<Animation>();
        // Stopping before Play puts the effect into its stopped state first, so the assertions
        // after Play show that Play restarts it.
        vfx.Stop();
        Transform target = new GameObject().transform;
        vfx.Play(target);
        Assert.Same(target, vfx.transform.parent);
        Assert.True(vfx.gameObject.activeSelf && animation.isPlaying);
        vfx.Stop();
        // Stop must halt the child animation as well, not only deactivate the effect's root
        // object.
        Assert.False(vfx.gameObject.activeSelf || animation.isPlaying);
    }
}
