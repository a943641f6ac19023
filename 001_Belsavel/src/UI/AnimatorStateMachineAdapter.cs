/*
 * Wraps an Animator so that setters do nothing and queries return false while the component is not
 * active and enabled. It also turns state machine events relayed by
 * EventRelayStateMachineBehaviour subclasses into registered callbacks. Registering stores the
 * state name under its Animator hash in a per-hash-type table. The delegate is stored under a key
 * hashed from the name, the event name and the hash type. For each relayed event, all three hash
 * types are tried: the state's hash recovers the registered name, the key is rebuilt, and any
 * delegates under it are invoked.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Use this when exposure of an animator's current target state as an event is desired.
    /// </summary>
    [RequireComponent(typeof(Animator))]
    [DisallowMultipleComponent]
    public class AnimatorStateMachineAdapter : MonoBehaviour
    {
        [Optional, SerializeField]
        private Animator _animator;

        /// <summary>
        /// Per hash type, maps a hash to the registered name; callbacks can only fire for names
        /// recorded here.
        /// </summary>
        private Dictionary<HashType, Dictionary<int, string>> _stateStrings = new Dictionary<HashType, Dictionary<int, string>>();
        /// <summary>
        /// One entry per name, event and hash type combination; several delegates can be combined
        /// in one entry.
        /// </summary>
        private Dictionary<int, StateEventCallback> _eventCallbacks = new Dictionary<int, StateEventCallback>();

        /// <summary>
        /// Tables exist only for these three hash types, so any other HashType value makes the
        /// lookups throw KeyNotFoundException.
        /// </summary>
        public AnimatorStateMachineAdapter()
        {
            // Need to initialize the internal context dictionaries.
            _stateStrings[HashType.ShortName] = new Dictionary<int, string>();
            _stateStrings[HashType.FullPath] = new Dictionary<int, string>();
            _stateStrings[HashType.Tag] = new Dictionary<int, string>();
        }

        /// <summary>
        /// Uses GetRequiredComponent when no Animator was assigned in the inspector;
        /// RequireComponent keeps one on the object.
        /// </summary>
        private Animator Animator
        {
            get {
                if (_animator == null)
                {
                    _animator = this.GetRequiredComponent<Animator>();
                }
                
                return _animator;
            }
        }

        #region Animator Pass Through

        /// <summary>
        /// The pass-throughs are dropped silently while the component or its object is inactive.
        /// </summary>
        public void SetTrigger(string name)
        {
            if (isActiveAndEnabled)
            {
                Animator.SetTrigger(name);
            }
        }
        
        public void ResetTrigger(string name)
        {
            if (isActiveAndEnabled)
            {
                Animator.ResetTrigger(name);
            }
        }

        public void SetBool(string name, bool value)
        {
            if (isActiveAndEnabled)
            {
                Animator.SetBool(name, value);
            }
        }
        
        public void SetInteger(string name, int value)
        {
            if (isActiveAndEnabled)
            {
                Animator.SetInteger(name, value);
            }
        }
        
        public void SetFloat(string name, float value)
        {
            if (isActiveAndEnabled)
            {
                Animator.SetFloat(name, value);
            }
        }
        
        public bool IsInState(string stateName, int layerIndex = 0, HashType hashType = HashType.ShortName)
        {
            if (!isActiveAndEnabled)
            {
                return false;
            }

            // ShortName and FullPath both go through IsName, which accepts a short name or a full
            // path; Tag uses IsTag.
            var stateInfo = Animator.GetCurrentAnimatorStateInfo(layerIndex);
            switch (hashType)
            {
                case HashType.ShortName:
                case HashType.FullPath:
                    return stateInfo.IsName(stateName);
                case HashType.Tag:
                    return stateInfo.IsTag(stateName);
            }

            // Reached only for a HashType value outside the three handled cases.
            return false;
        }

        public bool IsInTransition(int layerIndex = 0)
        {
            if (!isActiveAndEnabled)
            {
                return false;
            }

            return Animator.IsInTransition(layerIndex);
        }

        #endregion

        #region State Machine Callbacks

        /// <summary>
        /// Example: registering "Idle" for StateEnter with ShortName stores "Idle" under its hash
        /// in the ShortName table and adds the delegate under the hash of
        /// "IdleStateEnterShortName".
        /// </summary>
        public void AddAnimatorStateCallback(string stateName, AnimatorStateEventBitmask eventBitmask, StateEventCallback callback, HashType hashType = HashType.ShortName)
        {
            // State names are ALWAYS hashed on set with the Animator class.
            var hashValue = Animator.StringToHash(stateName);
            // Recording the name here is what lets InvokeCallbackForAnimatorState turn a live
            // state hash back into this name.
            _stateStrings[hashType][hashValue] = stateName;

            var callbackId = GetCallbackId(stateName, eventBitmask, hashType);

            // The dictionary's getter throws on a missing key, so += is used only once an entry
            // exists.
            if (_eventCallbacks.ContainsKey(callbackId))
            {
                // append delegate to existing callback(s).
                _eventCallbacks[callbackId] += callback;
            }
            else
            {
                _eventCallbacks[callbackId] = callback;
            }
        }

        /// <summary>
        /// Returns null when nothing was registered or the entry was cleared.
        /// </summary>
        public StateEventCallback GetAnimatorStateCallback(string stateName, AnimatorStateEventBitmask eventBitmask, HashType hashType = HashType.ShortName)
        {
            var callbackId = GetCallbackId(stateName, eventBitmask, hashType);
            if (_eventCallbacks.ContainsKey(callbackId))
            {
                return _eventCallbacks[callbackId];
            }

            return null;
        }

        /// <summary>
        /// Removing the last delegate leaves the key in place with a null value.
        /// </summary>
        public void RemoveAnimatorStateCallback(string stateName, AnimatorStateEventBitmask eventBitmask, StateEventCallback callback, HashType hashType = HashType.ShortName)
        {
            var callbackId = GetCallbackId(stateName, eventBitmask, hashType);
            if (_eventCallbacks.ContainsKey(callbackId))
            {
                _eventCallbacks[callbackId] -= callback;
            }
        }

        /// <summary>
        /// Nulls the entry and keeps the key; the recorded state name stays in _stateStrings.
        /// </summary>
        public void RemoveAllAnimatorStateEventCallbacks(string stateName, AnimatorStateEventBitmask eventBitmask, HashType hashType = HashType.ShortName)
        {
            var callbackId = GetCallbackId(stateName, eventBitmask, hashType);
            if (_eventCallbacks.ContainsKey(callbackId))
            {
                _eventCallbacks[callbackId] = null;
            }
        }

        /// <summary>
        /// Clears only the callbacks; recorded state names remain.
        /// </summary>
        public void RemoveAllAnimatorStateEventCallbacks()
        {
            _eventCallbacks.Clear();
        }

        #endregion

        public void LateInitialize()
        {
            _animator.LateInitialize();
        }

        /// <summary>
        /// layerIndex plays no part in matching, and one event can fire callbacks registered under
        /// all three hash types, in the order ShortName, FullPath, Tag.
        /// </summary>
        public void OnAnimatorStateEvent(AnimatorStateInfo stateInfo, int layerIndex, AnimatorStateEventBitmask eventBitmask)
        {
            InvokeCallbackForAnimatorState(stateInfo, eventBitmask, HashType.ShortName);
            InvokeCallbackForAnimatorState(stateInfo, eventBitmask, HashType.FullPath);
            InvokeCallbackForAnimatorState(stateInfo, eventBitmask, HashType.Tag);
        }

        void InvokeCallbackForAnimatorState(AnimatorStateInfo stateInfo, AnimatorStateEventBitmask eventBitmask, HashType hashType)
        {
            var stateId = GetStateId(stateInfo, hashType);
            // States never registered under this hash type are ignored.
            if (!_stateStrings[hashType].ContainsKey(stateId))
            {
                return;
            }

            var stateName = _stateStrings[hashType][stateId];
            var callbackId = GetCallbackId(stateName, eventBitmask, hashType);
            if (_eventCallbacks.ContainsKey(callbackId))
            {
                // Entries nulled by RemoveAllAnimatorStateEventCallbacks, or emptied by removing
                // every delegate, are still present as keys and invoke nothing.
                _eventCallbacks[callbackId]?.Invoke();
            }
        }

        int GetStateId(AnimatorStateInfo stateInfo, HashType hashType)
        {
            switch (hashType)
            {
                case HashType.ShortName:
                    return stateInfo.shortNameHash;
                case HashType.FullPath:
                    return stateInfo.fullPathHash;
                case HashType.Tag:
                    return stateInfo.tagHash;
            }

            return 0;
        }

        /// <summary>
        /// If eventBitmask is not a named enum member, Enum.GetName returns null, and that part of
        /// the string is empty.
        /// </summary>
        int GetCallbackId(string stateName, AnimatorStateEventBitmask eventBitmask, HashType hashType)
        {
            var callbackString = string.Format("{0}{1}{2}",
                stateName,
                Enum.GetName(typeof(AnimatorStateEventBitmask), eventBitmask),
                hashType.ToString());

            return Animator.StringToHash(callbackString);
        }

        /// <summary>
        /// x &amp; -x isolates the lowest set bit, so this is true when at most one bit is set: 8
        /// &amp; -8 = 8 gives true, 12 &amp; -12 = 4 gives false, and 0 gives true.
        /// </summary>
        public static bool IsSingleBitSet(int bitmask)
        {
            return (bitmask & -bitmask) == bitmask;
        }
    }
}
