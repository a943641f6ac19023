// Stand-in for UnityEngine.ScriptableObject (the Unity engine).
using System;

namespace UnityEngine
{
	public partial class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject
		{
			return (T)CreateInstance(typeof(T));
		}

		public static ScriptableObject CreateInstance(Type type)
		{
			var so = (ScriptableObject)Activator.CreateInstance(type, true);
			System.Reflection.MethodInfo awake = MonoBehaviour.FindMethod(type, "Awake");
			// Only Awake runs; Unity also calls OnEnable.
			if (awake != null)
				awake.Invoke(so, null);
			return so;
		}
	}
}
