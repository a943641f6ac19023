/*
 * Orders power-ups by ascending PowerUpId, which gives RandomPowerUpGenerator a fixed order for
 * its weighted selection.
 */
#region using directives

using System.Collections.Generic;

#endregion

namespace Belsavel.Game.PowerUps
{
    public class PowerUpIdComparer : IComparer<IPowerUp>
    {
        #region Static Variables

        private static PowerUpIdComparer _powerUpIdCompare;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates one shared instance on first access and returns it afterwards, so List.Sort
        /// callers need no new comparer.
        /// </summary>
        public static IComparer<IPowerUp> Comparer
        {
            get
            {
                if (_powerUpIdCompare == null)
                {
                    _powerUpIdCompare = new PowerUpIdComparer();
                }

                return _powerUpIdCompare;
            }
        }
        /// <summary>
        /// The result comes from CompareTo on the two ids: negative, zero or positive.
        /// </summary>
        public int Compare(IPowerUp x, IPowerUp y)
        {
            return x.PowerUpId.CompareTo(y.PowerUpId);
        }
        #endregion
    }
}
