/*
 * Starts the sandbox scene in a fixed order at 60 frames per second. It registers the shared
 * hooks, initialises the logger, quest, push-notification, social sign-on and lifecycle
 * singletons, and then starts the child StormAPI. After that it loads the game context models and
 * tries to restore them from cache. Only when the cache load succeeds does it replay the cached
 * change events. Each missing child component, or a failed cache load, stops the remaining steps.
 */
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Quests;
using Belsavel.S8Log;
using UnityEngine;

namespace Belsavel.Game {
	public class SandboxInit : MonoBehaviour {
		private void Start() {
			Application.targetFrameRate = 60;

			// Do other hook registration here
			SharedHooks.RegisterHooks();

			// Do code management setup here
			Singleton<S8Logger>.Instance.Initialize();
			Singleton<QuestManager>.Instance.Initialize();
			Singleton<PushNotificationManager>.Instance.Initialize();
			Belsavel.Core.SocialSignOn.SocialSignOnManager.Instance.Initialize();
			Belsavel.Core.ApplicationLifecycleUtils.Initialize();

			StormAPI stormAPI = gameObject.GetComponentInChildren<StormAPI>();
			if (stormAPI == null) {
				return;
			}

			stormAPI.Init();

			GameContextController contextController = gameObject.GetComponentInChildren<GameContextController>();
			if (contextController == null) {
				return;
			}

			// Models are registered with the controller before Init and before the cache load,
			// which then fills them.
			GameContextModelLoaderFactory.GetGameContextModelLoader().LoadModels(contextController);
			contextController.Init();
			bool hasLoaded = contextController.TryLoadFromCache(false);
			if (!hasLoaded) {
				return;
			}

			ChangeEventController changeEventController = gameObject.GetComponentInChildren<ChangeEventController>();
			if (changeEventController == null) {
				return;
			}
			changeEventController.RestoreCachedChangeEvents();
		}
	}
}
