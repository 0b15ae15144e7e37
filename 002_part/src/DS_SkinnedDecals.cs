using UnityEngine;
using Edelweiss.DecalSystem;

/// <summary>
///	Use/derive this class to create fully dynamic (unpredefined, generated at runtime) skinned decalsgroup (Components that project and render them at runtime).
/// Its mesh renderers are DS_SkinnedDecalsMeshRenderer components.
/// </summary>
public class DS_SkinnedDecals : Edelweiss.DecalSystem.SkinnedDecals
{
	/// <summary>
	/// Same hook for skinned decals, so the renderers created are DS_SkinnedDecalsMeshRenderer
	/// components.
	/// </summary>
	protected override SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRendererComponentToGameObject (GameObject a_GameObject)
	{
		SkinnedDecalsMeshRenderer skinnedDecalMeshRenderer=a_GameObject.AddComponent<DS_SkinnedDecalsMeshRenderer>();
	
		return skinnedDecalMeshRenderer;
	}
}
