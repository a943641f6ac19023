/*
 * Keeps one ordered queue of Entry records. Push notifies subscribers, inserts the entry by
 * priority and calls PresentNext. Remove takes an entry out, notifies subscribers and calls
 * PresentNext again. PresentNext makes the head the presenting entry and runs it. While
 * _presenting is set, it is always the queue's head. _delayedProcess is its pending Background
 * delay, which is stopped when that entry is removed or when Reset runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Presents queued view actions one at a time, highest priority first and in push order
    /// within a priority. The action at the head runs (a Background one after its delay) and
    /// counts as presenting until its owner removes it; then the next one runs. An Immediate
    /// action pushed while another presents runs at once, over it, and is next in line.
    /// </summary>
    public class ViewPresentationManager : Singleton<ViewPresentationManager>, IViewPresentationManager
    {
        private class Entry
        {
            public IPresentationAction action;
            public ViewPresentation type;
            /// <summary>
            /// True for an Immediate entry that was already processed when pushed, so PresentNext
            /// makes it current without running it a second time.
            /// </summary>
            public bool shown;
        }

        private readonly List<Entry> _queue = new List<Entry>();
        private Entry _presenting;
        private Coroutine _delayedProcess;

        public void Push(IPresentationAction action, ViewPresentation type)
        {
            // A refused action never reaches the queue, and no subscriber hears about it.
            if (!action.ShouldPushAction(this))
                return;

            // The loop runs over a copy, so a subscriber that pushes or removes actions during its
            // callback does not break it.
            foreach (Entry other in _queue.ToArray())
            {
                var subscriber = other.action as IOtherPresentationEventSubscriber;
                if (subscriber != null)
                    subscriber.OnWillPushOtherAction(this, action);
            }
            var self = action as IPresentationEventSubscriber;
            if (self != null)
                self.OnWillPushAction(this);

            var entry = new Entry { action = action, type = type };
            // Example: with A presenting and B and C waiting, an Immediate D makes the queue [A,
            // D, B, C] and runs at once. When A is removed, D becomes current without a second
            // Process.
            if (type == ViewPresentation.Immediate && _presenting != null)
            {
                entry.shown = true;
                _queue.Insert(1, entry);
                action.Process();
                return;
            }
            // The entry goes before the first one of strictly lower priority, so equal priorities
            // keep push order. The presenting entry is skipped, so a newcomer never goes in front
            // of it. Example: with [5 presenting, 3, 3, 1], a new 3 lands before the 1.
            int index = _queue.FindIndex(e => e != _presenting && e.action.Priority < action.Priority);
            if (index < 0)
                _queue.Add(entry);
            else
                _queue.Insert(index, entry);

            // This has no effect if something is already presenting.
            PresentNext();
        }

        public void Push(Action action, ViewPresentation type)
        {
            // Remove(Action) builds a fresh wrapper, so it finds this entry only if the wrapper's
            // Equals matches on the delegate.
            Push(new PresentViewAction(action), type);
        }

        /// <summary>
        /// Pushes the action unless an action owned by a TOwner is already queued.
        /// </summary>
        public void PushUnique<TOwner>(Action action, ViewPresentation type)
        {
            // The owner is the delegate's Target. A static method delegate has a null Target and
            // never matches.
            if (_queue.Exists(e => e.action.PresentationAction != null && e.action.PresentationAction.Target is TOwner))
                return;
            Push(action, type);
        }

        public IPresentationAction Remove(IPresentationAction action)
        {
            // Only the first matching entry is removed.
            Entry entry = _queue.Find(e => e.action.Equals(action));
            if (entry == null)
                return null;

            _queue.Remove(entry);
            // Removing the current entry frees the slot and stops its pending delay, so its
            // Process never runs late.
            if (entry == _presenting)
            {
                _presenting = null;
                if (_delayedProcess != null)
                    StopCoroutine(_delayedProcess);
                _delayedProcess = null;
            }

            var self = entry.action as IPresentationEventSubscriber;
            if (self != null)
                self.OnDidRemoveAction(this);
            foreach (Entry other in _queue.ToArray())
            {
                var subscriber = other.action as IOtherPresentationEventSubscriber;
                if (subscriber != null)
                    subscriber.OnDidRemoveOtherAction(this, entry.action);
            }

            PresentNext();
            // This returns the queued instance, which can be a different object from the argument
            // that merely equals it.
            return entry.action;
        }

        public IPresentationAction Remove(Action action)
        {
            return Remove(new PresentViewAction(action));
        }

        public IPresentationAction Find(IPresentationAction action, ViewPresentation type)
        {
            // Both type and equality must match, so an action queued under a different
            // ViewPresentation is not found.
            Entry entry = _queue.Find(e => e.type == type && e.action.Equals(action));
            return entry != null ? entry.action : null;
        }

        public bool IsPresenting()
        {
            return _presenting != null;
        }

        public override string ToString()
        {
            var text = new StringBuilder();
            foreach (Entry entry in _queue)
                text.AppendFormat("{0}{1} ({2}, priority {3})\n", entry == _presenting ? "> " : "  ",
                    entry.action, entry.type, entry.action.Priority);
            return text.ToString();
        }

        /// <summary>
        /// Drops every queued action (the debug menu calls it by reflection).
        /// </summary>
        private void Reset()
        {
            // No subscriber is notified and nothing is processed; the queued actions are simply
            // dropped.
            if (_delayedProcess != null)
                StopCoroutine(_delayedProcess);
            _delayedProcess = null;
            _presenting = null;
            _queue.Clear();
        }

        private void PresentNext()
        {
            if (_presenting != null || _queue.Count == 0)
                return;

            _presenting = _queue[0];
            // An entry already shown by an Immediate push only takes the slot here.
            if (_presenting.shown)
                return;
            // Only a Background action with a positive delay waits; every other case, including a
            // Background delay of 0, is processed at once.
            if (_presenting.type == ViewPresentation.Background && _presenting.action.BackgroundDelay > 0f)
                _delayedProcess = StartCoroutine(ProcessAfterDelay(_presenting));
            else
                _presenting.action.Process();
        }

        private IEnumerator ProcessAfterDelay(Entry entry)
        {
            yield return new WaitForSeconds(entry.action.BackgroundDelay);
            _delayedProcess = null;
            // Process runs only if this entry is still the one presenting when the wait ends.
            if (_presenting == entry)
                entry.action.Process();
        }
    }
}
