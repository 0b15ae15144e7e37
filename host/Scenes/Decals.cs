/*
 * Builds the decals scene: a decal holder, and a projector group with one projector under it, then
 * the same three for skinned decals, all at the origin.
 */
using UnityEngine;
using static Build;

public static partial class Scenes
{
	[Scene("decals")]
	static void Decals()
	{
		New("Decals").With<DS_Decals>();
		GameObject group = New("Decal Projector Group").With<DS_DecalProjectorGroup>();
		New("Decal Projector", 0, 0, 0, group).With<DS_DecalProjector>();
		New("Skinned Decals").With<DS_SkinnedDecals>();
		GameObject skinnedGroup = New("Skinned Decal Projector Group").With<DS_SkinnedDecalProjectorGroup>();
		New("Skinned Decal Projector", 0, 0, 0, skinnedGroup).With<DS_SkinnedDecalProjector>();
	}
}
