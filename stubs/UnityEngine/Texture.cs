// Stand-in for Unity's Texture: it holds no pixels.
namespace UnityEngine;

public class Texture : Object
{
}
