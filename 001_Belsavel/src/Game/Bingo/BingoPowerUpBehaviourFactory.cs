/*
 * Maps a behaviour's name string to the bingo behaviour class that runs it, then configures the
 * result with that same behaviour data.
 */
using Belsavel.Core;
using Belsavel.Game.PowerUps;

namespace Belsavel.Game.Bingo
{
    public class BingoPowerUpBehaviourFactory
    {
        public static IBingoPowerUpBehaviour MakeBingoPowerUpBehaviour(IPowerUpBehaviour behaviour)
        {
            IBingoPowerUpBehaviour result = NullBingoPowerUpBehaviour.Instance;
            string typeString = behaviour.BehaviourName;
            
            switch (typeString)
            {
                case "CrystalBall":
                {
                    result = new BingoPowerUpBehaviourCrystalBall();
                    break;
                }
                case "FreeDaub":
                {
                    result = new BingoPowerUpBehaviourFreeDaub();
                    break;
                }
                // These five names all place special tiles; the tile kind comes from the
                // configured SpecialTileId, not from the name.
                case "Bomb":
                case "Cash":
                case "Gems":
                case "Chest":
                case "InstantBingo":
                {
                    result = new BingoUnityPowerUpBehaviourSpecialTile();
                    break;
                }
                // Unknown names, including ones that differ only in case, get a fresh null
                // behaviour, which is still configured below, so the result is never null.
                default:
                    result = new NullBingoPowerUpBehaviour();
                    break;
            }
            
            result.Configure(behaviour);
            return result;
        }
    }
}
