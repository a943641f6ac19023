/*
 * Will and did callbacks for entering, reentering and leaving a game mode, with a subscription
 * flag, and a handler that takes a GameObject.
 */
using UnityEngine;

namespace Belsavel.GameModes
{
	public interface IGameModeListener
	{
        void WillEnterGameMode();
        void DidEnterGameMode();

        void WillReenterGameMode();
        void DidReenterGameMode();

        void WillLeaveGameMode();
        void DidLeaveGameMode();

        bool IsSubscribed { get; set; }
	}

	public interface IGameModeHandler
	{
		void AddHandler(GameObject obj);
	}
}
