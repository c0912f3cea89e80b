/*
 * Builds a test dragon view under this transform from DragonUtils data, disposing any earlier view
 * first.
 */
using UnityEngine;

public class DragonViewTest : MonoBehaviour
{
    private DragonView _dragonView;
    public Color color = Color.black;
    void CreateDragon()
    {
        // Runs first so that a repeated call does not leave the earlier view undisposed.
        ReleaseDragon();
        DragonViewData data = DragonUtils.GetDragonViewData(0,0,0);
        _dragonView = new DragonView();
        _dragonView.Mount(transform);
        _dragonView.Load(data, true);
    }

    void ReleaseDragon()
    {
        if(_dragonView != null)
        {
            _dragonView.Dispose();
        }
    }
}
