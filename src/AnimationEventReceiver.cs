/*
 * Relays the OnAnimationEnd animation event to an optional callback set from code.
 */
using UnityEngine;
using System;

public class AnimationEventReceiver : MonoBehaviour
{
    public Action onAnimationEnd;

    public void OnAnimationEnd()
    {
        if(onAnimationEnd != null)
        {
            onAnimationEnd();
        }
    }
}
