// Stand-in for TMPro.TMP_FontAsset: a font asset, only referenced (no glyphs are made here).
using UnityEngine;

namespace TMPro
{
    public class TMP_FontAsset : ScriptableObject
    {
    }
}
