// Stand-in for the Unity engine's rendering objects: renderers, materials, shaders, meshes, textures
// and sprites. Nothing is drawn; they hold their values.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Renderer : Component
	{
		Material[] _materials = new Material[0];

		public bool enabled { get; set; } = true;
		/// <summary>
		/// Here true whenever enabled and active; Unity's isVisible means some camera sees the
		/// renderer.
		/// </summary>
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public Bounds bounds { get; set; }

		public Material material
		{
			get
			{
				if (_materials.Length == 0)
					return null;
				if (!_instanced)
				{
					_instanced = true;
					for (int i = 0; i < _materials.Length; i++)
						if (_materials[i] != null)
							_materials[i] = new Material(_materials[i]);
				}
				return _materials[0];
			}
			set { _materials = new[] { value }; _instanced = true; }
		}

		bool _instanced;

		public Material sharedMaterial
		{
			get { return _materials.Length > 0 ? _materials[0] : null; }
			set { _materials = new[] { value }; _instanced = false; }
		}

		public Material[] materials
		{
			// A plain copy of the array; Unity's materials getter also instantiates each material.
			get { return (Material[])_materials.Clone(); }
			set { _materials = (Material[])value.Clone(); }
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])_materials.Clone(); }
			set { _materials = (Material[])value.Clone(); }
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
		public float time { get; set; } = 5f;

		public void Clear()
		{
		}
	}

	public partial class Material : Object
	{
		readonly Dictionary<string, object> _values = new Dictionary<string, object>();

		public Material(Shader shader)
		{
			this.shader = shader;
			name = shader != null ? shader.name : "";
		}

		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			foreach (KeyValuePair<string, object> pair in source._values)
				_values[pair.Key] = pair.Value;
		}

		internal override Object CopyAsset()
		{
			return new Material(this) { name = name };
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

		public Vector2 mainTextureOffset
		{
			get { return GetTextureOffset("_MainTex"); }
			set { SetTextureOffset("_MainTex", value); }
		}

		T Get<T>(string property, T fallback)
		{
			object v;
			return _values.TryGetValue(property, out v) && v is T ? (T)v : fallback;
		}

		public Color GetColor(string propertyName) { return Get(propertyName, Color.white); }
		public void SetColor(string propertyName, Color value) { _values[propertyName] = value; }
		public void SetFloat(string propertyName, float value) { _values[propertyName] = value; }
		public int GetInt(string propertyName) { return Get(propertyName, 0); }
		public void SetInt(string propertyName, int value) { _values[propertyName] = value; }
		public Texture GetTexture(string propertyName) { return Get<Texture>(propertyName, null); }
		public void SetTexture(string propertyName, Texture value) { _values[propertyName] = value; }
		public Vector2 GetTextureOffset(string propertyName) { return Get(propertyName + "_ST.offset", Vector2.zero); }
		public void SetTextureOffset(string propertyName, Vector2 value) { _values[propertyName + "_ST.offset"] = value; }
	}

	public sealed partial class Shader : Object
	{
		static readonly Dictionary<string, Shader> _shaders = new Dictionary<string, Shader>();

		public static Shader Find(string name)
		{
			Shader shader;
			// Any name yields a shader, cached per name; Unity returns null for a shader it cannot
			// find.
			if (!_shaders.TryGetValue(name, out shader))
				_shaders[name] = shader = new Shader { name = name };
			return shader;
		}
	}

	public sealed partial class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Color[] colors { get; set; } = new Color[0];
		public Bounds bounds { get; set; }

		public int vertexCount
		{
			get { return vertices.Length; }
		}
	}

	public sealed partial class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; }

		public Mesh mesh
		{
			// Returns the shared mesh; Unity copies it on first read so edits spare the asset.
			get { return sharedMesh; }
			set { sharedMesh = value; }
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

		public void Apply()
		{
		}
	}

	public partial class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Allocates nothing and always reports success; depth and format are ignored.
		/// </summary>
		public bool Create()
		{
			return true;
		}

		public void Release()
		{
		}
	}

	public enum RenderTextureFormat
	{
		ARGB32 = 0,
		Depth = 1,
		Default = 7
	}

	public sealed partial class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Vector2 pivot { get; private set; }

		public Bounds bounds
		{
			// Centered at zero at 100 pixels per unit; Unity uses the sprite's pixelsPerUnit and
			// shifts the center by its pivot.
			get { return new Bounds(Vector3.zero, new Vector3(rect.width / 100f, rect.height / 100f, 0f)); }
		}

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture, rect = rect, pivot = pivot, name = texture != null ? texture.name : "" };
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
}
