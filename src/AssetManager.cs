using System;
using UnityEngine;

/// <summary>
/// Loads the game's assets from Resources.
/// </summary>
public class AssetManager
{
    public static AssetManager Instance = new AssetManager();

    /// <summary>
    /// Loads the asset at path; a null type takes it whatever its type. Null when there is none.
    /// </summary>
    public UnityEngine.Object HandyLoad(string path, Type type)
    {
        return type == null ? Resources.Load(path) : Resources.Load(path, type);
    }
}
