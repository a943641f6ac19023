using System;

namespace Belsavel.Game.Bingo
{
    //Handles cool down amount for PowerUps (separate from Power Up meter...)
    //no internal timer
    public interface IPowerUpCooldown : IDisposable
    {
        bool IsOnCooldown { get; }
        float CooldownTimeRemaining { get; }
        float CooldownPercentageRemaining { get; }
        /// <summary>
        /// A settable Action rather than an event, so each assignment replaces the previous one.
        /// </summary>
        Action PowerUpCooldownComplete { get; set; }

        void HandlePowerUpUsed();
        void SetCooldown(float cooldown);
        void Reset();
    }
}
