using System;
using System.Collections;
using UnityEngine;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using AppConstants=Belsavel.Core.AppConstants;
using UnityEngine.SceneManagement;
using Belsavel.Core.SocialSignOn;
using Belsavel.Core.GameContext;
using Belsavel.PerformanceTracking;
using static Belsavel.PerformanceTracking.LoadTimeTracker;

namespace Belsavel.Core.Initialization
{
/// <summary>
/// Shared Init is the <see cref="MonoBehaviour"/> that should be placed on the Shared Init prefab. It
/// should be placed inside the Main scene and enable in the project settings. This is the
/// first mono behaviour that should begin Award. The following events should then 
/// occur:
/// 1. All global game manager objects should be instantiated. <see cref="ManagerPrefabObject"/>.
/// 2. A call is made to the attempt to login.
/// 3. Once the app is logged in either resources and assets should start preloading or
///    we should move on to the next part of the game. This depends on whether the game
///    is up to date with the version and in maintenance mode.
/// 4. The game is now in the preload state until preloading is finished. The AssetManager
///    will attempt to retry a set number of times and then transition to a maintenance
///    mode screen.
/// 5. Move to scene one of the game.
///
/// Event scene flow:
///  shared_init_scene -> {in C#, code moves here } ->
///  login -> is logged in ->
///  
///  manager_preload_scene ->
///  resource_preload_scene -> streaming_assets_preload_scene -> post login scenes
/// </summary>
public class SharedInit : MonoBehaviour
{
    public string postLoginScene;
    public GameObject[] destroyOnPreLogin;
    public GameObject[] destroyOnPostLogin;
    public bool skipLoadingFromCache;

    private bool _loadedFullOfflineCache = false;
    private bool _advancedToGame = false;
    private bool _sharedInitFinished = false;
    
    public delegate void SharedInitFinishedCallback();
    /// <summary>
    /// Events start with an empty handler so they can be raised without a null check.
    /// </summary>
    public static event SharedInitFinishedCallback OnSharedInitFinished = () => {};
    
    public static event Action OnAdvancedToGame = () => {};
    public static event Action<string, int> OnFailedToAdvancedToGame = (a, b) => {};

    #region Unity Methods

    private void Awake() {}

    private void Start()
    {
        StartTrackingTotalLoginTime();
        StartTrackingLoadTimeComponent(LoadTimeTracker.LoadTimeComponents.InitializeManagers);

        // Caps rendering at 60 frames per second for the whole app.
        Application.targetFrameRate = 60;
        _loadedFullOfflineCache = false;

        SharedHooks.RegisterHooks();

        // Initialize stuff
        Singleton<Belsavel.S8Log.S8Logger>.Instance.Initialize();
        Singleton<Quests.QuestManager>.Instance.Initialize();
        Singleton<PushNotificationManager>.Instance.Initialize();
        SocialSignOnManager.Instance.Initialize();
        ApplicationLifecycleUtils.Initialize();
        InGameDebugMenuListener.Instance.Initialize();

        Singleton<VisualLogger>.Instance.Initialize();

        // Load Logic that's shared between the dev and on device branches.
        MatchReferenceResolutionManager.Initialize();
        // If StormAPI, GameContextController or ChangeEventController is missing, Start returns
        // early and login is never attempted.
        Belsavel.Core.API.StormAPI storm = gameObject.GetComponentInChildren<StormAPI>();
        if (storm == null)
        {
            return;
        }
        storm.Init();

        GameContextController gameContextController = gameObject.GetComponentInChildren<GameContextController>();
        if (gameContextController == null)
        {
            return;
        }

        // Load the model stuff
        GameContextModelLoaderFactory.GetGameContextModelLoader().LoadModels(gameContextController);

        // Instantiate Pre Loing Initialization
        InitializableObjectManager.InstantiateAndInitializeObjects("Prefabs/Initialization/Managers/PreLoginInit"
            , false
            , transform
            , TryAdvanceToGame);

        gameContextController.Init();

        EndTrackingLoadTimeComponent(LoadTimeTracker.LoadTimeComponents.InitializeManagers, TrackingKey.kLoginTrackingKey.Key);

        ChangeEventController changeEventController = gameObject.GetComponentInChildren<ChangeEventController>();
        if (changeEventController == null)
        {
            return;
        }

        // Restored before the offline cache loads: an event a model queues while it loads is cached
        // after these instead of in their place.
        changeEventController.RestoreCachedChangeEvents();

        //now try to load from the offline cache
        if( !skipLoadingFromCache ) {
            StartTrackingLoadTimeComponent(LoadTimeTracker.LoadTimeComponents.CacheLoader);
            // Bootstrap data is used at most once per install: only when it has not been used
            // before, async login is on and bootstrap is allowed.
            bool hasLoaded = PlayerPrefsX.GetBool("hasLoadedFromBootstrap");
            bool loadFromBootstrap = !hasLoaded && Singleton<LoginController>.Instance.UseAsyncLogin() && !Singleton<LoginController>.Instance.dontUseBootstrap;
            // The result decides whether async login is possible later, so it must be set before
            // IsEligibleForAsyncLogin is called.
            _loadedFullOfflineCache = gameContextController.TryLoadFromCache( loadFromBootstrap );
            if( loadFromBootstrap ) {
                PlayerPrefsX.SetBool("hasLoadedFromBootstrap", true);
            }

            EndTrackingLoadTimeComponent(LoadTimeTracker.LoadTimeComponents.CacheLoader, TrackingKey.kLoginTrackingKey.Key);
        }

        StartTrackingLoadTimeComponent(LoadTimeTracker.LoadTimeComponents.CallLoginAndFinishSharedInit);

        // Handlers are subscribed before Login is called so that a synchronous success or error is
        // not missed.
        LoginController.OnLoginSuccess += HandleOnLoginSuccess;
        LoginController.OnLoginError += HandleOnLoginError;

        // With async login the game continues from cached data right away; login success later
        // calls SharedInitFinished a second time with didLogin true.
        if (IsEligibleForAsyncLogin())
        {
            Belsavel.Core.CrashReporterController.Instance.LeaveBreadcrumb("SharedInitAsyncLoginFinished");
            Singleton<LoginController>.Instance.Login(false);
            SharedInitFinished(didLogin: false);
            EndTrackingLoadTimeComponent(LoadTimeTracker.LoadTimeComponents.CallLoginAndFinishSharedInit, TrackingKey.kLoginTrackingKey.Key);
        }
        else
        {
            Singleton<LoginController>.Instance.Login(true);
        }

        Belsavel.Core.CrashReporterController.Instance.EndUserflow("App LoginStart");
    }

