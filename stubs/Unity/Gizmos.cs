// Stand-in for UnityEngine.Gizmos and LayerMask (the Unity engine). Gizmos draw nothing here.
namespace UnityEngine
{
	public static partial class Gizmos
	{
		public static Color color { get; set; } = Color.white;

		public static void DrawLine(Vector3 from, Vector3 to)
		{
		}

		public static void DrawWireSphere(Vector3 center, float radius)
		{
		}
	}

	public partial struct LayerMask
	{
		static readonly string[] _names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

		public int value { get; set; }

		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }

		/// <summary>The engine's built-in layers (the project's own layers have no names here): -1 for others.</summary>
		public static int NameToLayer(string layerName)
		{
			return System.Array.IndexOf(_names, layerName);
		}
	}
}
