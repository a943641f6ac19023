/*
 * Matchers that test whether an event or other IMatchable meets one quest criterion. Each matcher
 * stores a single value and implements the same matchable interface it tests for, so quest tasks
 * can also cast it back to read that value in UpdateProgress. Every parameterless Matches returns
 * false. The one-argument overload casts the target to the matcher's interface, returns false when
 * the cast fails, and only then compares. Ball index and rank match at or below the stored value,
 * power-ups match on ID with a level wildcard, and room, special tile and win pattern match on
 * equality.
 */
using Belsavel.Core;

namespace Belsavel.Game.Quests
{
    public class BingoBallCalledMatcher : IBingoBallCalledMatchable, IRequirementMatcher
    {
        public BingoBallCalledMatcher(int index)
        {
            BallIndex = index;
        }

        public int BallIndex { get; private set; }

        /// <summary>
        /// Without a target there is nothing to compare, so this overload always answers false.
        /// </summary>
        public bool Matches()
        {
            return false;
        }

        /// <summary>
        /// A target that does not implement IBingoBallCalledMatchable never matches. Otherwise a ball
        /// index at or before this one matches.
        /// </summary>
        public bool Matches(IMatchable matchable)
        {
            IBingoBallCalledMatchable matchableBingo = matchable as IBingoBallCalledMatchable;
            if(matchableBingo == null)
            {
                return false;
            }

            // A stored index of 20 matches targets at 15 or 20 but not at 21.
            return matchableBingo.BallIndex <= BallIndex;
        }
    }
    
    public class PowerUpMatcher : IPowerUpMatchable, IRequirementMatcher
    {
        /// <summary>
        /// Level defaults to 0, which Matches treats as any level.
        /// </summary>
        public PowerUpMatcher(int powerUpType, int level = 0)
        {
            PowerUpId = powerUpType;
            Level = level;
        }

        public int PowerUpId { get; private set; }

        public int Level { get; private set; }

        public bool Matches()
        {
            return false;
        }

        public bool Matches(IMatchable matchable)
        {
            IPowerUpMatchable matchablePowerUp = matchable as IPowerUpMatchable;
            if(matchablePowerUp == null)
            {
                return false;
            }

            // A 0 on either side matches any level: matcher level 2 accepts target levels 0 and 2
            // but not 3.
            bool levelMatches = Level == 0 || matchablePowerUp.Level == 0 || Level == matchablePowerUp.Level;
            // The ID must match exactly, whatever the level.
            return matchablePowerUp.PowerUpId == PowerUpId && levelMatches;
        }
    }
    
    public class RankMatcher : IRankMatchable, IRequirementMatcher
    {
        public RankMatcher(int rank)
        {
            Rank = rank;
        }

        public int Rank { get; private set; }

        public bool Matches()
        {
            return false;
        }

        /// <summary>
        /// A rank at or better than this one matches. Targets of any other kind never match.
        /// </summary>
        public bool Matches(IMatchable matchable)
        {
            IRankMatchable matchableRank = matchable as IRankMatchable;
            if(matchableRank == null)
            {
                return false;
            }

            // A stored rank of 3 matches targets of rank 1, 2 or 3.
            return matchableRank.Rank <= Rank;
        }
    }

    public class RoomMatcher : IRoomIdMatchable, IRequirementMatcher
    {
        public RoomMatcher(int roomId)
        {
            RoomId = roomId;
        }

        public int RoomId { get; private set; }

        public bool Matches()
        {
            return false;
        }

        public bool Matches(IMatchable matchable)
        {
            IRoomIdMatchable matchableRoom = matchable as IRoomIdMatchable;
            if (matchableRoom == null)
            {
                return false;
            }

            return RoomId == matchableRoom.RoomId;
        }
    }
    
    public class SpecialTileMatcher : ISpecialTileMatchable, IRequirementMatcher
    {
        public SpecialTileMatcher(int tileId)
        {
            SpecialTileId = tileId;
        }

        public int SpecialTileId { get; private set; }

        public bool Matches()
        {
            return false;
        }

        public bool Matches(IMatchable target)
        {
            ISpecialTileMatchable bonusTileTarget = target as ISpecialTileMatchable;
            // Null check and comparison in one expression; a target of another type gives false.
            return bonusTileTarget != null && bonusTileTarget.SpecialTileId == SpecialTileId;
        }
    }

    public class WinPatternIdMatcher : IWinPatternIdMatchable, IRequirementMatcher
    {
        /// <summary>
        /// The tileId argument is stored as WinPatternId.
        /// </summary>
        public WinPatternIdMatcher(int tileId)
        {
            WinPatternId = tileId;
        }

        public int WinPatternId { get; private set; }

        public bool Matches()
        {
            return false;
        }

        public bool Matches(IMatchable target)
        {
            IWinPatternIdMatchable winPatternTarget = target as IWinPatternIdMatchable;
            return winPatternTarget != null && winPatternTarget.WinPatternId == WinPatternId;
        }
    }
}
