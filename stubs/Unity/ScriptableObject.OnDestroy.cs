// Stand-in for UnityEngine.ScriptableObject (the Unity engine): a destroyed scriptable object (a
// state machine behaviour, for one) gets its OnDestroy message, as in the engine.
namespace UnityEngine
{
	public partial class ScriptableObject
	{
		internal override void DestroyNow()
		{
			base.DestroyNow();
			System.Reflection.MethodInfo onDestroy = MonoBehaviour.FindMethod(GetType(), "OnDestroy");
			if (onDestroy != null)
				onDestroy.Invoke(this, null);
		}
	}
}
