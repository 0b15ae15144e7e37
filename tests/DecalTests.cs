/*
 * Starts the decals scene and asks Run to show two renderer objects by path and type; both must
 * print as active, and no output may contain "no ".
 */
using Xunit;

public class DecalTests
{
	[Fact]
	public void DecalsMakeTheirRenderersThroughTheOverrides()
	{
		string shown = Run.Start(Run.NewPrefs(), "decals",
			"show \"Decals/Decals Mesh Renderer\" DS_DecalsMeshRenderer",
			"show \"Skinned Decals/Skinned Decals Mesh Renderer\" DS_SkinnedDecalsMeshRenderer");
		Assert.Contains("Decals/Decals Mesh Renderer active=true", shown);
		Assert.Contains("Skinned Decals/Skinned Decals Mesh Renderer active=true", shown);
		Assert.DoesNotContain("no ", shown);
	}
}
