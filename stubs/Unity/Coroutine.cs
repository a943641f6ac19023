// Stand-in for the Unity engine's coroutines: Coroutine and the yield instructions. A coroutine is a
// stack of IEnumerators; EngineLoop resumes it once a frame when what it waits on is over.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class YieldInstruction
	{
	}

	public sealed partial class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator root;
		readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
		object _waitOn;
		float _resumeAt;
		internal int steppedFrame = -1;
		internal bool done;
		internal string invokeName;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			root = routine;
			_stack.Push(routine);
		}

		internal void Stop()
		{
			done = true;
			owner.coroutines.Remove(this);
		}

		internal bool Ready
		{
			get
			{
				if (_waitOn == null || _waitOn is WaitForEndOfFrame || _waitOn is WaitForFixedUpdate)
					return true;
				if (_waitOn is WaitForSeconds)
					return Time.time >= _resumeAt;
				if (_waitOn is WaitForSecondsRealtime)
					return Time.realtimeSinceStartup >= _resumeAt;
				if (_waitOn is Coroutine)
					return ((Coroutine)_waitOn).done;
				if (_waitOn is CustomYieldInstruction)
					return !((CustomYieldInstruction)_waitOn).keepWaiting;
				if (_waitOn is AsyncOperation)
					return ((AsyncOperation)_waitOn).isDone;
				return true;
			}
		}

		internal void Advance()
		{
			steppedFrame = Time.frameCount;
			while (_stack.Count > 0 && !done)
			{
				IEnumerator top = _stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					Stop();
					return;
				}
				if (!moved)
				{
					_stack.Pop();
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator)
				{
					_stack.Push((IEnumerator)current);
					continue;
				}
				_waitOn = current;
				if (current is WaitForSeconds)
					_resumeAt = Time.time + ((WaitForSeconds)current).seconds;
				else if (current is WaitForSecondsRealtime)
					_resumeAt = Time.realtimeSinceStartup + ((WaitForSecondsRealtime)current).waitTime;
				return;
			}
			if (!done)
				Stop();
		}
	}

	public sealed partial class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed partial class WaitForEndOfFrame : YieldInstruction
	{
	}

	public sealed partial class WaitForFixedUpdate : YieldInstruction
	{
	}

	public abstract partial class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }

		public object Current
		{
			get { return null; }
		}

		public bool MoveNext()
		{
			return keepWaiting;
		}

		public virtual void Reset()
		{
		}
	}

	public partial class WaitForSecondsRealtime : CustomYieldInstruction
	{
		public float waitTime { get; set; }
		float _until = -1f;

		public WaitForSecondsRealtime(float time)
		{
			waitTime = time;
		}

		public override bool keepWaiting
		{
			get
			{
				if (_until < 0f)
					_until = Time.realtimeSinceStartup + waitTime;
				return Time.realtimeSinceStartup < _until;
			}
		}
	}

	public sealed partial class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> _predicate;

		public WaitUntil(Func<bool> predicate)
		{
			_predicate = predicate;
		}

		public override bool keepWaiting
		{
			get { return !_predicate(); }
		}
	}

	public sealed partial class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> _predicate;

		public WaitWhile(Func<bool> predicate)
		{
			_predicate = predicate;
		}

		public override bool keepWaiting
		{
			get { return _predicate(); }
		}
	}

	public partial class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
		public int priority { get; set; }
		/// <summary>
		/// This defaults to false here; in Unity it defaults to true.
		/// </summary>
		public bool allowSceneActivation { get; set; }
		public event Action<AsyncOperation> completed;

		/// <summary>
		/// Handlers added after this has run are never called here; Unity calls a handler at once
		/// when it is added to an operation that is already done.
		/// </summary>
		internal void Complete()
		{
			isDone = true;
			progress = 1f;
			if (completed != null)
				completed(this);
		}
	}
}
