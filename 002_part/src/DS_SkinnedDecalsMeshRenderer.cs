using UnityEngine;
using Edelweiss.DecalSystem;

/// <summary>
/// This class acts as the rendering part of the skinned mesh decal system, added by DS_SkinnedDecals.
/// </summary>
public class DS_SkinnedDecalsMeshRenderer : SkinnedDecalsMeshRenderer
{
}
