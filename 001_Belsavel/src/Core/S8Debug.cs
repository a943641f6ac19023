using System.Diagnostics;

namespace Belsavel.Core
{
	/// <summary>
	/// Debug logging helpers.
	/// </summary>
	public static class S8Debug
	{
		/// <summary>
		/// Logs the type and name of the calling method (the null objects call it when they are
		/// used, so a missing real object shows in the log).
		/// </summary>
		public static void LogMethod()
		{
			var method = new StackFrame(1).GetMethod();
			UnityEngine.Debug.Log(method.DeclaringType.Name + "." + method.Name);
		}
	}
}
