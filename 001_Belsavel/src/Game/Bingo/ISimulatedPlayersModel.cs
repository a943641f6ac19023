/*
 * Contract for a model that raises SimulatedPlayerBingoed as simulated players reach bingo, driven
 * by time updates.
 */
using System;

namespace Belsavel.Game.Bingo
{
    using Core;

    public interface ISimulatedPlayersModel : IDisposable {

        event Action SimulatedPlayerBingoed;

        void StartSimulatingPlayers (float timeStarted, bool startCoroutine = true);
        void StartUpdateCoroutine();
        void StopSimulatingPlayers ();
        void UpdateTime(float time);

    }
}
