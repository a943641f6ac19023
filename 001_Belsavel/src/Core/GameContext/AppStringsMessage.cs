using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// Localised strings by key.
	/// </summary>
	public class AppStringsMessage : ProtobufMapMessage<string, string>
	{
	}
}
