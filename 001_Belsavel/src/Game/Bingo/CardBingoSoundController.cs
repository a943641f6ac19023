/*
 * Plays a voice sound effect each time a card is bingoed. The constructor subscribes to the
 * delegate's PlayerBingoedCard event, and Dispose removes that subscription. The handler reads the
 * simulated players' bingo count and passes it to PlayCardBingoedSound. That method builds two
 * numbered keys, maps each to a file under the voice prefix, and plays the first one that is not
 * null or empty. If neither maps, it falls back to the generic valid-bingo clip.
 */
using System;
using Belsavel.Audio;
using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
    public class CardBingoSoundController : IDisposable
    {
        /// <summary>
        /// The keys that follow are format strings: {0} is replaced by a count, so one key pattern
        /// covers a numbered family of clips.
        /// </summary>
        private const string kValidBingoSFXKey = "callValidBingo";
        private const string kCalledBingoRankSFXKey = "calledBingoRank{0}";
        private const string kTotalBingosCalledSFXKey = "totalBingosCalled{0}";
        IPlayerBingoedDelegate _playerBingoedDelegate;
        IPlayerBingoedDataSource _playerBingoDataSource;
        ISimulatedPlayers _simulatedPlayers;
        string _voicePrefix;

        public CardBingoSoundController(IPlayerBingoedDelegate playerBingoedDelegate, IPlayerBingoedDataSource playerBingoedDataSource, ISimulatedPlayers simulatedPlayers, string voicePrefix)
        {
            _playerBingoedDelegate = playerBingoedDelegate;
            _playerBingoDataSource = playerBingoedDataSource;
            _simulatedPlayers = simulatedPlayers;
            _voicePrefix = voicePrefix;

            // This subscription lives until Dispose runs; until then the delegate keeps this
            // controller reachable and every bingo keeps playing a sound.
            _playerBingoedDelegate.PlayerBingoedCard += HandleBingoedCard;
        }

        private void HandleBingoedCard(int cardIndex)
        {
            // The count comes from the simulated players, not from the bingoed card itself.
            PlayCardBingoedSound(_simulatedPlayers.NumberOfBingosCalled);
        }

        private void PlayCardBingoedSound(int totalBingosCalled)
        {
            // For example, with NumberOfBingosCalled 3 and GetBingoedCardCount 2, the keys built
            // are "calledBingoRank3" and "totalBingosCalled2".
            int bingoPlayerCount = _playerBingoDataSource.GetBingoedCardCount();
            string bingoRankSFX = GameContextModel<SoundDefinitionListMessage, SoundDefinitionList>.Instance.MapKeyToFile(string.Format(kCalledBingoRankSFXKey, totalBingosCalled.ToString()), _voicePrefix);
            string bingoHelperSFX = GameContextModel<SoundDefinitionListMessage, SoundDefinitionList>.Instance.MapKeyToFile(string.Format(kTotalBingosCalledSFXKey, bingoPlayerCount.ToString()), _voicePrefix);
            
            // Priority order: the rank clip first, then the bingo-count clip, then the generic
            // clip.
            if (!String.IsNullOrEmpty(bingoRankSFX))
            {
                Singleton<AudioController>.Instance.PlaySFX(bingoRankSFX, 1f, 0);
            }
            else if (!String.IsNullOrEmpty(bingoHelperSFX))
            {
                Singleton<AudioController>.Instance.PlaySFX(bingoHelperSFX, 1f, 0);
            }
            else
            {
                // The fallback is played without an emptiness check, whatever the mapping returns.
                Singleton<AudioController>.Instance.PlaySFX(GameContextModel<SoundDefinitionListMessage, SoundDefinitionList>.Instance.MapKeyToFile(kValidBingoSFXKey, _voicePrefix), 1f, 0);
            }
        }

        public void Dispose()
        {
            // Removing the same method group undoes the constructor's subscription.
            _playerBingoedDelegate.PlayerBingoedCard -= HandleBingoedCard;
        }
    }
}
