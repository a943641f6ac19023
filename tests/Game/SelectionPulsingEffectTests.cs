using Belsavel.Game;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class SelectionPulsingEffectTests
	{
		[Fact]
		public void ASelectedObjectPulsesItsRenderersBrightAndFadesBackOnceDeselected()
		{
			Engine.Reset();
			try
			{
				var tile = new GameObject("Tile");
				Renderer renderer = tile.AddComponent<MeshRenderer>();
				renderer.sharedMaterial = Resources.Load<Material>("gamecard_background");
				var pulse = tile.AddComponent<SelectionPulsingEffect>();
				Engine.Run(1);

				// As the selection manager tells its subscribers; a quarter of the pulse later it shows its end colour.
				pulse.OnManagedSelection();
				Engine.Run(1, 0.125f);
				Assert.Equal(1.5f, renderer.material.color.r, 3);

				pulse.OnManagedDeselection();
				Engine.Run(2, 0.1f);
				Assert.Equal(1f, renderer.material.color.r, 3);
			}
			finally
			{
				Engine.Reset();
			}
		}
	}
}