    /// <summary>
    /// PostLoginInit objects are created on every call, before the guard; the steps after the guard
    /// run only on the first call.
    /// </summary>
    private void SharedInitFinished(bool didLogin)
    {
        MatchReferenceResolutionManager.FinishInitialization();

        // Instantiate Post Login objects
        InitializableObjectManager.InstantiateAndInitializeObjects("Prefabs/Initialization/Managers/PostLoginInit"
            , didLogin
            , transform
            , TryAdvanceToGame);

        // Guard against doing this twice
        if (_sharedInitFinished)
        {
            return;
        }
        _sharedInitFinished = true;

        // Reports any stored connection error now that change events have been restored.
        SendPreviousConnectionErrorChangeEventIfNecessary();

        // Initialize Current game state after login has either succeeded with load from cache
        // or with an actual fetch from Storm. Fetching fails with a maintenance or client
        // out of date error.
        Singleton<StatsMonitorLoader>.Instance.Initialize();
        PrefabLoader.InitializeGC();

        OnSharedInitFinished();

        Belsavel.Core.CrashReporterController.Instance.LeaveBreadcrumb("SharedInitFinished");
    }

    private void OnDestroy()
    {
        LoginController.OnLoginSuccess -= HandleOnLoginSuccess;
        LoginController.OnLoginError -= HandleOnLoginError;

        // Clean up
        // Need clean up the journal manager before we change scene otherwise we end up with references to 2 journal managers.
        GameContextModelLoaderFactory.GetGameContextModelLoader().CleanUpModels();
    }

    #endregion

    #region Event Handlers

    private void HandleOnLoginSuccess(IAPIRequest request, ResponseMessage response)
    {
        // On the async path these timing components were already closed in Start, so they are
        // tracked only on the sync path.
        if (!IsEligibleForAsyncLogin())
        {
            EndTrackingLoadTimeComponent(LoadTimeTracker.LoadTimeComponents.CallLoginAndFinishSharedInit, TrackingKey.kLoginTrackingKey.Key);
            StartTrackingLoadTimeComponent(LoadTimeTracker.LoadTimeComponents.HandleLoginSuccess);
        }

        Belsavel.Core.CrashReporterController.Instance.LeaveBreadcrumb("SharedInitSyncLoginFinished");

        SharedInitFinished(didLogin: true);

        if (!IsEligibleForAsyncLogin())
        {
            EndTrackingLoadTimeComponent(LoadTimeTracker.LoadTimeComponents.HandleLoginSuccess, TrackingKey.kLoginTrackingKey.Key);
        }
    }

