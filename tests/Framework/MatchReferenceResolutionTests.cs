using System.Linq;
using Belsavel.Core;
using Belsavel.Host;
using Belsavel.Tests.Start;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Framework
{
	public class MatchReferenceResolutionTests
	{
		/// <summary>
		/// From the start, the debug menu's Match Resolution page: its toggle scales the screen
		/// (1080x1920) down to the seed's portrait reference resolution, and off again gives the
		/// screen back as it started; a canvas hidden before stays hidden.
		/// </summary>
		[Fact]
		public void TheDebugMenusToggleScalesTheScreenDownToTheSeedsReferenceAndBack()
		{
			using (var app = new StartedApp("WorldMap"))
			{
				app.Key("G", 1);
				InGameDebugMenuItemToggle page = Object.FindObjectsOfType<InGameDebugMenuItemToggle>().Single(t => t.Item.Name == "Match Resolution");
				app.Press(UserInput.ShownPath(page.transform), 1);
				Canvas hidden = new GameObject("hidden").AddComponent<Canvas>();
				hidden.enabled = false;

				app.Press("DebugMatchReferenceResolution/MatchReferenceResolutionToggle", 3);
				Assert.Equal(new[] { 720, 1280 }, new[] { Screen.width, Screen.height });

				app.Press("DebugMatchReferenceResolution/MatchReferenceResolutionToggle", 3);
				Assert.Equal(new[] { 1080, 1920 }, new[] { Screen.width, Screen.height });
				Assert.False(hidden.enabled);
			}
		}
	}
}
