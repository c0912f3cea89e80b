// Stand-in for Unity's Transform (the hierarchy only).
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component
{
    internal List<Transform> children = new List<Transform>();
    private Transform _parent;

    public Transform parent
    {
        get { return _parent; }
        set
        {
            _parent?.children.Remove(this);
            _parent = value;
            _parent?.children.Add(this);
        }
    }

    public int childCount => children.Count;

    /// <summary>
    /// Out-of-range indexes throw ArgumentOutOfRangeException here, not Unity's UnityException.
    /// </summary>
    public Transform GetChild(int index) => children[index];
}
