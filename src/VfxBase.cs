using UnityEngine;

/// <summary>
/// Base of the visual effects: Play puts the effect under its target and shows it, Stop hides it.
/// </summary>
public class VfxBase : MonoBehaviour
{
    public virtual void Play(Transform target)
    {
        transform.parent = target;
        gameObject.SetActive(true);
    }

    public virtual void Stop()
    {
        gameObject.SetActive(false);
    }
}
