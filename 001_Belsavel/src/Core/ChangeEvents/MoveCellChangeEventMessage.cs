/*
 * Carries a cell id and a target x, z and rotation.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class MoveCellChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}
		public ulong cellId;
		public int targetX;
		public int targetZ;
		public int targetRotation;

		public MoveCellChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		/// <summary>
		/// Chains through this() so the ChangeEventMessage exists before the id and target are set.
		/// targetRotation is not a parameter and stays at zero unless assigned, so a move built
		/// this way always targets rotation 0.
		/// </summary>
		public MoveCellChangeEventMessage(ulong cellId, int targetX, int targetZ) : this()
		{
			this.cellId = cellId;
			this.targetX = targetX;
			this.targetZ = targetZ;
		}
	}
}
