/*
 * Notice data for a pathfinding room: the shared display notice, its header, sub-header, banner
 * and button texts, three image names and the room id.
 */
using Belsavel.Core.Protobuf;
using Belsavel.DisplayNotice;

namespace Belsavel.Game.Pathfinding.DisplayNotice
{
	public class PathfindingRoomNoticeMessage : ProtobufMessage, INoticeMessage
	{
		public DisplayNoticeMessage displayNotice;
		public string header;
		public string subHeader;
		public string banner;
		public string buttonText;
		public string backgroundImage;
		public string guideImage;
		public string centerImage;
		public int roomId;
	}
}
