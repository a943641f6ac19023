using UnityEngine;
using System.Collections;
using Belsavel.Core.API;

namespace Belsavel.Core
{
public class ConnectionErrorHandler : MonoBehaviour
{
    public static ErrorMessage lastErrorMessage = null;
    
    /// <summary>
    /// Last error response we got to display its message to the user. 
    /// </summary>
    public static ResponseMessage lastResponse = null;

    public static string connectionErrorScene = "ConnectionErrorScene";
    
    /// <summary>
    /// Set to true to indicate that the client should automatically reconnect
    /// with the last connection check request.
    /// </summary>
    public static bool autoReconnect = false;

    [SerializeField] bool _autoReconnectAfterResume = false;
    private bool _autoReconnectOnNextError = false;
    private ICoroutineHelper _autoReconnectResetCoroutine;

    /// <summary>
    /// Raised when a connection error is about to be shown, so other places can react to it.
    /// </summary>
    public static S8Event OnConnectionError = new S8Event();
    
    /// <summary>
    /// Without auto reconnect, the response is stored so the error scene can show its message. With
    /// it, the previous error is kept.
    /// </summary>
    public static void ShowConnectionError(ResponseMessage response, bool autoReconnect = false)
    {
        ConnectionErrorHandler.autoReconnect = autoReconnect;

        if (!autoReconnect)
        {
            lastErrorMessage = response.ErrorMessage;
            lastResponse = response;
        }

        LoadConnectionErrorScene();
    }

    public static void ShowConnectionError(string reason, int code)
    {
        OnConnectionError.Invoke();
        lastErrorMessage = new ErrorMessage(reason, code);
        LoadConnectionErrorScene();
    }

    private void Awake()
    {
        StormAPI.OnAPIRequestError += HandleOnAPIRequestError;
        Initialization.SharedInit.OnFailedToAdvancedToGame += HandleFailedToAdvanceToGame;
        ApplicationLifecycleUtils.RegisterForApplicationPause(HandleApplicationPause);
    }

    private void OnDestroy()
    {
        StormAPI.OnAPIRequestError -= HandleOnAPIRequestError;
        Initialization.SharedInit.OnFailedToAdvancedToGame -= HandleFailedToAdvanceToGame;
        ApplicationLifecycleUtils.UnregisterForApplicationPause(HandleApplicationPause);
    }

    protected void HandleOnAPIRequestError(IAPIRequest request, ResponseMessage response)
    {
        // Other API errors are ignored here and do not show the error scene.
        if (response.ForceConnectionErrorDialog || response.IsConnectionError || response.IsMaintenanceError)
        {
            OnConnectionError.Invoke();

            // Auto reconnect if this is a connection error and the next connection error was marked as checked.
            bool autoReconnect = response.IsConnectionError && _autoReconnectOnNextError;

            ShowConnectionError(response, autoReconnect);
            _autoReconnectOnNextError = false;
        }
    }
    
    protected void HandleFailedToAdvanceToGame(string reason, int code)
    {
        OnConnectionError.Invoke();
        lastErrorMessage = new ErrorMessage(reason, code);
        LoadConnectionErrorScene();
    }

    /// <summary>
    /// Everything in the scene and every managed singleton is destroyed before the error scene
    /// loads, including this handler.
    /// </summary>
    protected static void LoadConnectionErrorScene()
    {
        // Destroy all objects that will interfear with the error handler scene.
        GameObjectExtensions.DestroyAllObjectsInScene();

        // Destroy all other managed singletons
        ManagedSingletonDictionary.DestroyAllManagedSingletons();

        // Start the scene itself.
        SceneManagerUtilsExtensions.LoadSceneDelayed(connectionErrorScene);
    }

    private void HandleApplicationPause(bool pause)
    {
        if (pause)
        {
            if (_autoReconnectResetCoroutine != null)
            {
                _autoReconnectResetCoroutine.Stop();
            }
            // Armed on pause; after resume it stays armed for 60 seconds, and pausing again stops
            // the pending reset.
            _autoReconnectOnNextError = _autoReconnectAfterResume;
        }
        else
        {
            _autoReconnectResetCoroutine = CoroutineHelper.StartCoroutine(TurnOffAutoReconnectAfterDelay());
        }
    }

    private IEnumerator TurnOffAutoReconnectAfterDelay()
    {
        // Allow for a minute before turning off the auto reconnect.
        yield return new WaitForSeconds(60);
        _autoReconnectOnNextError = false;
    }

    public void DebugConnectionError()
    {
        OnConnectionError.Invoke();
        lastErrorMessage = new ErrorMessage("Testing Connection Error", 0);
        LoadConnectionErrorScene();
    }
}
}
