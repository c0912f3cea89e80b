/*
 * On Awake, checks whether the device supports render textures; if it does not, moves objectRoot
 * onto the lowLevelLayer layer and deactivates the render camera and the canvas.
 */
using UnityEngine;

public class RenderTextureSwitch : MonoBehaviour
{
    public Camera renderCamera;
    public GameObject objectRoot; 
    public GameObject canvas;

    public string lowLevelLayer = "NGUI";
    public bool CheckSystemSupport()
    {
        return SystemInfo.supportsRenderTextures;
    }

    public void SwitchToLowLevel()
    {
        objectRoot.layer = LayerMask.NameToLayer(lowLevelLayer);
        renderCamera.gameObject.SetActive(false);
        canvas.SetActive(false);
    }

    public void CheckSystemAndSwitch()
    {
        if(!CheckSystemSupport())
        {
            SwitchToLowLevel();
        }
    }

    void Awake()
    {
        CheckSystemAndSwitch();
    }

}
