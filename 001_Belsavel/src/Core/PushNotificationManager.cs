/*
 * Sends the device's push token to the server and remembers the user's notification prompt
 * history. A successful login after Initialize, or a direct SetDeviceToken call, registers for
 * remote notifications and asks the device for the token asynchronously. The token comes back to
 * SendTokenToServerWithToken, which sends a SetDeviceTokenMessage and logs success or failure
 * under the channel that started the flow. Prompt state, acceptance flags and attempt counts are
 * kept under PlayerPrefsX keys. A retry coroutine polls for the token and notifies
 * OnDeviceNotificationAccepted subscribers once the token is sent.
 */
using Belsavel.Core;
using Belsavel.Core.API;

using UnityEngine;


namespace Belsavel.Core
{
public class PushNotificationManager : Singleton<PushNotificationManager>
{
    public static event System.Action OnDeviceNotificationAccepted
    {
        add
        {
            _onDeviceNotificationAccepted += value;
        }

        remove
        {
            _onDeviceNotificationAccepted -= value;
        }
    }

    /// <summary>
    /// Seeds the backing event with an empty delegate so it can be invoked without a null check
    /// even when nobody has subscribed.
    /// </summary>
    static PushNotificationManager()
    {
        if (_onDeviceNotificationAccepted == null)
        {
            _onDeviceNotificationAccepted = delegate { };
        }
    }

	/// <summary>
	/// Needed for the login-driven token upload; the subscription is removed in OnDestroy.
	/// </summary>
	public void Initialize()
    {
        LoginController.OnLoginSuccess += HandleOnLoginSuccess;
    }

    public void PromptForNotificationPermissions()
    {
    }

    public void PromptForNotificationPermissionsWithoutViewPresentation()
    {
    }

    /// <summary>
    /// Set by whichever path started the token request and reported by LogLoginStatus; it is still
    /// empty if a token arrives before either path has run.
    /// </summary>
    private string trackingChannel = string.Empty;

    private void HandleOnLoginSuccess(IAPIRequest request, ResponseMessage response)
    {
        trackingChannel = "Login";
        this.SetDeviceTokenInternal();
    }

    public void SetDeviceToken()
    {
        trackingChannel = "Settings";
        this.SetDeviceTokenInternal();
    }

    private void SetDeviceTokenInternal()
    {

        DeviceNotifications.Instance.RegisterForRemoteNotification();

        // Passes this GameObject's name and a method name so the device layer can deliver the
        // token to SendTokenToServerWithToken asynchronously.
        DeviceNotifications.Instance.GetNotificationTokenAsync(gameObject.name, "SendTokenToServerWithToken");
    }

    private bool DidAcceptNotifications()
    {
        return PlayerPrefsX.GetBool("AcceptedNotifications");
    }

    private void AcceptNotifications()
    {
        PlayerPrefsX.SetBool("AcceptedNotifications", true);
    }

    public bool DidAcceptDeviceNotifications()
    {
        return PlayerPrefsX.GetBool("AcceptedDeviceNotifications");
    }

    private void AcceptDeviceNotifications()
    {
        PlayerPrefsX.SetBool("AcceptedDeviceNotifications", true);
    }

     public bool DidSeeDeviceNotificationPrompt()
    {
        return PlayerPrefsX.GetBool("SeenDeviceNotificationPrompt");
    }
    public void SetSeenDeviceNotificationPrompt()
    {
        PlayerPrefsX.SetBool("SeenDeviceNotificationPrompt", true);
    }

    public long LastSurfaceNotificationPromptTime()
    {
         return PlayerPrefsX.GetLong("LastSurfacedNotificationPrompt");
        
    }

    public void SetLastSurfaceNotificationPrompt()
    {
        PlayerPrefsX.SetLong("LastSurfacedNotificationPrompt", TimeUtils.Now);
    }

    public long DeviceNotificationPromptAttempts()
    {
        return PlayerPrefsX.GetLong("SurfacedNotificationAttempts", 0);
    }

    /// <summary>
    /// A missing key reads as 0, so the first call stores 1.
    /// </summary>
    public void IncrementDeviceNotificationPromptAttempts()
    {
        long attempts = PlayerPrefsX.GetLong("SurfacedNotificationAttempts", 0);
        attempts++;
        PlayerPrefsX.SetLong("SurfacedNotificationAttempts", attempts);
    }

    private static event System.Action _onDeviceNotificationAccepted;

    private bool SendTokenToServer()
    {
        string token = DeviceNotifications.Instance.NotificationToken;

        if (!string.IsNullOrEmpty(token))
        {
            this.SendTokenToServerWithToken(token);
            return true;
        }
        return false;
    }

    /// <summary>
    /// A null or empty token sends nothing and logs a failure.
    /// </summary>
    public void SendTokenToServerWithToken(string deviceToken)
    {
        if (deviceToken != null && deviceToken.Length > 0)
        {
            SetDeviceTokenMessage request = new SetDeviceTokenMessage();
            request.deviceToken = deviceToken;

            StormAPI.Instance.PerformRequest<SetDeviceTokenMessage>(request);

            this.LogLoginStatus(true);
        }
        else
        {
            this.LogLoginStatus(false);
        }
    }


    /// <summary>
    /// Tries at most three times, one second apart, and stops early on a registration error. On
    /// success it records acceptance and notifies observers; otherwise it logs a single failure.
    /// </summary>
    private System.Collections.IEnumerator SendTokenToServerRoutine()
    {
        this.SetSeenDeviceNotificationPrompt();

        int attempts = 0;
        const int maxAttempts = 3;

        while (attempts < maxAttempts)
        {
            attempts++;

            if (!string.IsNullOrEmpty(DeviceNotifications.Instance.RegistrationError))
            {
                break;
            }

            // If the token has been returned, then submit right away
            if (this.SendTokenToServer())
            {
                this.AcceptDeviceNotifications();
                this.AcceptNotifications();

                // Call the observers
                _onDeviceNotificationAccepted();

                yield break;
            }

            yield return new WaitForSeconds(1);
        }

        this.LogLoginStatus(false);
    }

    private void LogLoginStatus(bool status)
    {
        // A success is only reported while the device still allows notifications.
        status &= DeviceNotifications.Instance.DeviceNotificationsEnabled;

        PushNotificationStatus.PushNotificationStatusTracker.LogPushNotificationStatus(
            "PushNotificationStatus",
            trackingChannel,
            status,
            string.Empty,
            string.Empty);
    }

    protected override void OnDestroy()
    {
        LoginController.OnLoginSuccess -= HandleOnLoginSuccess;
    }
}
}
