// Stands in for the Unity engine (UnityEngine.dll): renderers and materials, textures, lights,
// cameras and box colliders with raycasts. Nothing is drawn: a camera's picture is blank.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		/// <summary>A blank material; the stand-in takes its name where Unity takes shader source.</summary>
		public Material(string name) { this.name = name; }

		public Material(Material source)
		{
			name = source.name;
			colors = new Dictionary<string, Color>(source.colors);
			floats = new Dictionary<string, float>(source.floats);
			textures = new Dictionary<string, Texture>(source.textures);
		}

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

		public void SetColor(string property, Color value) { colors[property] = value; }
		public Color GetColor(string property) { Color c; return colors.TryGetValue(property, out c) ? c : Color.white; }
		public void SetFloat(string property, float value) { floats[property] = value; }
		public float GetFloat(string property) { float f; return floats.TryGetValue(property, out f) ? f : 0f; }
		public void SetTexture(string property, Texture value) { textures[property] = value; }
		public Texture GetTexture(string property) { Texture t; return textures.TryGetValue(property, out t) ? t : null; }
	}

	/// <summary>Draws nothing. material is this renderer's own copy, made on first use; sharedMaterial is the shared one.</summary>
	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] aShared = new Material[1];
		bool[] aOwned = new bool[1];

		public Material sharedMaterial
		{
			get { return aShared[0]; }
			set { aShared[0] = value; aOwned[0] = false; }
		}

		public Material material
		{
			get { return Own(0); }
			set { sharedMaterial = value; }
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])aShared.Clone(); }
			set { aShared = (Material[])value.Clone(); aOwned = new bool[value.Length]; }
		}

		public Material[] materials
		{
			get
			{
				Material[] own = new Material[aShared.Length];
				for (int i = 0; i < own.Length; i++) own[i] = Own(i);
				return own;
			}
			set { sharedMaterials = value; }
		}

		Material Own(int i)
		{
			if (!aOwned[i] && aShared[i] != null)
			{
				aShared[i] = new Material(aShared[i]);
				aOwned[i] = true;
			}
			return aShared[i];
		}

		internal override Component CopyFor(GameObject owner)
		{
			Renderer r = (Renderer)base.CopyFor(owner);
			r.aShared = (Material[])aShared.Clone();
			r.aOwned = new bool[aShared.Length];
			return r;
		}
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

	public class Texture2D : Texture
	{
		readonly int iChannels;
		byte[] aPixels;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true) { }

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			iChannels = format == TextureFormat.RGB24 ? 3 : 4;
		}

		/// <summary>Copies from RenderTexture.active, whose pixels the stand-in never draws: they stay blank.</summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			if (aPixels == null) aPixels = new byte[width * height * iChannels];
		}

		/// <summary>A real PNG of this texture's pixels (8 bits a channel, no interlace).</summary>
		public byte[] EncodeToPNG()
		{
			if (aPixels == null) aPixels = new byte[width * height * iChannels];
			int stride = width * iChannels;
			MemoryStream raw = new MemoryStream();
			using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Fastest, true))
				for (int y = 0; y < height; y++)
				{
					z.WriteByte(0);
					z.Write(aPixels, y * stride, stride);
				}
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] header = new byte[13];
			BigEndian(header, 0, width);
			BigEndian(header, 4, height);
			header[8] = 8;
			header[9] = (byte)(iChannels == 3 ? 2 : 6);
			Chunk(png, "IHDR", header);
			Chunk(png, "IDAT", raw.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		/// <summary>The size from a PNG's header; other data gives Unity's 8x8 placeholder.</summary>
		internal static Texture2D FromFile(string name, byte[] data)
		{
			bool png = data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G';
			Texture2D t = png ? new Texture2D(ReadBigEndian(data, 16), ReadBigEndian(data, 20)) : new Texture2D(8, 8);
			t.name = name;
			return t;
		}

		static int ReadBigEndian(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }

		static void BigEndian(byte[] b, int at, int value)
		{
			b[at] = (byte)(value >> 24); b[at + 1] = (byte)(value >> 16); b[at + 2] = (byte)(value >> 8); b[at + 3] = (byte)value;
		}

		static void Chunk(Stream png, string type, byte[] data)
		{
			byte[] b = new byte[12 + data.Length];
			BigEndian(b, 0, data.Length);
			for (int i = 0; i < 4; i++) b[4 + i] = (byte)type[i];
			Array.Copy(data, 0, b, 8, data.Length);
			BigEndian(b, 8 + data.Length, (int)Crc(b, 4, 4 + data.Length));
			png.Write(b, 0, b.Length);
		}

		static uint Crc(byte[] b, int from, int count)
		{
			uint c = 0xffffffff;
			for (int i = from; i < from + count; i++)
			{
				c ^= b[i];
				for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xedb88320 ^ (c >> 1) : c >> 1;
			}
			return c ^ 0xffffffff;
		}
	}

	public class RenderTexture : Texture
	{
		public static RenderTexture active;

		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public RenderTexture targetTexture;

		/// <summary>The enabled camera tagged MainCamera on an active object, else null.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
				{
					Camera c = go.camera;
					if (c != null && c.enabled && go.tag == "MainCamera" && go.activeInHierarchy)
						return c;
				}
				return null;
			}
		}

		/// <summary>Renders nothing: the stand-in draws no picture.</summary>
		public void Render() { }

		float Aspect { get { return (float)Screen.width / Screen.height; } }
		float TanHalfFov { get { return (float)Math.Tan(fieldOfView * Math.PI / 360.0); } }

		/// <summary>A ray from the camera through a screen point (pixels, origin bottom left).</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float nx = (position.x / Screen.width * 2 - 1) * TanHalfFov * Aspect;
			float ny = (position.y / Screen.height * 2 - 1) * TanHalfFov;
			Quaternion r = transform.rotation;
			return new Ray(transform.position, r * new Vector3(nx, ny, 1));
		}

		/// <summary>Where a world point shows on screen: pixels from the bottom left, and z its depth in front of the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float nx = local.x / (local.z * TanHalfFov * Aspect);
			float ny = local.y / (local.z * TanHalfFov);
			return new Vector3((nx + 1) / 2 * Screen.width, (ny + 1) / 2 * Screen.height, local.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>An axis-aligned box around the object's position (rotation and scale aside).</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		/// <summary>The distance along the ray to the box, or -1 when the ray misses it.</summary>
		internal float Intersect(Ray ray)
		{
			Vector3 c = transform.position + center;
			float near = 0, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { c.x - size.x / 2, c.y - size.y / 2, c.z - size.z / 2 };
			float[] hi = { c.x + size.x / 2, c.y + size.y / 2, c.z + size.z / 2 };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return -1;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : -1;
		}
	}

	public static class Physics
	{
		/// <summary>The nearest enabled box collider on an active object along the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			float best = float.MaxValue;
			foreach (GameObject go in Engine.objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					BoxCollider box = c as BoxCollider;
					if (box == null || !box.enabled) continue;
					float t = box.Intersect(ray);
					if (t >= 0 && t < best)
					{
						best = t;
						hitInfo.collider = box;
						hitInfo.distance = t;
						hitInfo.point = ray.origin + ray.direction * t;
					}
				}
			}
			return hitInfo.collider != null;
		}
	}
}
