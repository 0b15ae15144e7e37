using UnityEngine;
using Edelweiss.DecalSystem;

/// <summary>
/// Use/derive this class to create scene-placed decalprojectors group (Components that project multiple decals simultaneously)
/// </summary>
public class DS_DecalProjectorGroup :DecalProjectorGroup
{
}
