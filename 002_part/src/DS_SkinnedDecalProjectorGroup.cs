using UnityEngine;
using Edelweiss.DecalSystem;

/// <summary>
/// Use/derive this class to create scene-placed skinneddecalprojectors group (Components that project multiple decals simultaneously)
/// </summary>
public class DS_SkinnedDecalProjectorGroup :SkinnedDecalProjectorGroup
{
}
