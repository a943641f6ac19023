using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Where the app reports breadcrumbs and user flows for crash reports; here they go to the log.
	/// </summary>
	public class CrashReporterController
	{
		static CrashReporterController _instance;

		public static CrashReporterController Instance
		{
			get
			{
				if (_instance == null)
					_instance = new CrashReporterController();
				return _instance;
			}
		}

		public void LeaveBreadcrumb(string breadcrumb)
		{
			Debug.Log("Breadcrumb: " + breadcrumb);
		}

		public void EndUserflow(string name)
		{
			Debug.Log("Userflow ended: " + name);
		}

		public void FailUserflow(string name)
		{
			Debug.Log("Userflow failed: " + name);
		}
	}
}
