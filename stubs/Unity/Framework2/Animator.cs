// Stand-in for the Unity engine's Animator.Update (issue 5, framework part 2).
namespace UnityEngine
{
	public partial class Animator
	{
		/// <summary>Evaluates the animator now; the stand-in sends OnStateUpdate on every layer it has entered.</summary>
		public void Update(float deltaTime)
		{
			foreach (int layer in new System.Collections.Generic.List<int>(_current.Keys))
				UpdateState(layer);
		}
	}
}
