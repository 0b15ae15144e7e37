using UnityEngine;
using Edelweiss.DecalSystem;

/// <summary>
///	Use/derive this class to create fully dynamic (unpredefined, generated at runtime) non-skinned decalsgroup (Components that project and render them at runtime).
/// Its mesh renderers are DS_DecalsMeshRenderer components.
/// </summary>
public class DS_Decals : Edelweiss.DecalSystem.Decals
{
	/// <summary>
	/// Overrides the hook the base Decals class uses to create its renderer, so every renderer it
	/// adds is a DS_DecalsMeshRenderer.
	/// </summary>
	protected override DecalsMeshRenderer AddDecalsMeshRendererComponentToGameObject (GameObject a_GameObject)
	{
		DecalsMeshRenderer decalsMeshRenderer=a_GameObject.AddComponent<DS_DecalsMeshRenderer>();

		return decalsMeshRenderer;
	}
}
