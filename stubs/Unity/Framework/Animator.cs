// Stand-in for the Unity engine's Animator, its state info and StateMachineBehaviour. The stand-in
// keeps the parameters that are set and one current state per layer; Play(state) moves to a state,
// sending OnStateExit to the behaviours of the state left and OnStateEnter to those of the state
// entered (the behaviours of a state are given with AddStateBehaviour, as a controller asset would).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Animator : Behaviour
	{
		readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();
		readonly Dictionary<int, AnimatorStateInfo> _current = new Dictionary<int, AnimatorStateInfo>();
		readonly Dictionary<string, List<StateMachineBehaviour>> _stateBehaviours = new Dictionary<string, List<StateMachineBehaviour>>();

		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		public float speed { get; set; } = 1f;

		public static int StringToHash(string name)
		{
			// FNV-1a: stable across runs, as the engine's hash is.
			unchecked
			{
				int hash = (int)2166136261;
				foreach (char c in name ?? "")
					hash = (hash ^ c) * 16777619;
				return hash;
			}
		}

		public void SetTrigger(string name) { _parameters[name] = true; }
		public void ResetTrigger(string name) { _parameters.Remove(name); }
		public void SetBool(string name, bool value) { _parameters[name] = value; }
		public void SetInteger(string name, int value) { _parameters[name] = value; }
		public void SetFloat(string name, float value) { _parameters[name] = value; }

		public bool GetBool(string name)
		{
			object v;
			return _parameters.TryGetValue(name, out v) && v is bool && (bool)v;
		}

		public int GetInteger(string name)
		{
			object v;
			return _parameters.TryGetValue(name, out v) && v is int ? (int)v : 0;
		}

		public float GetFloat(string name)
		{
			object v;
			return _parameters.TryGetValue(name, out v) && v is float ? (float)v : 0f;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			AnimatorStateInfo info;
			_current.TryGetValue(layerIndex, out info);
			return info;
		}

		public bool IsInTransition(int layerIndex)
		{
			return false;
		}

		public void Rebind()
		{
			_parameters.Clear();
		}

		/// <summary>Not an engine member: puts behaviours on a state, as the controller asset does.</summary>
		public void AddStateBehaviour(string stateName, StateMachineBehaviour behaviour)
		{
			List<StateMachineBehaviour> list;
			if (!_stateBehaviours.TryGetValue(stateName, out list))
				_stateBehaviours[stateName] = list = new List<StateMachineBehaviour>();
			list.Add(behaviour);
		}

		public T GetBehaviour<T>() where T : StateMachineBehaviour
		{
			T[] all = GetBehaviours<T>();
			return all.Length > 0 ? all[0] : null;
		}

		public T[] GetBehaviours<T>() where T : StateMachineBehaviour
		{
			var found = new List<T>();
			foreach (List<StateMachineBehaviour> list in _stateBehaviours.Values)
				foreach (StateMachineBehaviour b in list)
					if (b is T && !found.Contains((T)b))
						found.Add((T)b);
			return found.ToArray();
		}

		public void Play(string stateName, int layer = 0, float normalizedTime = 0f)
		{
			AnimatorStateInfo old;
			if (_current.TryGetValue(layer, out old))
				foreach (StateMachineBehaviour b in BehavioursOf(old.name))
					b.OnStateExit(this, old, layer);
			var info = new AnimatorStateInfo(stateName, "", normalizedTime);
			_current[layer] = info;
			foreach (StateMachineBehaviour b in BehavioursOf(stateName))
				b.OnStateEnter(this, info, layer);
		}

		/// <summary>Not an engine member: sends OnStateUpdate to the behaviours of the current state.</summary>
		public void UpdateState(int layer = 0)
		{
			AnimatorStateInfo info;
			if (_current.TryGetValue(layer, out info))
				foreach (StateMachineBehaviour b in BehavioursOf(info.name))
					b.OnStateUpdate(this, info, layer);
		}

		IEnumerable<StateMachineBehaviour> BehavioursOf(string stateName)
		{
			List<StateMachineBehaviour> list;
			return stateName != null && _stateBehaviours.TryGetValue(stateName, out list) ? list.ToArray() : new StateMachineBehaviour[0];
		}
	}

	public partial struct AnimatorStateInfo
	{
		internal readonly string name;
		readonly string _tag;

		internal AnimatorStateInfo(string name, string tag, float normalizedTime)
		{
			this.name = name;
			_tag = tag;
			this.normalizedTime = normalizedTime;
			length = 1f;
		}

		public float normalizedTime { get; private set; }
		public float length { get; private set; }

		public int shortNameHash
		{
			get { return Animator.StringToHash(name); }
		}

		public int fullPathHash
		{
			get { return Animator.StringToHash("Base Layer." + name); }
		}

		public int tagHash
		{
			get { return Animator.StringToHash(_tag); }
		}

		public bool IsName(string stateName)
		{
			return name != null && (stateName == name || stateName == "Base Layer." + name);
		}

		public bool IsTag(string tag)
		{
			return _tag == tag;
		}
	}

	public abstract partial class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	public partial class RuntimeAnimatorController : Object
	{
	}

	public partial struct Keyframe
	{
		public Keyframe(float time, float value)
		{
			this.time = time;
			this.value = value;
			inTangent = 0f;
			outTangent = 0f;
		}

		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			this.time = time;
			this.value = value;
			this.inTangent = inTangent;
			this.outTangent = outTangent;
		}

		public float time { get; set; }
		public float value { get; set; }
		public float inTangent { get; set; }
		public float outTangent { get; set; }
	}

	/// <summary>Evaluated as a piecewise cubic Hermite curve through the keys, as the engine does.</summary>
	public partial class AnimationCurve
	{
		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys ?? new Keyframe[0];
		}

		public Keyframe[] keys { get; set; }

		public int length
		{
			get { return keys.Length; }
		}

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			float tangent = (valueEnd - valueStart) / (timeEnd - timeStart);
			return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
		}

		public float Evaluate(float time)
		{
			if (keys.Length == 0)
				return 0f;
			if (time <= keys[0].time)
				return keys[0].value;
			Keyframe last = keys[keys.Length - 1];
			if (time >= last.time)
				return last.value;
			for (int i = 0; i < keys.Length - 1; i++)
			{
				Keyframe a = keys[i], b = keys[i + 1];
				if (time > b.time)
					continue;
				float dt = b.time - a.time;
				float t = (time - a.time) / dt;
				float t2 = t * t, t3 = t2 * t;
				return (2 * t3 - 3 * t2 + 1) * a.value + (t3 - 2 * t2 + t) * dt * a.outTangent
					+ (-2 * t3 + 3 * t2) * b.value + (t3 - t2) * dt * b.inTangent;
			}
			return last.value;
		}
	}
}
