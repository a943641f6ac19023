/*
 * Protobuf currency entry with a display image string and a name.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Currency
{
	public class GameCurrencyMessage : ProtobufMessage
	{
		public string displayImage;
		public string name;
	}
}
