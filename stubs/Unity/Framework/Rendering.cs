// Stand-in for the Unity engine's rendering types that the framework calls (renderers, meshes,
// materials, shaders, textures, sprites). Nothing is drawn: they only hold what is set on them.
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Renderer : Component
	{
		Material[] _materials = new Material[0];

		public bool enabled { get; set; } = true;
		public string sortingLayerName { get; set; } = "Default";
		public int sortingOrder { get; set; }
		public Bounds bounds { get; set; }

		public Material sharedMaterial
		{
			get { return _materials.Length > 0 ? _materials[0] : null; }
			set { _materials = new[] { value }; }
		}

		public Material[] sharedMaterials
		{
			get { return _materials; }
			set { _materials = value ?? new Material[0]; }
		}

		/// <summary>As in the engine, the first read gives the renderer its own copy of the material.</summary>
		public Material material
		{
			get
			{
				if (_materials.Length > 0 && _materials[0] != null && !_materials[0].instanced)
				{
					_materials[0] = new Material(_materials[0]);
					_materials[0].instanced = true;
				}
				return sharedMaterial;
			}
			set { sharedMaterial = value; }
		}

		public Material[] materials
		{
			get { return _materials; }
			set { _materials = value ?? new Material[0]; }
		}
	}

	public partial class MeshRenderer : Renderer
	{
	}

	public partial class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
	}

	public partial class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public partial class TrailRenderer : Renderer
	{
	}

	public partial class ParticleSystemRenderer : Renderer
	{
	}

	public sealed partial class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; }

		public Mesh mesh
		{
			get { return sharedMesh; }
			set { sharedMesh = value; }
		}
	}

	public sealed partial class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Color[] colors { get; set; } = new Color[0];
	}

	public partial class Material : Object
	{
		readonly Dictionary<string, object> _properties = new Dictionary<string, object>();
		internal bool instanced;

		public Material(Shader shader)
		{
			this.shader = shader;
			name = shader != null ? shader.name : "";
		}

		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			foreach (KeyValuePair<string, object> p in source._properties)
				_properties[p.Key] = p.Value;
		}

		public Shader shader { get; set; }

		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public Texture mainTexture
		{
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public bool HasProperty(string property)
		{
			return _properties.ContainsKey(property);
		}

		public void SetFloat(string property, float value) { _properties[property] = value; }
		public void SetColor(string property, Color value) { _properties[property] = value; }
		public void SetTexture(string property, Texture value) { _properties[property] = value; }

		public float GetFloat(string property)
		{
			object v;
			return _properties.TryGetValue(property, out v) && v is float ? (float)v : 0f;
		}

		public Color GetColor(string property)
		{
			object v;
			return _properties.TryGetValue(property, out v) && v is Color ? (Color)v : Color.white;
		}

		public Texture GetTexture(string property)
		{
			object v;
			return _properties.TryGetValue(property, out v) ? v as Texture : null;
		}
	}

	public sealed partial class Shader : Object
	{
		/// <summary>Every shader name is known: a shader is made for it on first use.</summary>
		public static Shader Find(string name)
		{
			return new Shader { name = name };
		}
	}

	public partial class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public sealed partial class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public sealed partial class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Vector2 pivot { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture, rect = rect, pivot = pivot, name = texture != null ? texture.name : "" };
		}

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			return Create(texture, rect, pivot);
		}
	}

	public enum SpriteAlignment
	{
		Center,
		TopLeft,
		TopCenter,
		TopRight,
		LeftCenter,
		RightCenter,
		BottomLeft,
		BottomCenter,
		BottomRight,
		Custom
	}

	public sealed partial class AudioClip : Object
	{
		public float length { get; set; }
	}

	public sealed partial class ParticleSystem : Component
	{
		public float duration { get; set; } = 1f;
		public float startDelay { get; set; }
		public float startLifetime { get; set; } = 1f;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public partial struct Bounds
	{
		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public Vector3 center { get; set; }
		public Vector3 size { get; set; }

		public Vector3 extents
		{
			get { return size * 0.5f; }
		}

		public Vector3 min
		{
			get { return center - extents; }
		}

		public Vector3 max
		{
			get { return center + extents; }
		}
	}
}
