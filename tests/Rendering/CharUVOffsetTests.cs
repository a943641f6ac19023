using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Rendering
{
	public class CharUVOffsetTests
	{
		/// <summary>
		/// Each slot moves only its own material to the offset picked; a second slot the
		/// character lacks changes nothing.
		/// </summary>
		[Fact]
		public void EachMaterialSlotTakesThePickedOffsetAndAMissingSlotChangesNothing()
		{
			Engine.Reset();
			var face = new Material(Shader.Find("Unlit/Texture"));
			var body = new Material(Shader.Find("Unlit/Texture"));
			CharUVOffset character = new GameObject("character").AddComponent<CharUVOffset>();
			character.materials = new List<Material> { face, body };
			character.offsets = new List<Vector2> { Vector2.zero, new Vector2(0.5f, 0f), new Vector2(0f, 0.25f) };

			character.OffsetUVFirstMtl(1);
			character.OffsetUVSecondMtl(2);

			Assert.Equal(new Vector2(0.5f, 0f), face.mainTextureOffset);
			Assert.Equal(new Vector2(0f, 0.25f), body.mainTextureOffset);

			character.materials = new List<Material> { face };
			character.OffsetUVSecondMtl(1);
			Assert.Equal(new Vector2(0f, 0.25f), body.mainTextureOffset);
		}
	}
}
