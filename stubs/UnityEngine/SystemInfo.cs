// Stand-in for Unity's SystemInfo: it is the device, so it is settable.
namespace UnityEngine;

public static class SystemInfo
{
    public static bool supportsRenderTextures { get; set; } = true;
}
