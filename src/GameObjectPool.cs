using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps released copies of a prefab for reuse.
/// </summary>
public class GameObjectPool
{
    private GameObject _prefab;
    private GameObject _root;
    private Stack<GameObject> _released = new Stack<GameObject>();

    public void Initialize(GameObject prefab, GameObject root)
    {
        _prefab = prefab;
        _root = root;
    }

    /// <summary>
    /// A released object, or else a new copy of the prefab, under parent.
    /// </summary>
    public GameObject AddChild(GameObject parent)
    {
        if (_released.Count > 0)
        {
            GameObject go = _released.Pop();
            go.transform.parent = parent.transform;
            return go;
        }
        return Object.Instantiate(_prefab, parent.transform);
    }

    public void Release(GameObject go)
    {
        go.SetActive(false);
        go.transform.parent = _root.transform;
        _released.Push(go);
    }
}
