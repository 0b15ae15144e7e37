using UnityEngine;
using Edelweiss.DecalSystem;

/// <summary>
/// Use/derive this class to create scene-placed skinneddecalprojector components (Components that project and render decals)
/// </summary>
public class DS_SkinnedDecalProjector :SkinnedDecalProjectorComponent
{
}
