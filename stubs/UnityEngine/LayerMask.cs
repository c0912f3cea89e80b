// Stand-in for Unity's LayerMask: the built-in layers and the project's user layer NGUI.
using System.Collections.Generic;

namespace UnityEngine;

public static class LayerMask
{
    private static Dictionary<string, int> _layers = new Dictionary<string, int>
    {
        { "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 }, { "NGUI", 8 }
    };

    public static int NameToLayer(string layerName) => _layers.TryGetValue(layerName, out int layer) ? layer : -1;
}
