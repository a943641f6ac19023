/*
 * Provides the behaviour that the placeholder power-up returns at every charge level. Every
 * numeric field reads zero and the name is empty, so code reading it gets neutral values. One
 * instance is built on first access and then shared.
 */
using System;

namespace Belsavel.Game.PowerUps
{
    public class NullPowerUpBehaviour : IPowerUpBehaviour
    {
        private static NullPowerUpBehaviour _instance;
        public static NullPowerUpBehaviour Instance {
            get {
                if (_instance == null) {
                    _instance = new NullPowerUpBehaviour();
                }
                return _instance;
            }
        }

        #region IPowerUpBehaviour implementation

        public int Amount {
            get {
                return 0;
            }
        }

        public int CardCount {
            get {
                return 0;
            }
        }

        public float CardMultiplier {
            get {
                return 0;
            }
        }

        /// <summary>
        /// The name is String.Empty rather than null.
        /// </summary>
        public string BehaviourName {
            get {
                return String.Empty;
            }
        }

        public int SpecialTileId {
            get {
                return 0;
            }
        }
        #endregion
    }
}
