// Stand-in for the Unity engine: the built-in components and assets the scripts use. There is no
// renderer and no physics world: a Rigidbody reports the motion its transform made over the last
// frame, Physics.Linecast never hits, and triggers and collisions are sent by the host.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public enum TextureFormat { ARGB32, RGBA32 }

	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true) { }

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color;
		}

		public void Apply() { }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text = string.Empty;
		public Color color = Color.white;
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class CapsuleCollider : Collider { }
	public class BoxCollider : Collider { }

	public class Collision
	{
		public Collider collider;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 normal;
	}

	public static class Physics
	{
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit)
		{
			hit = new RaycastHit();
			return false;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool useGravity = true;
		[NonSerialized] Vector3 lastPosition;
		[NonSerialized] Quaternion lastRotation = Quaternion.identity;
		[NonSerialized] bool measured;

		public void AddForce(float x, float y, float z) { velocity = velocity + new Vector3(x, y, z) * Time.deltaTime; }

		internal static void Step()
		{
			foreach (Rigidbody body in EngineLoop.objects.ToArray().SelectMany(g => g.components).OfType<Rigidbody>().Where(b => !b.destroyed))
			{
				Vector3 p = body.transform.position;
				Quaternion r = body.transform.rotation;
				if (body.measured)
				{
					body.velocity = (p - body.lastPosition) / Time.deltaTime;
					float turned = Quaternion.Angle(body.lastRotation, r);
					body.angularVelocity = new Vector3(0, turned / Time.deltaTime, 0);
				}
				body.measured = true;
				body.lastPosition = p;
				body.lastRotation = r;
			}
		}
	}

	public class AudioClip : Object
	{
		public float length;

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float time;
		[NonSerialized] bool playing;

		public bool isPlaying { get { return playing; } }
		public void Play() { playing = clip != null; }
		public void Pause() { playing = false; }

		internal static void Step()
		{
			foreach (AudioSource s in EngineLoop.objects.ToArray().SelectMany(g => g.components).OfType<AudioSource>().Where(a => a.playing && !a.destroyed))
			{
				s.time += Time.deltaTime;
				if (s.time >= s.clip.length)
				{
					s.playing = false;
					s.time = 0f;
				}
			}
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}
}
