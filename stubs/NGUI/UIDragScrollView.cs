// Stand-in for NGUI's UIDragScrollView: it keeps the scroll view it drags.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;
}
