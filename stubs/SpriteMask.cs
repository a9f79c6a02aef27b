// Stand-in for the sprite masking plug-in: a plain renderer stand-in with nothing to draw.
using UnityEngine;

public class SpriteMaskingPart : MonoBehaviour { }

public class SpriteMask : MonoBehaviour
{
    public static void updateFor(Transform transform) { }
}
