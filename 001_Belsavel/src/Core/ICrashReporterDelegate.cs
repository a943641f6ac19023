/*
 * A named crash reporting back end that receives user identity and level, key-value pairs and
 * breadcrumbs.
 */
namespace Belsavel.Core {

public interface ICrashReporterDelegate {
	string CrashReporterName { get; }
	void SetUserIdentifier (string userIdentifier);
	void SetUserLevel (int level);
	void SetKeyValue (string key, string value);
	void LeaveBreadcrumb (string breadcrumb);
	/// <summary>
	/// User flows are begun, ended, failed or cancelled by name, with values given in cents.
	/// </summary>
	void BeginUserflow (string name, int valueInCents);
	void EndUserflow (string name);
	void FailUserflow (string name);
	void CancelUserflow (string name);
	void SetUserflowValue (string name, int valueInCents);
}

}
