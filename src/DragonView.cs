using UnityEngine;

/// <summary>
/// Shows a dragon model under a mount.
/// </summary>
public class DragonView
{
    private Transform _mount;
    private GameObject _model;

    public void Mount(Transform parent)
    {
        _mount = parent;
    }

    public void Load(DragonViewData data, bool show)
    {
        GameObject prefab = AssetManager.Instance.HandyLoad(data.modelPath, typeof(GameObject)) as GameObject;
        _model = Object.Instantiate(prefab, _mount);
        _model.SetActive(show);
    }

    /// <summary>
    /// Destroys the loaded model; a second call does nothing.
    /// </summary>
    public void Dispose()
    {
        if (_model)
        {
            Object.Destroy(_model);
        }
        _model = null;
    }
}
