/*
 * Captures Unity log messages into a bounded queue and mirrors them as colored rich text into any
 * number of registered UI Text labels. Initialize subscribes to SharedInit.OnSharedInitFinished;
 * when shared init finishes, Setup hooks Application.logMessageReceived for debug builds or
 * testing users and otherwise destroys the component. Each received message trims the queue to
 * lineLimit, appends a VisualLogLine and builds one string that is written to every label.
 * Registering a label fills it at once, and changing ShowStackTrace rebuilds every label with or
 * without stack traces.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.UI;
using Belsavel;
using Belsavel.Core.Initialization;
using Belsavel.Core.GameContext;

namespace Belsavel.Core
{
    /// <summary>
    /// Holds one log message already formatted as rich text, so labels can be rebuilt without
    /// formatting again. Example: a Warning "x" is stored as &lt;color='yellow'&gt;x&lt;/color&gt;.
    /// </summary>
    public class VisualLogLine
    {
        public string richTextCondition;
        public string stackTrace;

        public VisualLogLine(string condition, string stackTrace, LogType type)
        {
            this.richTextCondition = string.Format("<color='{0}'>{1}</color>", GetColorForLogType(type), condition);
            // Stack traces are wrapped in a size tag of 15, so they render smaller than the
            // message lines.
            this.stackTrace = string.Format("<size=15>{0}</size>", stackTrace);
        }

        private string GetColorForLogType(LogType type)
        {
            switch (type)
            {
                case LogType.Warning:
                    return "yellow";

                case LogType.Error:
                    return "red";

                case LogType.Assert:
                // Assert, plain Log, Exception and any other type all end up white.
                default:
                    return "white";
            }
        }
    }

    public class VisualLogger : Singleton<VisualLogger>
    {
        private bool _showStackTrace = false;
        public bool ShowStackTrace
        {
            get { return _showStackTrace; }
            set
            {
                // Only a real change rebuilds the labels, since each rebuild concatenates the
                // whole buffer.
                if (_showStackTrace == value)
                {
                    return;
                }

                _showStackTrace = value;
                UpdateLabels();
            }
        }

        [Tooltip("Keep a max of N logs in the label")]
        public int lineLimit = 100;

        /// <summary>
        /// Entries leave from the front, oldest first; after each message the count is at most
        /// lineLimit.
        /// </summary>
        private Queue<VisualLogLine> _bufferedLines = new Queue<VisualLogLine>();

        /// <summary>
        /// A set, so registering the same label twice keeps one entry; destroyed labels stay in it
        /// and are skipped on update.
        /// </summary>
        private HashSet<Text> _outputLabels   = new HashSet<Text>();

        public void Initialize()
        {
            // Setup is deferred to the end of shared init; the handler unsubscribes itself, so it
            // runs only once.
            SharedInit.OnSharedInitFinished += HandleOnSharedInitFinished;
        }

        private void HandleOnSharedInitFinished()
        {
            SharedInit.OnSharedInitFinished -= HandleOnSharedInitFinished;
            Setup();
        }

        protected override void OnDestroy()
		{
			// Removing a handler that was never added is a no-op for a C# event, so this is
			// harmless when Setup destroyed the component instead of subscribing.
			Application.logMessageReceived -= HandlelogMessageReceived;
			base.OnDestroy();
        }

        void Setup()
        {
            // Only run on DEBUG builds or testing user.
            if (Debug.isDebugBuild || GameContextModel<IUserInfoMessage, UserInfo>.Instance.IsTestingUser)
            {
                Application.logMessageReceived += HandlelogMessageReceived;
            }
            else
            {
                // Destroy(this) removes only this component, not its GameObject.
                Destroy(this);
            }
        }

        void HandlelogMessageReceived(string condition, string stackTrace, LogType type)
        {
            // Example with lineLimit 100: when 100 lines are buffered, the oldest is dropped, the
            // new one is added, and the count stays at 100.
            while (_bufferedLines.Count >= lineLimit)
            {
                _bufferedLines.Dequeue();
            }

            _bufferedLines.Enqueue(new VisualLogLine(condition, stackTrace, type));

            // Every message rebuilds the full text for all labels, so the work per message grows
            // with the number of buffered lines.
            UpdateLabels();
        }

        public void RegisterLabel(Text label)
        {
            if (label == null)
            {
                return;
            }

            _outputLabels.Add(label);

            // A newly registered label is filled at once with the current buffer instead of
            // waiting for the next message.
            label.text = MakeConsoleLogString();
        }

        public void UnregisterLabel(Text label)
        {
            if (label == null)
            {
                return;
            }
            _outputLabels.Remove(label);
        }

        public void ClearLogs()
        {
            _bufferedLines.Clear();
            UpdateLabels();
        }

        private void UpdateLabels()
        {
            string consoleLogText = MakeConsoleLogString();

            var enumerator = _outputLabels.GetEnumerator();
            // Unity overloads equality so that a destroyed Text compares equal to null, which is
            // how the check below skips it.
            while (enumerator.MoveNext())
            {
                //When scenes change, the label gets destroyed, but doesn't actually get freed.
                //Using a weakTable wasn't ideal because then the output lines would disappear
                //if you go back into the scene.
                if (enumerator.Current == null)
                {
                    continue;
                }

                enumerator.Current.text = consoleLogText;
            }
        }

        private string MakeConsoleLogString()
        {
            var builder = new System.Text.StringBuilder();
            var enumerator = _bufferedLines.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var line = enumerator.Current;
                builder.Append(line.richTextCondition);
                builder.Append("\n");
                // Stack traces are added under each message only while ShowStackTrace is on.
                if (ShowStackTrace)
                {
                    builder.Append(line.stackTrace);
                    builder.Append("\n");
                }
            }
            return builder.ToString();
        }
    }
}
