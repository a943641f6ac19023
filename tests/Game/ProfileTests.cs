/*
 * Drives a fully started app by pressing objects by path. The avatar opens the profile, whose
 * Level label shows UserInfo's level, and the achievements list contains a known quest title. Edit
 * with Facebook disconnected prompts a connect dialog; confirming it logs in through a scripted
 * login result and hides the Facebook and edit buttons. Finally each Help link opens its page once
 * confirmed, with openings caught as "OpenURL " log lines.
 */
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Tests.Start;
using Belsavel.UI;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class ProfileTests
	{
		static string Text(Component view, string path)
		{
			// Reads the FontController text of the child at path under the view.
			return view.transform.Find(path).GetComponent<FontController>().text;
		}

		[Fact]
		public void TheAvatarOpensTheProfileWithItsAchievementsAndEditsFacebookLoginAndTheSettingsHelpLinksOpenTheirPages()
		{
			using (var app = new StartedApp())
			{
				app.CloseStartDialogs();
				app.Press("LobbyHUDView/Avatar");
				ProfileView profile = Object.FindObjectOfType<ProfileView>();
				Assert.Equal(UserInfo.Instance.Level.ToString(), Text(profile, "Level"));

				app.Press("ProfileDialog/AchievementsButton");
				Assert.Contains("Daub 50 times", Object.FindObjectsOfType<QuestItemView>().Select(row => Text(row, "Title")));
				app.Press("AchievementsDialog/CloseButton");
				// Closing the achievements dialog leaves no QuestView behind.
				Assert.Null(Object.FindObjectOfType<QuestView>());

				// The next login returns this scripted result; finally logs out and clears it so
				// later tests start logged out.
				FB.NextLoginResult = () => FB.MakeLoginResult("1001");
				try
				{
					// Edit asks to connect Facebook first: the dialog's button, with the prefab's label, logs in.
					app.Press("ProfileDialog/EditProfileButton");
					Assert.Equal("Connect", Object.FindObjectOfType<MessageView>().transform.Find("FirstButton/Label").GetComponent<Text>().text);
					app.Press("FacebookMessageDialog/FirstButton");
					// After logging in, both the Facebook button and the edit button are hidden.
					Assert.False(profile.transform.Find("FacebookButton").gameObject.activeSelf);
					Assert.False(profile.transform.Find("EditProfileButton").gameObject.activeSelf);
					app.Press("ProfileDialog/CloseButton");
				}
				finally
				{
					FB.LogOut();
					FB.NextLoginResult = null;
				}

				var opened = new List<string>();
				Application.LogCallback log = (line, stack, type) => { if (line.StartsWith("OpenURL ")) opened.Add(line.Substring(8)); };
				Application.logMessageReceived += log;
				app.Press("LobbyHUDView/Settings");
				app.Press("SettingsDialog/Help");
				// Each link brings up a confirmation whose first button opens the page, so
				// expected URLs follow the loop's order.
				foreach (string link in new[] { "HelpButton", "PrivacyButton", "TOSButton" })
				{
					app.Press("HelpDialog/" + link);
					app.Press("MessageDialog/FirstButton");
				}
				Application.logMessageReceived -= log;
				Assert.Equal(new[] { "https://example.com/help", "https://example.com/privacy", "https://example.com/terms" }, opened);
			}
		}
	}
}