    private void HandleOnLoginError(IAPIRequest request, ResponseMessage response)
    {
        if (!IsEligibleForAsyncLogin())
        {
            CrashReporterController.Instance.FailUserflow("App Start");

            EndTrackingLoadTimeComponent(LoadTimeTracker.LoadTimeComponents.CallLoginAndFinishSharedInit, TrackingKey.kLoginTrackingKey.Key);
        }

        EndTrackingTotalLoginTime();
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Passed as a callback to both the PreLoginInit and PostLoginInit managers; the flag means
    /// only the first successful call goes ahead.
    /// </summary>
    private void TryAdvanceToGame()
    {
        if (_advancedToGame)
            return;

        CrashReporterController.Instance.LeaveBreadcrumb("Advance to game");

        // The flag stays false on failure, so a later callback can retry once the AssetManager is
        // initialized.
        if (!AssetManager.Instance.IsInitialized)
        {
            CrashReporterController.Instance.FailUserflow("App Start");

            if (Singleton<LoginController>.Instance.UseAsyncLogin())
            {
                // Async login shows the error screen directly; sync login raises
                // OnFailedToAdvancedToGame, which ConnectionErrorHandler handles.
                ConnectionErrorHandler.ShowConnectionError(AssetManager.Instance.InitializeErrorMessage, 0);
            }
            else
            {
                OnFailedToAdvancedToGame(AssetManager.Instance.InitializeErrorMessage, 0);
            }

            EndTrackingTotalLoginTime();
            return;
        }
        _advancedToGame = true;

        if (!string.IsNullOrEmpty(postLoginScene))
            StartCoroutine(LoadPostLoginScene());
        // Called right away only without a post login scene; otherwise LoadPostLoginScene
        // calls it once the scene finishes.
        else
            HandlePostLoginLoaded();
    }

    /// <summary>
    /// <c>LoadPostLoginScene</c> loads the post login scene additively and destroys the
    /// objects that should not persist into the game scenes.
    /// </summary>
    /// <returns></returns>
    private IEnumerator LoadPostLoginScene()
    {
        // Pre-login objects are destroyed while the scene is still loading; post-login objects
        // wait until one frame after it has finished.
        AsyncOperation asyncLoadPostLoginScene =
            SceneManager.LoadSceneAsync(postLoginScene,
                LoadSceneMode.Additive);

        // Destroy objects that should be destroyed even if the app is logged out
        // on resume. This code assumes we'll advance to game scenes within the
        // current app session. If that changes we should no longer destroy
        // these here. We can't transition to the pre login scene otherwise.
        for (int i = 0; i < destroyOnPreLogin.Length; i++)
        {
            GameObject.Destroy(destroyOnPreLogin[i]);
        }

        while (!asyncLoadPostLoginScene.isDone)
        {
            yield return null;
        }

        HandlePostLoginLoaded();

        yield return new WaitForEndOfFrame();

        // Destroy objects that only persist across streaming assets.
        for (int i = 0; i < destroyOnPostLogin.Length; i++)
        {
            GameObject.Destroy(destroyOnPostLogin[i]);
        }
    }

    private void HandlePostLoginLoaded()
    {
        CrashReporterController.Instance.EndUserflow("App Start");

        OnAdvancedToGame();

        EndTrackingTotalLoginTime();
    }

    #endregion

    #region PerformanceTracker

    private void StartTrackingTotalLoginTime()
    {
        if (PerformanceTracker.PerfTracker != null)
        {
            PerformanceTracker tracker = PerformanceTracker.PerfTracker;

            // Launch time is recorded in milliseconds since Unity started, for example 2.5 s
            // becomes 2500.
            tracker.StartTrackingKey(TrackingKey.kLoginTrackingKey);

            // Track Unity's app launch time. This is the time between unity launching and a state machine
            // becoming initialized.
            tracker.LoadTimeTracker.AddLoadTimeData(TrackingKey.kLaunchTrackingKey.Key, (long)(Time.realtimeSinceStartup * 1000), false, new LoadTimeTracker.LoadTimeOverrideData());
        }
    }

    private void EndTrackingTotalLoginTime()
    {
        if (PerformanceTracker.PerfTracker != null)
        {
            PerformanceTracker tracker = PerformanceTracker.PerfTracker;
            tracker.EndTrackingKey(TrackingKey.kLoginTrackingKey);
        }
    }

    private void StartTrackingLoadTimeComponent(LoadTimeTracker.LoadTimeComponents loadTimeComponent)
    {
        if (PerformanceTracker.PerfTracker != null)
        {
            PerformanceTracker.PerfTracker.StartLoadTimeComponentTracking(loadTimeComponent);
        }
    }
    
    private void EndTrackingLoadTimeComponent(LoadTimeTracker.LoadTimeComponents loadTimeComponent, string loadTimeStep)
    {
        if (PerformanceTracker.PerfTracker != null)
        {
            PerformanceTracker.PerfTracker.EndLoadTimeComponentTracking(loadTimeComponent, loadTimeStep);
        }
    }

    private void SendPreviousConnectionErrorChangeEventIfNecessary()
    {
        // Nothing is sent unless a connection error was stored earlier in this session.
        if (ConnectionErrorHandler.lastErrorMessage == null)
            return;

        int code = ConnectionErrorHandler.lastErrorMessage.code;
        string logEventName = "connectionError:" + code;
        var changeEvent = new ConnectionErrorChangeEventMessage(logEventName);
        Singleton<ChangeEventController>.Instance.AddChangeEvent(changeEvent);
    }

    #endregion

    #region Helpers

    // If we have a bootstrap asset manifest or we've already cached the client manifest we can assume
    // that we have the assets we need to enter the game.
    private bool IsEligibleForAsyncLogin()
    {
        // Having the bootstrap allowed counts as having cached assets, even when no manifest has
        // been cached yet.
        bool hasCachedAssets = AssetManager.HasCachedManifest() || !Singleton<LoginController>.Instance.dontUseBootstrap;

        return _loadedFullOfflineCache &&
                hasCachedAssets &&
                Singleton<LoginController>.Instance.UseAsyncLogin();
    }
    #endregion
}
}
