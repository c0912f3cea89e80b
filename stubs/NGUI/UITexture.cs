// Stand-in for NGUI's UITexture: it keeps its texture, the renderer draws nothing.
using UnityEngine;

public class UITexture : MonoBehaviour
{
    public Texture mainTexture;
}
