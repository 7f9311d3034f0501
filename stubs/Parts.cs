// Stand-in for the Unity engine: renderer, collider, rigidbody, audio and camera parts, no
// rendering and no real sound, plus orthographic picking.
namespace UnityEngine
{
	public class Texture : Object
	{
		public Texture(string name)
		{
			this.name = name;
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 textureOffset, textureScale = new Vector2(1, 1);

		public Material(string name)
		{
			this.name = name;
		}

		public void SetTextureOffset(string property, Vector2 offset)
		{
			textureOffset = offset;
		}

		public void SetTextureScale(string property, Vector2 scale)
		{
			textureScale = scale;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material("material");
	}

	// A box: position +- localScale / 2.
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		internal bool Holds(float x, float y)
		{
			var p = transform.position;
			var s = transform.localScale;
			return System.Math.Abs(x - p.x) < s.x / 2 && System.Math.Abs(y - p.y) < s.y / 2;
		}

		internal bool Overlap(Collider other, out float dx, out float dy)
		{
			Vector3 a = transform.position, b = other.transform.position;
			Vector3 sa = transform.localScale, sb = other.transform.localScale;
			dx = (sa.x + sb.x) / 2 - System.Math.Abs(a.x - b.x);
			dy = (sa.y + sb.y) / 2 - System.Math.Abs(a.y - b.y);
			return dx > 0 && dy > 0;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
		public float mass = 1;
		internal Vector3 force;

		public void AddForce(Vector3 force)
		{
			this.force += force;
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play()
		{
			Runner.Log("play " + clip?.name + (AudioListener.pause ? " (paused)" : ""));
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The aspect starts at a fixed 1; Unity derives it from the screen, 320 / 480 ≈ 0.67 here.
		/// </summary>
		public float aspect = 1;
		public bool orthographic = true;
		public float orthographicSize = 5;
		public float fieldOfView = 60;

		// The camera on the object tagged MainCamera.
		public static Camera main => Runner.scene.Find(go => go.tag == "MainCamera")?.camera;

		// Maps a screen point (origin bottom left) to world x,y around the camera's position.
		public Ray ScreenPointToRay(Vector3 point)
		{
			// This ray is always orthographic, even when orthographic is false, whereas Unity
			// casts a perspective ray then.
			var unit = 2 * orthographicSize / Screen.height;
			var p = transform.position;
			return new Ray
			{
				origin = new Vector3(p.x + (point.x - Screen.width / 2f) * unit, p.y + (point.y - Screen.height / 2f) * unit, p.z),
				direction = new Vector3(0, 0, 1)
			};
		}
	}

	public static class Physics
	{
		// The nearest enabled collider whose box holds the ray's x,y.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			foreach (var go in Runner.scene)
			{
				var c = go.collider;
				if (c != null && c.enabled && c.Holds(ray.origin.x, ray.origin.y)
					&& (hit.collider == null || c.transform.position.z < hit.collider.transform.position.z))
					hit.collider = c;
			}
			return hit.collider != null;
		}
	}
}
