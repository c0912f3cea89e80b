// Stand-in for Unity's Component.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Component : Object
{
    /// <summary>
    /// A writable field here; in Unity, gameObject is a read-only property.
    /// </summary>
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public T[] GetComponentsInChildren<T>(bool includeInactive) => Collect<T>(gameObject, includeInactive).ToArray();

    static IEnumerable<T> Collect<T>(GameObject go, bool includeInactive)
    {
        if (!go.activeSelf && !includeInactive)
        {
            return Enumerable.Empty<T>();
        }
        return go.components.OfType<T>().Concat(go.transform.children.SelectMany(child => Collect<T>(child.gameObject, includeInactive)));
    }
}
