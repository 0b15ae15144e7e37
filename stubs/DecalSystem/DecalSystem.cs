// Stand-in for the decal system (Edelweiss.DecalSystem). Projecting and drawing decals is a renderer's work; what the
// DS_ classes rely on is kept: the projector and renderer components, and Decals / SkinnedDecals, which make their
// renderer object through the protected hook that a subclass overrides.
using UnityEngine;

namespace Edelweiss.DecalSystem
{
	public class DecalProjectorComponent : MonoBehaviour { }
	public class DecalProjectorGroup : MonoBehaviour { }
	public class SkinnedDecalProjectorComponent : MonoBehaviour { }
	public class SkinnedDecalProjectorGroup : MonoBehaviour { }
	public class DecalsMeshRenderer : MonoBehaviour { }
	public class SkinnedDecalsMeshRenderer : MonoBehaviour { }

	public class Decals : MonoBehaviour
	{
		void Awake()
		{
			GameObject child = new GameObject("Decals Mesh Renderer");
			child.transform.parent = transform;
			AddDecalsMeshRendererComponentToGameObject(child);
		}

		protected virtual DecalsMeshRenderer AddDecalsMeshRendererComponentToGameObject(GameObject a_GameObject)
		{
			return a_GameObject.AddComponent<DecalsMeshRenderer>();
		}
	}

	public class SkinnedDecals : MonoBehaviour
	{
		void Awake()
		{
			GameObject child = new GameObject("Skinned Decals Mesh Renderer");
			child.transform.parent = transform;
			AddSkinnedDecalsMeshRendererComponentToGameObject(child);
		}

		protected virtual SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRendererComponentToGameObject(GameObject a_GameObject)
		{
			return a_GameObject.AddComponent<SkinnedDecalsMeshRenderer>();
		}
	}
}
