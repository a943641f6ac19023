/*
 * Plain data holder grouping one room's post-game reward settings as public mutable fields, with
 * no methods, defaults or validation.
 */
using Belsavel.Core;
using Belsavel.Game.Tournament;
using UnityEngine;

namespace Belsavel.Game.Bingo
{
    public class PostGameRewardRoomDataConfig
    {
        public int RoomId;
        public string VoicePrefix;
        public string CharacterImageName;
        public string CollectionCardImageName;
        public bool HasEnergyBet;
        public bool IsMegaBingo;
        public bool IsTournament;
        public TournamentId TournamentId;
    }
}
