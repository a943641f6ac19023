/*
 * Keeps one current set of per-game bingo counters in a static instance. The static constructor
 * creates the first instance and subscribes to BingoRoomController.GameCreated, and each new game
 * replaces the instance so all counters start again at zero.
 */
namespace Belsavel.Game.Bingo
{
    public class BingoGameStats
    {
        private static BingoGameStats _currentInstance;

        #region Properties

        public static BingoGameStats CurrentInstance { get { return _currentInstance; } }
        public int RoomId { get; set; }
        public int CardCount { get; set; }
        public int ExtraBallsUpsellShowCount { get; set; }
        public int InstantBoostPurchaseCount { get; set; }
        public int NumberOfAutoDaubedCards { get; set; }
        public long StartTime { get; set; }
        public int ChestCount { get; set; }

        #endregion

        static BingoGameStats ()
        {
            _currentInstance = new BingoGameStats();

            BingoRoomController.GameCreated += HandleGameCreated;
        }

        /// <summary>
        /// Code that kept a reference to the previous instance still sees that instance's old
        /// values.
        /// </summary>
        private static void HandleGameCreated()
        {
            _currentInstance = new BingoGameStats ();
        }
    }
}
