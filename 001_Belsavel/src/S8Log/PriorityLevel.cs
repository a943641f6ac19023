namespace Belsavel.S8Log
{
	/// <summary>
	/// Log priorities as the native logger numbers them (lower is more severe).
	/// </summary>
	public enum PriorityLevel
	{
		Fatal = 0,
		Alert = 100,
		Critical = 200,
		Error = 300,
		Warning = 400,
		Notice = 500,
		Info = 600,
		Debug = 700,
		NotSet = 800
	}
}
