// Stand-in for the Unity 4 engine (UnityEngine): the built-in components and assets. Nothing is drawn or played;
// each holds what is set, and colliders, cameras and GUI textures do the geometry the scripts rely on.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class MovieTexture : Texture
	{
		public bool loop, isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset, mainTextureScale = new Vector2(1, 1);
		/// <summary>
		/// The property name is ignored here, so any texture name sets the main texture's offset,
		/// and SetTextureScale likewise sets the main scale, unlike Unity, which sets the named
		/// texture property.
		/// </summary>
		public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
		public void SetTextureScale(string propertyName, Vector2 scale) { mainTextureScale = scale; }
		internal Material Copy() { Material m = (Material)MemberwiseClone(); m.dead = false; return m; }
	}

	/// <summary>
	/// As in the engine, reading material or materials gives the renderer its own copies of what was assigned.
	/// </summary>
	public class Renderer : Component
	{
		Material[] mats = new Material[0];
		bool owned;
		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
		public Material material
		{
			get { return materials[0]; }
			set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; owned = false; }
		}
		public Material[] materials
		{
			get
			{
				if (mats.Length == 0) mats = new Material[1];
				if (!owned) {
					for (int i = 0; i < mats.Length; i++) mats[i] = mats[i] != null ? mats[i].Copy() : new Material();
					owned = true;
				}
				return mats;
			}
			set { mats = value; owned = false; }
		}
	}
	public class MeshRenderer : Renderer { }
	public class ParticleSystemRenderer : Renderer
	{
		public float lengthScale = 2;
	}

	public class ParticleSystem : Component
	{
		public float emissionRate = 10, startSize = 1, startSpeed = 5, startLifetime = 5;
		public bool playOnAwake = true;
		internal float lastPlay = float.NegativeInfinity;
		public void Play() { lastPlay = Time.time; }
		/// <summary>
		/// The count is ignored and no particles are made: like Play, Emit only restarts the span
		/// that IsAlive checks against startLifetime, while Unity emits that many particles.
		/// </summary>
		public void Emit(int count) { lastPlay = Time.time; }
		public bool IsAlive() { return Time.time - lastPlay < startLifetime; }
	}

	public struct Particle
	{
		public Vector3 position;
		public float energy;
		public Color color;
	}

	public class ParticleEmitter : Component
	{
		Particle[] list = new Particle[0];
		public Particle[] particles { get { return (Particle[])list.Clone(); } set { list = (Particle[])value.Clone(); } }
		public int particleCount { get { return list.Length; } }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1, time;
		public bool isPlaying;
		public void Play() { isPlaying = true; time = 0; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	/// <summary>
	/// A perspective camera at its transform, looking along its forward axis over the whole screen.
	/// </summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60, depth, farClipPlane = 1000;
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }

		public static Camera main
		{
			get
			{
				foreach (Camera c in Engine.cameras)
					if (!c.dead && c.isEnabled && c.owner.inScene && c.tag == "MainCamera" && c.owner.activeInHierarchy) return c;
				return null;
			}
		}
		public static Camera mainCamera { get { return main; } }

		float TanHalf { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 p)
		{
			float nx = p.x / Screen.width * 2 - 1, ny = p.y / Screen.height * 2 - 1;
			Vector3 dir = new Vector3(nx * TanHalf * Aspect, ny * TanHalf, 1);
			return new Ray(transform.position, transform.rotation * dir);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
			if (l.z <= 1e-5f) return new Vector3(-1, -1, l.z);
			return new Vector3((l.x / (l.z * TanHalf * Aspect) + 1) / 2 * Screen.width, (l.y / (l.z * TanHalf) + 1) / 2 * Screen.height, l.z);
		}
	}

	/// <summary>
	/// A box at its object: size times the object's lossy scale, around the transformed centre.
	/// </summary>
	public class Collider : Component
	{
		static int lastId;
		internal readonly int id = ++lastId;
		public Vector3 size = Vector3.one, center;
		public bool isTrigger;
		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }

		internal void Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 c = transform.TransformPoint(center), s = Vector3.Scale(size, transform.lossyScale);
			Vector3 h = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2;
			min = c - h;
			max = c + h;
		}
	}
	public class BoxCollider : Collider { }

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public class GUIElement : Behaviour { }

	/// <summary>
	/// Its screen rect is the object's position (as a share of the screen) plus the pixel inset.
	/// </summary>
	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public Rect ScreenRect
		{
			get
			{
				Vector3 p = transform.position;
				return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			}
		}
		public bool HitTest(Vector3 screenPosition) { return ScreenRect.Contains(screenPosition); }
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public Vector2 pixelOffset;
		Material mat;
		public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
	}

	public class TextMesh : Component
	{
		public string text = "";
		public int fontSize;
	}
}
