/*
 * Free power-up notice data: the shared display notice, plus a header and a background name.
 */
using Belsavel.Core.Protobuf;
using Belsavel.DisplayNotice;

namespace Belsavel.Game.DisplayNotice
{
	public class FreePowerUpNoticeMessage : ProtobufMessage, INoticeMessage
	{
		public DisplayNoticeMessage displayNotice;
		public string header;
		public string background;
	}
}
