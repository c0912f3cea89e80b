// Stand-in for NGUI's UILabel: it keeps its text, the renderer draws nothing.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}
