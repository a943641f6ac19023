/*
 * Adds an inspector button that builds a sample two-bingo result and a plain room config, then
 * presents the post-game reward dialog with no-op continue and show-end callbacks.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Game.Bingo;
using Belsavel.Game.Collectibles;
using Belsavel.Game.MysteryChest;
using Belsavel.Game.Tournament;
using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
    [CustomInspector]
    public class TestPostGame : MonoBehaviour
    {
        [MakeInspectorButton]
        public void ShowTestPostGameView()
        {
            // Sample result for trying out the dialog from the inspector.
            var result = new BingoGameResult();
            result.numberOfBingos = 2;
            result.numberOfDaubs = 41;
            result.bingoWinCalledNumbers.Add(3);

            var config = new PostGameRewardRoomDataConfig();
            config.VoicePrefix = "female";
            config.CharacterImageName = string.Empty;
            config.CollectionCardImageName = string.Empty;
            config.HasEnergyBet = false;

            // With no tournament flag and no energy bet set, the tournament and special header
            // texts come back empty, and two bingos with no opened chest make the reward labels
            // read zero.
            var viewController = new PostGameRewardViewController(result, config, () => {}, () => {});
            PostGameRewardViewController.Present(viewController, ViewPresentation.Immediate);
        }
    }
}
