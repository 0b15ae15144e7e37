using UnityEngine;
using Edelweiss.DecalSystem;

/// <summary>
/// This class acts as the rendering part of the decal system, added by DS_Decals.
/// </summary>
public class DS_DecalsMeshRenderer : DecalsMeshRenderer 
{
}
