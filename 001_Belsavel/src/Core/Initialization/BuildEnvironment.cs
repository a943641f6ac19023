namespace Belsavel.Core.Initialization
{
	/// <summary>
	/// UNKNOWN to PROD are the environments the type model reads and writes (wire numbers 0 to 6).
	/// Local, Difl, Release, RC and Release_RC are the environments the client's configuration and
	/// download code pick; the type model has no wire number for them.
	/// </summary>
	public enum BuildEnvironment
	{
		UNKNOWN,
		DEV,
		BETA,
		DOGFOOD,
		STAGING,
		QA,
		PROD,
		Local,
		Difl,
		Release,
		RC,
		Release_RC
	}
}
