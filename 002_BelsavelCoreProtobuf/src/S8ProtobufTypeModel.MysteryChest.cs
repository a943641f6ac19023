/*
 * Reads and writes protobuf wire data for the mystery-chest payout messages, the chest-opening
 * change event and the pathfinding card tile messages, as static overloads on a partial
 * protobuf-net TypeModel. Each Read loops over field headers and creates its object on the first
 * field it sees, registering it with NoteObject. Nested messages go to the matching Read overload
 * between StartSubItem and EndSubItem. Repeated fields are appended to any array already present.
 * Each Write rejects subtypes, then emits fields in ascending field-number order, always writing
 * scalars and skipping null sub-messages and null array elements.
 */
namespace Belsavel.Core.Protobuf {
public sealed partial class S8ProtobufTypeModel : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// The incoming value may be null or an existing instance; with an instance, fields absent from
	/// the input keep their current values and only fields present on the wire are overwritten or
	/// appended.
	/// </summary>
	private static global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage Read(global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage value, ProtoBuf.ProtoReader source) {
		int field;
		// ReadFieldHeader returns zero at the end of the stream or of the current sub-item, which
		// ends the loop; a positive result is the field number used by the switch.
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1:
					// Every case creates the object on demand, so the first field seen, whatever
					// its number, decides when the instance is made and registered with the
					// reader.
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage(), source); {global::Belsavel.Game.PowerUps.PowerUpQuantityMessage[] newItems = value.rewardedPowerUps; 
					System.Collections.Generic.List<global::Belsavel.Game.PowerUps.PowerUpQuantityMessage> newItemsList = new System.Collections.Generic.List<Belsavel.Game.PowerUps.PowerUpQuantityMessage>();
					int fieldNumber = source.FieldNumber;
					// The first element's header has already been consumed; TryReadFieldHeader
					// takes the next header only when it repeats the same field number, so one run
					// of consecutive field-1 records is gathered. Each element is read from null,
					// giving a fresh object. The run is appended after any existing items: with
					// two stored power-ups and three read, the new array has length 5, old items
					// at indexes 0 and 1 and new ones at 2 to 4.
					do {global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source); var item = Read((global::Belsavel.Game.PowerUps.PowerUpQuantityMessage)null, source); ProtoBuf.ProtoReader.EndSubItem(token, source); newItemsList.Add(item);} while (source.TryReadFieldHeader(fieldNumber));var oldLength = (newItems==null) ? 0 : newItems.Length; global::Belsavel.Game.PowerUps.PowerUpQuantityMessage[] all_repeated = new global::Belsavel.Game.PowerUps.PowerUpQuantityMessage[oldLength + newItemsList.Count]; if(oldLength != 0) { newItems.CopyTo(all_repeated, 0); } newItemsList.CopyTo(all_repeated, oldLength);
				 if(all_repeated!=null) value.rewardedPowerUps = all_repeated; } continue;
				case 2:
					// The current currency group is passed in, so the nested Read can merge into
					// it instead of replacing it; the field is only reassigned when the nested
					// call yields a non-null result.
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage(), source); {global::Belsavel.Currency.GameCurrencyAmountGroupMessage tmp = value.rewardedCurrencyGroupMessage; global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source); var newVal = Read(tmp, source); ProtoBuf.ProtoReader.EndSubItem(token, source);
				 if (newVal != null) value.rewardedCurrencyGroupMessage = newVal;} continue;
				case 3:
					// Experience and collectible quantity are single varint int32 values; a
					// repeated header for the same field simply overwrites the earlier value.
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage(), source); {int newVal = source.ReadInt32();
				 value.rewardedExperience = newVal;} continue;
				case 4:
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage(), source); {int newVal = source.ReadInt32();
				 value.rewardedCollectibleQuantity = newVal;} continue;
				case 5:
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage(), source); {int[] newItems = value.rewardedCollectibleIds; 
					// The wire type tells packed from unpacked encoding: String means one
					// length-delimited block holding many varints, anything else means one value
					// per field header.
					global::ProtoBuf.WireType wiretype = source.WireType;System.Collections.Generic.List<int> newItemsList = new System.Collections.Generic.List<int>();
if (wiretype == global::ProtoBuf.WireType.String) { global::ProtoBuf.SubItemToken st = global::ProtoBuf.ProtoReader.StartSubItem(source);
 // In the packed branch, HasSubValue keeps returning true until the block's length is used up, so
 // every varint in the block is added before EndSubItem closes it.
 while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) { newItemsList.Add(source.ReadInt32());} global::ProtoBuf.ProtoReader.EndSubItem(st, source);}
															else {int fieldNumber = source.FieldNumber; do {newItemsList.Add(source.ReadInt32());} while (source.TryReadFieldHeader(fieldNumber));}var oldLength = (newItems==null) ? 0 : newItems.Length; int[] all_repeated = new int[oldLength + newItemsList.Count]; if(oldLength != 0) { newItems.CopyTo(all_repeated, 0); } newItemsList.CopyTo(all_repeated, oldLength);
				 // Collectible ids follow the same append rule as power-ups: existing ids stay
				 // first and new ones follow, so [7, 9] followed by a packed block of [4] gives
				 // [7, 9, 4].
				 if(all_repeated!=null) value.rewardedCollectibleIds = all_repeated; } continue;
				case 6:
					// Event rewards merge into any existing nested object in the same way as the
					// currency group.
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage(), source); {global::Belsavel.Game.BingoEvents.BingoEventPayoutRewardsMessage tmp = value.eventRewards; global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source); var newVal = Read(tmp, source); ProtoBuf.ProtoReader.EndSubItem(token, source);
				 if (newVal != null) value.eventRewards = newVal;} continue;
				default:
					// Unknown field numbers are skipped rather than rejected, but the object is
					// still created, so a message holding only unknown fields still yields an
					// instance.
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage(), source); source.SkipField(); break;
			}
		}
		// An empty input, or one that ends before any field, still returns a new default object
		// rather than null.
		if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage(), source); return value;
	}

	/// <summary>
	/// Reads the chest-opening change event; the field numbers run 1 to 8 and then jump to 100 for
	/// event payout rewards, so the switch has no cases between them.
	/// </summary>
	private static global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage Read(global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1:
					// The base change event data sits as a nested message in field 1 and merges
					// into any existing ChangeEventMessage.
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage(), source); {global::Belsavel.Core.ChangeEvents.ChangeEventMessage tmp = value.ChangeEventMessage; global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source); var newVal = Read(tmp, source); ProtoBuf.ProtoReader.EndSubItem(token, source);
				 if (newVal != null) value.ChangeEventMessage = newVal;} continue;
				case 2:
					// Chest count and room id are varint int32 values; each later occurrence
					// overwrites the previous one.
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage(), source); {int newVal = source.ReadInt32();
				 value.chestCount = newVal;} continue;
				case 3:
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage(), source); {int newVal = source.ReadInt32();
				 value.roomId = newVal;} continue;
				case 4:
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage(), source); {global::Belsavel.Currency.GameCurrencyAmountGroupMessage tmp = value.currencyCostGroupMessage; global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source); var newVal = Read(tmp, source); ProtoBuf.ProtoReader.EndSubItem(token, source);
				 if (newVal != null) value.currencyCostGroupMessage = newVal;} continue;
				case 5:
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage(), source); {global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage[] newItems = value.payoutRewards; 
					System.Collections.Generic.List<global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage> newItemsList = new System.Collections.Generic.List<Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage>();
					int fieldNumber = source.FieldNumber;
					// Each payout reward is decoded by the MysteryChestPayoutRewardMessage Read
					// above, starting from null, and the run of consecutive field-5 records is
					// appended to any rewards already stored.
					do {global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source); var item = Read((global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage)null, source); ProtoBuf.ProtoReader.EndSubItem(token, source); newItemsList.Add(item);} while (source.TryReadFieldHeader(fieldNumber));var oldLength = (newItems==null) ? 0 : newItems.Length; global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage[] all_repeated = new global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage[oldLength + newItemsList.Count]; if(oldLength != 0) { newItems.CopyTo(all_repeated, 0); } newItemsList.CopyTo(all_repeated, oldLength);
				 if(all_repeated!=null) value.payoutRewards = all_repeated; } continue;
				case 6:
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage(), source); {global::Belsavel.Game.Collectibles.CollectionRewardMessage[] newItems = value.collectionRewards; 
					System.Collections.Generic.List<global::Belsavel.Game.Collectibles.CollectionRewardMessage> newItemsList = new System.Collections.Generic.List<Belsavel.Game.Collectibles.CollectionRewardMessage>();
					int fieldNumber = source.FieldNumber;
					// Collection rewards use the same gather-then-append steps as payout rewards,
					// keyed on field 6.
					do {global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source); var item = Read((global::Belsavel.Game.Collectibles.CollectionRewardMessage)null, source); ProtoBuf.ProtoReader.EndSubItem(token, source); newItemsList.Add(item);} while (source.TryReadFieldHeader(fieldNumber));var oldLength = (newItems==null) ? 0 : newItems.Length; global::Belsavel.Game.Collectibles.CollectionRewardMessage[] all_repeated = new global::Belsavel.Game.Collectibles.CollectionRewardMessage[oldLength + newItemsList.Count]; if(oldLength != 0) { newItems.CopyTo(all_repeated, 0); } newItemsList.CopyTo(all_repeated, oldLength);
				 if(all_repeated!=null) value.collectionRewards = all_repeated; } continue;
				case 7:
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage(), source); {global::Belsavel.Game.Bingo.WinPatternMessage[] newItems = value.completedWinPatterns; 
					System.Collections.Generic.List<global::Belsavel.Game.Bingo.WinPatternMessage> newItemsList = new System.Collections.Generic.List<Belsavel.Game.Bingo.WinPatternMessage>();
					int fieldNumber = source.FieldNumber;
					// Completed win patterns use the same gather-then-append steps, keyed on field
					// 7.
					do {global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source); var item = Read((global::Belsavel.Game.Bingo.WinPatternMessage)null, source); ProtoBuf.ProtoReader.EndSubItem(token, source); newItemsList.Add(item);} while (source.TryReadFieldHeader(fieldNumber));var oldLength = (newItems==null) ? 0 : newItems.Length; global::Belsavel.Game.Bingo.WinPatternMessage[] all_repeated = new global::Belsavel.Game.Bingo.WinPatternMessage[oldLength + newItemsList.Count]; if(oldLength != 0) { newItems.CopyTo(all_repeated, 0); } newItemsList.CopyTo(all_repeated, oldLength);
				 if(all_repeated!=null) value.completedWinPatterns = all_repeated; } continue;
				case 8:
					// The flag is read as a varint boolean, so any non-zero value gives true.
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage(), source); {bool newVal = source.ReadBoolean();
				 value.isCollectionComplete = newVal;} continue;
				case 100:
					// Field 100 holds the event payout rewards as a nested message, merged into
					// any existing value.
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage(), source); {global::Belsavel.Game.BingoEvents.BingoEventPayoutRewardsMessage tmp = value.eventPayoutRewards; global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source); var newVal = Read(tmp, source); ProtoBuf.ProtoReader.EndSubItem(token, source);
				 if (newVal != null) value.eventPayoutRewards = newVal;} continue;
				default:
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage(), source); source.SkipField(); break;
			}
		}
		if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage(), source); return value;
	}

	private static void Write(global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage value, ProtoBuf.ProtoWriter dest) {
		// The exact runtime type must match; a subclass instance throws, because this method
		// writes only the fields it knows and would drop a subclass's extra data.
		if ((((object)value).GetType() != typeof(global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage), ((object)value).GetType());
		{global::Belsavel.Core.ChangeEvents.ChangeEventMessage tmp = value.ChangeEventMessage; if(tmp != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
		// Field 1 uses the String wire type; StartSubItem and EndSubItem bracket the nested bytes
		// so they get a length prefix. A null change event writes nothing and reads back as
		// whatever the reader's target already held.
		global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
		Write(tmp, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);}}
		{int val = value.chestCount; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest);}
		{int val = value.roomId; ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest);}
		{global::Belsavel.Currency.GameCurrencyAmountGroupMessage tmp = value.currencyCostGroupMessage; if(tmp != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
		// Chest count and room id above are written unconditionally, so zero values still go on
		// the wire; the currency cost group, by contrast, is omitted when null.
		global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
		Write(tmp, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);}}
		{global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage[] tmp = value.payoutRewards; if (tmp != null) foreach(global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage i in tmp) {if((object)i==null) continue; ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
		// Each payout reward becomes its own field-5 record, written by the
		// MysteryChestPayoutRewardMessage overload. Null elements are skipped, so an array [a,
		// null, b] writes two records and reads back as [a, b].
		global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i, dest);
		Write(i, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);}}
		{global::Belsavel.Game.Collectibles.CollectionRewardMessage[] tmp = value.collectionRewards; if (tmp != null) foreach(global::Belsavel.Game.Collectibles.CollectionRewardMessage i in tmp) {if((object)i==null) continue; ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
		// Collection rewards are written one field-6 record per non-null element, in array order.
		global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i, dest);
		Write(i, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);}}
		{global::Belsavel.Game.Bingo.WinPatternMessage[] tmp = value.completedWinPatterns; if (tmp != null) foreach(global::Belsavel.Game.Bingo.WinPatternMessage i in tmp) {if((object)i==null) continue; ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
		// Win patterns are written one field-7 record per non-null element, in array order.
		global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i, dest);
		Write(i, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);}}
		{bool val = value.isCollectionComplete; ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteBoolean(val, dest);}
		{global::Belsavel.Game.BingoEvents.BingoEventPayoutRewardsMessage tmp = value.eventPayoutRewards; if(tmp != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
		// The completion flag before this block is always written, even when false. Field 100 is
		// written last to keep ascending field order, and only when event payout rewards are
		// present.
		global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
		Write(tmp, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);}}
	}

	/// <summary>
	/// Reads a character tile: a varint id in field 1 and a nested tile message in field 2, merging
	/// into the value passed in.
	/// </summary>
	private static global::Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage Read(global::Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1:
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage(), source); {int newVal = source.ReadInt32();
				 value.characterTileId = newVal;} continue;
				case 2:
					// The existing nested tile is handed to its Read so that a second field-2
					// record merges into the first rather than replacing it.
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage(), source); {global::Belsavel.Game.Pathfinding.PathfindingCardTileMessage tmp = value.pathfindingCardTileMessage; global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source); var newVal = Read(tmp, source); ProtoBuf.ProtoReader.EndSubItem(token, source);
				 if (newVal != null) value.pathfindingCardTileMessage = newVal;} continue;
				default:
					// Unknown fields are skipped; the object is still created so that a non-null
					// result is returned.
					if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage(), source); source.SkipField(); break;
			}
		}
		// An empty input still yields a default character tile.
		if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage(), source); return value;
	}

	/// <summary>
	/// Writes a character tile; the id is always written, and the nested tile only when it is not
	/// null.
	/// </summary>
	private static void Write(global::Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage value, ProtoBuf.ProtoWriter dest) {
		// Rejects subtypes for the same reason as the change-event writer: only this exact type's
		// fields are known here.
		if ((((object)value).GetType() != typeof(global::Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage), ((object)value).GetType());
		{int val = value.characterTileId; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest);}
		{global::Belsavel.Game.Pathfinding.PathfindingCardTileMessage tmp = value.pathfindingCardTileMessage; if(tmp != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
		// The nested tile is length-prefixed by the sub-item bracketing, and its own Write
		// overload fills the content.
		global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
		Write(tmp, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);}}
	}

	/// <summary>
	/// Writes a pathfinding card: three varint counters in fields 1 to 3, always present, then
	/// three repeated tile lists in fields 4, 5 and 6.
	/// </summary>
	private static void Write(global::Belsavel.Game.Pathfinding.PathfindingCardMessage value, ProtoBuf.ProtoWriter dest) {
		// Exact-type check as in the other writers; a subclass instance throws before anything is
		// written.
		if ((((object)value).GetType() != typeof(global::Belsavel.Game.Pathfinding.PathfindingCardMessage))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Pathfinding.PathfindingCardMessage), ((object)value).GetType());
		{int val = value.cardIndex; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest);}
		{int val = value.winConditionCharacterCount; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest);}
		{int val = value.winConditionTargetCount; ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest);}
		{global::Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage[] tmp = value.characterTiles; if (tmp != null) foreach(global::Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage i in tmp) {if((object)i==null) continue; ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
		// Each non-null character tile is written as its own field-4 record through the character
		// tile writer above; null entries leave no record.
		global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i, dest);
		Write(i, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);}}
		{global::Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage[] tmp = value.targetTiles; if (tmp != null) foreach(global::Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage i in tmp) {if((object)i==null) continue; ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
		// Target tiles follow the same rule in field 5, one length-prefixed record per non-null
		// element.
		global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i, dest);
		Write(i, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);}}
		{global::Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage[] tmp = value.presetTiles; if (tmp != null) foreach(global::Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage i in tmp) {if((object)i==null) continue; ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
		// Preset tiles follow the same rule in field 6, so a reader sees them after all character
		// and target tiles.
		global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i, dest);
		Write(i, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);}}
	}
}
}
