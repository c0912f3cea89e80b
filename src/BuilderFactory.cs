using System;
using UnityEngine;

/// <summary>
/// Fills UI widgets from assets.
/// </summary>
public class BuilderFactory
{
    public static BuilderFactory Instance = new BuilderFactory();

    /// <summary>
    /// Loads the texture at path into the UITexture, then calls onDone when it is set.
    /// </summary>
    public void HandyBuild(UITexture texture, string path, Action onDone)
    {
        texture.mainTexture = AssetManager.Instance.HandyLoad(path, typeof(Texture)) as Texture;
        if (onDone != null)
        {
            onDone();
        }
    }

    public void Release(UITexture texture)
    {
        texture.mainTexture = null;
    }
}
