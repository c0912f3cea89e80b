// Stand-in for NGUI's UITable: it keeps whether a layout is pending.
using UnityEngine;

public class UITable : MonoBehaviour
{
    public bool repositionNow;

    public void Reposition() => repositionNow = false;
}
