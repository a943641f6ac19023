/*
 * Disposable power-up behaviour configured from an IPowerUpBehaviour, exposing an amount and
 * applying its effect to a context at a level.
 */
using Belsavel.Core;
using Belsavel.Game.PowerUps;
using System;

namespace Belsavel.Game.Bingo
{
    public interface IBingoPowerUpBehaviour : IDisposable, IConfigurable<IPowerUpBehaviour>
    {
        int Amount { get; }
        void Apply(BingoPowerUpBehaviourContext context, int powerUpLevel);
    }
}
