/*
 * Runs Awake with the render-texture flag on and off. With support, objectRoot stays on layer 0
 * and the camera and canvas stay active; without it, the root moves to layer 8 and both are
 * deactivated.
 */
using UnityEngine;
using Xunit;

public class RenderTextureSwitchTests
{
    [Theory]
    [InlineData(true, 0)]
    [InlineData(false, 8)]
    public void AwakeFallsBackOnlyWithoutRenderTextures(bool supported, int layer)
    {
        SystemInfo.supportsRenderTextures = supported;
        RenderTextureSwitch rts = Program.BuildRenderTextureSwitch();
        rts.gameObject.SendMessage("Awake");
        // The flag is shared device state, so it is restored before the asserts; a failing assert
        // then cannot leave it off for other tests.
        SystemInfo.supportsRenderTextures = true;
        Assert.Equal(layer, rts.objectRoot.layer);
        Assert.Equal(supported, rts.renderCamera.gameObject.activeSelf);
        Assert.Equal(supported, rts.canvas.activeSelf);
    }
}
