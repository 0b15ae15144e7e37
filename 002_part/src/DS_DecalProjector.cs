using UnityEngine;
using Edelweiss.DecalSystem;

/// <summary>
/// Use/derive this class to create scene-placed decalprojector components (Components that project and render decals)
/// </summary>
public class DS_DecalProjector :DecalProjectorComponent
{
}
