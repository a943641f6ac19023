namespace Belsavel.Core.API
{
	/// <summary>
	/// A message StormAPI can send: each carries the request header.
	/// </summary>
	public interface IAPIRequest
	{
		RequestMessage RequestMessage { get; set; }
	}
}
