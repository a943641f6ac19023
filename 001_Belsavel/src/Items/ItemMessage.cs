/*
 * Carries an item's id, key, name, quantity, icon, label replacement and bonus amount.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Items
{
	public class ItemMessage : ProtobufMessage
	{
		public int itemId;
		public string itemKey;
		public string name;
		public int quantity;
		public string icon;
		public string labelReplacement;
		public int bonusAmount;
	}
}
