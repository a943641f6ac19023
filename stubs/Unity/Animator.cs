// Stand-in for UnityEngine.Animator, AnimatorStateInfo and StateMachineBehaviour (the Unity engine).
// The Animator keeps its parameters and runs the state graph of its RuntimeAnimatorController, one
// step a frame (EngineLoop calls Update while it is enabled): a layer enters its default state, its
// state's time goes on, and the first transition whose conditions hold (and exit time, if it has one,
// is reached) switches state at once, consuming the triggers it tested. The state's behaviours get
// OnStateEnter, OnStateUpdate and OnStateExit. A transition to a sub-state machine enters its first
// state and sends the machine's behaviours OnStateMachineEnter first. Parameters start at their
// controller defaults. Disabled (or its GameObject deactivated), it drops its state and parameters and
// starts over from its default state when enabled again, as the engine's does. Nothing is animated.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public partial class Animator : Behaviour
	{
		[NonSerialized] readonly Dictionary<int, float> _values = new Dictionary<int, float>();
		[NonSerialized] readonly HashSet<int> _triggers = new HashSet<int>();
		RuntimeAnimatorController _controller;
		[NonSerialized] Layer[] _layers;

		sealed class Layer
		{
			public RuntimeAnimatorController.State state;
			public RuntimeAnimatorController.State pending;
			public float pendingTime;
			public float time;
			public bool entered;
			public readonly Dictionary<RuntimeAnimatorController.State, StateMachineBehaviour[]> behaviours = new Dictionary<RuntimeAnimatorController.State, StateMachineBehaviour[]>();
			public readonly Dictionary<RuntimeAnimatorController.StateMachine, StateMachineBehaviour[]> machineBehaviours = new Dictionary<RuntimeAnimatorController.StateMachine, StateMachineBehaviour[]>();
		}

		public Animator()
		{
			EngineLoop.Track(this);
		}

		public RuntimeAnimatorController runtimeAnimatorController
		{
			get { return _controller; }
			set
			{
				_controller = value;
				_layers = null;
				if (value != null)
					foreach (KeyValuePair<string, float> parameter in value.defaults)
						_values[StringToHash(parameter.Key)] = parameter.Value;
			}
		}

		/// <summary>
		/// Drops the layers' state and the parameters (the Animator was disabled or its GameObject
		/// deactivated); the state machine behaviours stay.
		/// </summary>
		internal void Rewind()
		{
			if (_layers != null)
				foreach (Layer layer in _layers)
				{
					layer.state = layer.pending = null;
					layer.time = 0f;
					layer.entered = false;
				}
			_values.Clear();
			_triggers.Clear();
			if (_controller != null)
				foreach (KeyValuePair<string, float> parameter in _controller.defaults)
					_values[StringToHash(parameter.Key)] = parameter.Value;
		}

		/// <summary>The layers' state, made afresh (with this Animator's own behaviours) for each controller.</summary>
		Layer[] Layers
		{
			get
			{
				if (_layers != null)
					return _layers;
				_layers = new Layer[_controller == null ? 0 : _controller.layerCount];
				for (int i = 0; i < _layers.Length; i++)
				{
					_layers[i] = new Layer();
					foreach (RuntimeAnimatorController.State s in _controller.states.Where(s => s.layer == i))
						_layers[i].behaviours[s] = s.behaviours.Select(b => (StateMachineBehaviour)b.MemberwiseCopy()).ToArray();
					foreach (RuntimeAnimatorController.StateMachine m in _controller.stateMachines.Where(m => m.layer == i))
						_layers[i].machineBehaviours[m] = m.behaviours.Select(b => (StateMachineBehaviour)b.MemberwiseCopy()).ToArray();
				}
				return _layers;
			}
		}

		/// <summary>CRC-32 of the name, as the engine hashes state and parameter names.</summary>
		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFFu;
			foreach (byte b in Encoding.UTF8.GetBytes(name ?? ""))
			{
				crc ^= b;
				for (int k = 0; k < 8; k++)
					crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
			}
			return (int)~crc;
		}

		float Get(int id)
		{
			float v;
			return _values.TryGetValue(id, out v) ? v : 0f;
		}

		public void SetTrigger(string name) { SetTrigger(StringToHash(name)); }
		public void SetTrigger(int id) { _triggers.Add(id); }
		public void ResetTrigger(string name) { ResetTrigger(StringToHash(name)); }
		public void ResetTrigger(int id) { _triggers.Remove(id); }
		public void SetBool(string name, bool value) { SetBool(StringToHash(name), value); }
		public void SetBool(int id, bool value) { _values[id] = value ? 1f : 0f; }
		public bool GetBool(string name) { return GetBool(StringToHash(name)); }
		public bool GetBool(int id) { return Get(id) != 0f; }
		public void SetInteger(string name, int value) { SetInteger(StringToHash(name), value); }
		public void SetInteger(int id, int value) { _values[id] = value; }
		public int GetInteger(string name) { return GetInteger(StringToHash(name)); }
		public int GetInteger(int id) { return (int)Get(id); }
		public void SetFloat(string name, float value) { SetFloat(StringToHash(name), value); }
		public void SetFloat(int id, float value) { _values[id] = value; }
		public float GetFloat(string name) { return GetFloat(StringToHash(name)); }
		public float GetFloat(int id) { return Get(id); }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			Layer layer = Layers[layerIndex];
			return Info(layer.state, layer.time, layerIndex);
		}

		AnimatorStateInfo Info(RuntimeAnimatorController.State state, float time, int layerIndex)
		{
			if (state == null)
				return default(AnimatorStateInfo);
			return new AnimatorStateInfo
			{
				shortNameHash = StringToHash(state.name),
				fullPathHash = StringToHash(_controller.LayerName(layerIndex) + "." + state.name),
				tagHash = StringToHash(state.tag ?? ""),
				length = state.length,
				normalizedTime = state.length > 0f ? time / state.length : 0f
			};
		}

		public bool IsInTransition(int layerIndex)
		{
			return false;
		}

		public T[] GetBehaviours<T>() where T : StateMachineBehaviour
		{
			return Layers.SelectMany(l => l.behaviours.Values.Concat(l.machineBehaviours.Values).SelectMany(b => b)).OfType<T>().ToArray();
		}

		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			Play(StringToHash(stateName), layer, normalizedTime);
		}

		/// <summary>Goes to the state (by short name or full path hash) at the next step.</summary>
		public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			Layer[] layers = Layers;
			for (int i = 0; i < layers.Length; i++)
			{
				if (layer >= 0 && layer != i)
					continue;
				RuntimeAnimatorController.State s = _controller.states.FirstOrDefault(st => st.layer == i &&
					(StringToHash(st.name) == stateNameHash || StringToHash(_controller.LayerName(i) + "." + st.name) == stateNameHash));
				if (s == null)
					continue;
				layers[i].pending = s;
				layers[i].pendingTime = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime * s.length;
			}
		}

		public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity)
		{
			Play(stateName, layer, normalizedTimeOffset);
		}

		/// <summary>Runs one step of the state graph (EngineLoop calls it each frame).</summary>
		public void Update(float deltaTime)
		{
			if (_controller == null)
				return;
			Layer[] layers = Layers;
			for (int i = 0; i < layers.Length && !destroyed && layers == _layers; i++)
				Step(layers[i], i, deltaTime);
		}

		void Step(Layer layer, int index, float deltaTime)
		{
			if (layer.pending != null)
			{
				RuntimeAnimatorController.State target = layer.pending;
				layer.pending = null;
				Switch(layer, index, target, layer.pendingTime);
				return;
			}
			if (!layer.entered)
			{
				RuntimeAnimatorController.State first = _controller.states.FirstOrDefault(s => s.layer == index);
				if (first == null)
					return;
				Switch(layer, index, first, 0f);
				return;
			}
			layer.time += deltaTime;
			Send(layer, index, (b, info) => b.OnStateUpdate(this, info, index));
			if (destroyed || layer.pending != null)
				return;
			float normalized = layer.state.length > 0f ? layer.time / layer.state.length : 1f;
			foreach (RuntimeAnimatorController.Transition t in _controller.transitions.OrderBy(tr => tr.from == null ? 0 : 1))
			{
				if (t.layer != index || (t.from != null && t.from != layer.state) || (t.from == null && t.to == layer.state))
					continue;
				if (t.hasExitTime && normalized < t.exitTime)
					continue;
				if (!t.conditions.All(Holds))
					continue;
				foreach (RuntimeAnimatorController.Condition c in t.conditions)
					_triggers.Remove(StringToHash(c.parameter));
				Switch(layer, index, t.to, 0f, t.toMachine);
				return;
			}
		}

		bool Holds(RuntimeAnimatorController.Condition c)
		{
			int id = StringToHash(c.parameter);
			float v = Get(id);
			switch (c.mode)
			{
				case AnimatorConditionMode.If: return _triggers.Contains(id) || v != 0f;
				case AnimatorConditionMode.IfNot: return !_triggers.Contains(id) && v == 0f;
				case AnimatorConditionMode.Greater: return v > c.threshold;
				case AnimatorConditionMode.Less: return v < c.threshold;
				case AnimatorConditionMode.Equals: return v == c.threshold;
				default: return v != c.threshold;
			}
		}

		void Switch(Layer layer, int index, RuntimeAnimatorController.State target, float time, RuntimeAnimatorController.StateMachine machine = null)
		{
			if (layer.entered)
				Send(layer, index, (b, info) => b.OnStateExit(this, info, index));
			layer.state = target;
			layer.time = time;
			layer.entered = true;
			if (machine != null && !destroyed)
				foreach (StateMachineBehaviour b in layer.machineBehaviours[machine])
				{
					try
					{
						b.OnStateMachineEnter(this, StringToHash(_controller.LayerName(index) + "." + machine.name));
					}
					catch (Exception e)
					{
						Debug.LogException(e);
					}
				}
			if (!destroyed)
				Send(layer, index, (b, info) => b.OnStateEnter(this, info, index));
		}

		void Send(Layer layer, int index, Action<StateMachineBehaviour, AnimatorStateInfo> message)
		{
			StateMachineBehaviour[] behaviours;
			if (layer.state == null || !layer.behaviours.TryGetValue(layer.state, out behaviours))
				return;
			AnimatorStateInfo info = Info(layer.state, layer.time, index);
			foreach (StateMachineBehaviour b in behaviours)
			{
				try
				{
					message(b, info);
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
			}
		}
	}

	public partial struct AnimatorStateInfo
	{
		public int fullPathHash { get; internal set; }
		public int shortNameHash { get; internal set; }
		public int tagHash { get; internal set; }
		public float normalizedTime { get; internal set; }
		public float length { get; internal set; }

		public bool IsName(string name)
		{
			int hash = Animator.StringToHash(name);
			return hash == fullPathHash || hash == shortNameHash;
		}

		public bool IsTag(string tag)
		{
			return Animator.StringToHash(tag) == tagHash;
		}
	}

	public abstract partial class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}

		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}

		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}

		public virtual void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}

		public virtual void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}
	}

	public enum AnimatorConditionMode
	{
		If = 1,
		IfNot = 2,
		Greater = 3,
		Less = 4,
		Equals = 6,
		NotEqual = 7
	}

	/// <summary>
	/// The state graph an Animator runs. In the engine it is authored in the editor; here it is built
	/// in code (AddState, AddTransition, AddCondition) or read from a .controller file in Resources.
	/// The first state added to a layer is its default state.
	/// </summary>
	public partial class RuntimeAnimatorController : Object
	{
		internal readonly List<State> states = new List<State>();
		internal readonly List<Transition> transitions = new List<Transition>();
		internal readonly List<StateMachine> stateMachines = new List<StateMachine>();
		internal readonly Dictionary<string, float> defaults = new Dictionary<string, float>();
		readonly List<string> _layerNames = new List<string> { "Base Layer" };

		public sealed class State
		{
			public string name;
			public string tag;
			public int layer;
			/// <summary>Seconds of one pass of the state (its normalizedTime reaches 1 then).</summary>
			public float length = 1f;
			public readonly List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
		}

		/// <summary>A sub-state machine: states of a layer and its own behaviours; its first state is its entry.</summary>
		public sealed class StateMachine
		{
			public string name;
			public int layer;
			public readonly List<State> states = new List<State>();
			public readonly List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
		}

		public sealed class Condition
		{
			public string parameter;
			public AnimatorConditionMode mode;
			public float threshold;
		}

		public sealed class Transition
		{
			/// <summary>Null for a transition from any state.</summary>
			public State from;
			public State to;
			/// <summary>Set when the transition goes to a sub-state machine (entering its first state).</summary>
			public StateMachine toMachine;
			public int layer;
			public bool hasExitTime;
			public float exitTime;
			public readonly List<Condition> conditions = new List<Condition>();

			public Transition AddCondition(AnimatorConditionMode mode, float threshold, string parameter)
			{
				conditions.Add(new Condition { mode = mode, threshold = threshold, parameter = parameter });
				return this;
			}
		}

		internal int layerCount
		{
			get { return _layerNames.Count; }
		}

		internal string LayerName(int index)
		{
			return _layerNames[index];
		}

		/// <summary>Adds a layer after the base layer and returns its index.</summary>
		public int AddLayer(string name)
		{
			_layerNames.Add(name);
			return _layerNames.Count - 1;
		}

		public State AddState(string name, float length = 1f, int layer = 0, params StateMachineBehaviour[] behaviours)
		{
			var state = new State { name = name, length = length, layer = layer };
			state.behaviours.AddRange(behaviours);
			states.Add(state);
			return state;
		}

		public State FindState(string name, int layer = 0)
		{
			return states.FirstOrDefault(s => s.name == name && s.layer == layer);
		}

		/// <summary>The parameter's value before anything sets it (else 0, false).</summary>
		public void SetParameterDefault(string name, float value)
		{
			defaults[name] = value;
		}

		/// <summary>Groups states of a layer (already added) into a sub-state machine with its behaviours.</summary>
		public StateMachine AddStateMachine(string name, IEnumerable<string> stateNames, int layer = 0, params StateMachineBehaviour[] behaviours)
		{
			var machine = new StateMachine { name = name, layer = layer };
			machine.states.AddRange(stateNames.Select(n => FindState(n, layer)));
			machine.behaviours.AddRange(behaviours);
			if (machine.states.Count == 0 || machine.states.Contains(null))
				throw new ArgumentException("No states for state machine " + name);
			stateMachines.Add(machine);
			return machine;
		}

		/// <summary>
		/// A transition between states of a layer; from null (or "Any State") means from any state; to
		/// a sub-state machine's name enters that machine.
		/// </summary>
		public Transition AddTransition(string from, string to, int layer = 0, float exitTime = -1f)
		{
			StateMachine machine = stateMachines.FirstOrDefault(m => m.name == to && m.layer == layer);
			var t = new Transition
			{
				from = from == null || from == "Any State" ? null : FindState(from, layer),
				to = machine != null ? machine.states[0] : FindState(to, layer),
				toMachine = machine,
				layer = layer,
				hasExitTime = exitTime >= 0f,
				exitTime = exitTime
			};
			if (t.to == null || (from != null && from != "Any State" && t.from == null))
				throw new ArgumentException("No state named " + (t.to == null ? to : from));
			transitions.Add(t);
			return t;
		}
	}
}
