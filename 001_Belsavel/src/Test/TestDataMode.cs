namespace Belsavel.Test
{
	/// <summary>
	/// The kind of test data a performance test case runs with; the code names no value yet.
	/// </summary>
	public enum TestDataMode
	{
	}
}
