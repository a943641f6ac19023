
/*
 * Supplies a placeholder power-up for when a real one cannot be produced. Its identifiers and
 * weight read zero, its image fields are null, and its name and description carry a fixed error
 * message. Every charge level resolves to the shared placeholder behaviour, so callers get an
 * object rather than null.
 */
namespace Belsavel.Game.PowerUps
{
    public class NullPowerUp : IPowerUp {
        private static NullPowerUp _instance;
        public static NullPowerUp Instance {
            get {
                // The instance is created on first access and the same object is returned
                // afterward.
                if (_instance == null) {
                    _instance = new NullPowerUp();
                }
                return _instance;
            }
        }

        #region IPowerUp implementation
        public int ItemId {
            get {
                return 0;
            }
        }
         
        public int PowerUpId {
            get {
                return 0;
            }
        }

        public string Name {
            get {
                return "Invalid PowerUp";
            }
        }

        public string Description {
            get {
                return "There was a problem retrieving the given boost. Please contact customer support if the problem persists.";
            }
        }

        public string Thumbnail {
            get {
                return null;
            }
        }

        public string StoreThumbnail {
            get {
                return null;
            }
        }

        public int PurchaseWeight {
            get {
                return 0;
            }
        }

        /// <summary>
        /// chargeLevel is ignored, so any value, including negative or out-of-range levels, returns
        /// the same placeholder behaviour.
        /// </summary>
        public IPowerUpBehaviour GetBehaviourAtChargeLevel(int chargeLevel) {
            return NullPowerUpBehaviour.Instance;
        }
        #endregion
    }
}
