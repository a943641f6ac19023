/*
 * Implements ISpecialTileData as a special tile in which every property returns a fixed neutral
 * value: zero, an empty string, false, or the NullCurrencyReward instance.
 */
namespace Belsavel.Game.Bingo
{
    public class NullSpecialTileData : ISpecialTileData
    {
        private static NullSpecialTileData _instance;

        public NullSpecialTileData()
        {
        }

        /// <summary>
        /// Builds the shared object on the first read and returns that same object afterwards,
        /// although the public constructor still allows separate instances.
        /// </summary>
        public static NullSpecialTileData Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new NullSpecialTileData();
                }
                return _instance;
            }
        }

        public int SpecialTileId
        {
            get { return 0; }
        }

        public string TilePrefabName
        {
            get { return string.Empty; }
        }

        public string AddPrefabName
        {
            get { return string.Empty; }
        }

        public string ClaimPrefabName
        {
            get { return string.Empty; }
        }

        public int EffectAmount
        {
            get { return 0; }
        }

        public bool HidesNumber
        {
            get { return false; }
        }

        /// <summary>
        /// Hands back the currency side's null reward object rather than a null reference.
        /// </summary>
        public Belsavel.Currency.ICurrencyReward CurrencyReward
        {
            get { return Belsavel.Currency.NullCurrencyReward.Instance; }
        }
    }
}
