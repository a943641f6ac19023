/*
 * Runs a wrapped action at most once, either at once or after a coroutine wait, and provides one
 * shared notification object for the device. A DelayedAction sets its started flag before doing
 * anything else, so later calls to either method do nothing. DeviceNotifications declares the
 * notification operations as abstract members, and its Instance getter creates the Android
 * implementation on first access.
 */
using System;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.Core
{
    /// <summary>
    /// DelayedAction contains an action and a delay parameter representing how long to delayed the given action.
    /// The action can be invoked (after an optional delay) with the Process or ProcessAfterDelay methods.
    /// </summary>
    public class DelayedAction
    {
        private Action _action;
        private float _delay;
        private bool _wasStarted;

        public DelayedAction(Action action, float delay = 0)
        {
            _action = action;
            _delay = delay;
            _wasStarted = false;
        }

        public override string ToString()
        {
            // A static method has a null Target, and concatenation turns null into an empty
            // string, so the result then starts with a dot.
            return _action.Target + "." + _action.Method.Name;
        }

        public void Process()
        {
            if (!_wasStarted)
            {
                // The flag is set before the action runs, so a call to Process from inside the
                // action cannot run it a second time.
                _wasStarted = true;
                _action();
            }
        }

        public System.Collections.IEnumerator ProcessAfterDelay()
        {
            if (!_wasStarted)
            {
                // WasStarted becomes true before the wait. With a delay of 2, Process called
                // during those 2 scaled seconds does nothing, and the action still runs once after
                // the wait.
                _wasStarted = true;
                yield return new UnityEngine.WaitForSeconds(_delay);
                _action();
            }
        }

        public Action Action { get { return _action; } }

        public bool WasStarted { get { return _wasStarted; } }

        public float Delay { get { return _delay; } }
    }    

    public abstract class DeviceNotifications
    {
        private static DeviceNotifications _instance;


        public abstract string NotificationToken { get; }
        public abstract void GetNotificationTokenAsync(string returnGameObject, string functionName);
        public abstract void RegisterForRemoteNotification();
        public abstract void UnregisterForRemoteNotification();
        public abstract bool DeviceNotificationsEnabled { get; }

        public abstract void ScheduleNotification(int seconds, string message, string header, int category, string summaryText, string name);
        public void ScheduleNotification(int seconds, string message, string header)
        {
            // Category -1 and null summary and name are passed as the defaults for a plain
            // message.
            ScheduleNotification(seconds, message, header, -1, null, null);
        }

        public abstract void CancelAllLocalNotifications(bool trackingEnabled);
        public abstract void ClearAllLocalNotifications();
        public abstract void ClearAllRemoteNotifications();
        public abstract string RegistrationError { get; }

        public static DeviceNotifications Instance
        {
            get
            {
                // Created once on first access; every later access returns that same Android
                // instance.
                if (_instance == null)
                {
                    _instance = new DeviceNotificationsAndroid();
                }

                return _instance;
            }
        }
    }
}
