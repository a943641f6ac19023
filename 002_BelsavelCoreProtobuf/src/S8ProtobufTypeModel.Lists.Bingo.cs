using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.BingoEvents;
using Belsavel.Game.Collectibles;
using Belsavel.Game.Items;
using Belsavel.Game.MysteryChest;
using Belsavel.Game.Pathfinding;
using Belsavel.Game.PowerUps;


namespace Belsavel.Core.Protobuf
{
	public sealed partial class S8ProtobufTypeModel : global::ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Reads an AppItemListMessage whose only known field is 1, a repeated nested
		/// AppItemMessage. When a is non-null it is filled in place; otherwise a new instance is
		/// made and noted with the reader.
		/// </summary>
		private static AppItemListMessage Read(AppItemListMessage a, global::ProtoBuf.ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						// Unknown field numbers are skipped rather than rejected. This lets input
						// carrying extra fields still decode into this list.
						global::ProtoBuf.ProtoReader.NoteObject(a = new AppItemListMessage(), b);
					}
					b.SkipField();
				}
				else
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new AppItemListMessage(), b);
					}
					AppItemMessage[] array;
					List<AppItemMessage> list = new List<AppItemMessage>();
					// Consecutive entries with this same field number are gathered into one array.
					// If field 1 shows up again after some other field, a fresh array replaces the
					// earlier one instead of being appended to it.
					int fieldNumber = b.FieldNumber;
					do
					{
						// Each entry is its own length-prefixed nested message. StartSubItem
						// limits the nested reader to that length, so a short entry cannot read
						// into the next one.
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
						AppItemMessage item = Read((AppItemMessage)null, b);
						// EndSubItem must be paired with the token from StartSubItem before the
						// next header is tried. Otherwise the reader stays inside the entry's
						// bounds and the following header is misread.
						global::ProtoBuf.ProtoReader.EndSubItem(token, b);
						list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
					array = new AppItemMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						// An empty run cannot reach here, because the do-while always reads at
						// least one entry. A message with no field 1 at all leaves values
						// unassigned.
						a.values = array;
					}
				}
			}
			// The object is created even when the input has no fields at all. This means an empty
			// message decodes to an empty list object, never to null.
			if (a == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(a = new AppItemListMessage(), b);
			}
			return a;
		}

		/// <summary>
		/// Writes each non-null AppUserItemAmountMessage as a repeated field 1, in array order.
		/// </summary>
		private static void Write(AppUserItemListMessage a, global::ProtoBuf.ProtoWriter b)
		{
			// Only the exact type is written. A subclass would carry members this writer knows
			// nothing about, so it throws instead of silently dropping them.
			if (a.GetType() != typeof(AppUserItemListMessage))
			{
				ThrowUnexpectedSubtype(typeof(AppUserItemListMessage), a.GetType());
			}
			// A null array writes no bytes at all. On the wire this is the same as an empty array,
			// and both read back as a list whose values are left unset.
			if (a.values == null)
			{
				return;
			}
			AppUserItemAmountMessage[] array = a.values;
			foreach (AppUserItemAmountMessage appUserItemAmountMessage in array)
			{
				// Null entries are dropped without a placeholder. A list like [x, null, y] reads
				// back as two entries, so positions after a null shift down by one.
				if (appUserItemAmountMessage == null)
				{
					continue;
				}

				// WireType.String is the length-delimited type. The Read side expects field 1 with
				// this type for each entry.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
				// The token ties the length prefix to this entry. EndSubItem then fills in the
				// length once the entry's own fields are written.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(appUserItemAmountMessage, b);
				Write(appUserItemAmountMessage, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}

		/// <summary>
		/// This follows the same layout as the AppItemListMessage reader, with
		/// AppUserItemAmountMessage entries. Consecutive field-1 runs become the values array, and
		/// other fields are skipped.
		/// </summary>
		private static AppUserItemListMessage Read(AppUserItemListMessage a, global::ProtoBuf.ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new AppUserItemListMessage(), b);
					}
					b.SkipField();
				}
				else
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new AppUserItemListMessage(), b);
					}
					AppUserItemAmountMessage[] array;
					List<AppUserItemAmountMessage> list = new List<AppUserItemAmountMessage>();
					int fieldNumber = b.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
						AppUserItemAmountMessage item = Read((AppUserItemAmountMessage)null, b);
						global::ProtoBuf.ProtoReader.EndSubItem(token, b);
						list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
					array = new AppUserItemAmountMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						a.values = array;
					}
				}
			}
			if (a == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(a = new AppUserItemListMessage(), b);
			}
			return a;
		}

		/// <summary>
		/// Writes BingoEventMessage entries as repeated field 1. Null entries are omitted, and a
		/// null array writes nothing.
		/// </summary>
		private static void Write(BingoEventListMessage a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(BingoEventListMessage))
			{
				ThrowUnexpectedSubtype(typeof(BingoEventListMessage), a.GetType());
			}
			if (a.values == null)
			{
				return;
			}
			BingoEventMessage[] array = a.values;
			foreach (BingoEventMessage bingoEventMessage in array)
			{
				if (bingoEventMessage == null)
				{
					continue;
				}

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(bingoEventMessage, b);
				Write(bingoEventMessage, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}

		/// <summary>
		/// Reads repeated field 1 into BingoEventMessage entries. The result is never null, even
		/// for empty input.
		/// </summary>
		private static BingoEventListMessage Read(BingoEventListMessage a, global::ProtoBuf.ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new BingoEventListMessage(), b);
					}
					b.SkipField();
				}
				else
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new BingoEventListMessage(), b);
					}
					BingoEventMessage[] array;
					List<BingoEventMessage> list = new List<BingoEventMessage>();
					int fieldNumber = b.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
						BingoEventMessage item = Read((BingoEventMessage)null, b);
						global::ProtoBuf.ProtoReader.EndSubItem(token, b);
						list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
					array = new BingoEventMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						a.values = array;
					}
				}
			}
			if (a == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(a = new BingoEventListMessage(), b);
			}
			return a;
		}

		/// <summary>
		/// Writes CollectionRewardMessage entries as repeated field 1. The exact-type check and the
		/// null handling match the other list writers.
		/// </summary>
		private static void Write(CollectionRewardListMessage a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(CollectionRewardListMessage))
			{
				ThrowUnexpectedSubtype(typeof(CollectionRewardListMessage), a.GetType());
			}
			if (a.values == null)
			{
				return;
			}
			CollectionRewardMessage[] array = a.values;
			foreach (CollectionRewardMessage collectionRewardMessage in array)
			{
				if (collectionRewardMessage == null)
				{
					continue;
				}

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(collectionRewardMessage, b);
				Write(collectionRewardMessage, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}

		/// <summary>
		/// Reads repeated field 1 into CollectionRewardMessage entries. A later non-contiguous run
		/// of field 1 replaces the earlier array.
		/// </summary>
		private static CollectionRewardListMessage Read(CollectionRewardListMessage a, global::ProtoBuf.ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new CollectionRewardListMessage(), b);
					}
					b.SkipField();
				}
				else
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new CollectionRewardListMessage(), b);
					}
					CollectionRewardMessage[] array;
					List<CollectionRewardMessage> list = new List<CollectionRewardMessage>();
					int fieldNumber = b.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
						CollectionRewardMessage item = Read((CollectionRewardMessage)null, b);
						global::ProtoBuf.ProtoReader.EndSubItem(token, b);
						list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
					array = new CollectionRewardMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						a.values = array;
					}
				}
			}
			if (a == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(a = new CollectionRewardListMessage(), b);
			}
			return a;
		}

		/// <summary>
		/// Writes MysteryChestPayoutMessage entries as repeated field 1, keeping order and dropping
		/// nulls.
		/// </summary>
		private static void Write(MysteryChestPayoutListMessage a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(MysteryChestPayoutListMessage))
			{
				ThrowUnexpectedSubtype(typeof(MysteryChestPayoutListMessage), a.GetType());
			}
			if (a.values == null)
			{
				return;
			}
			MysteryChestPayoutMessage[] array = a.values;
			foreach (MysteryChestPayoutMessage mysteryChestPayoutMessage in array)
			{
				if (mysteryChestPayoutMessage == null)
				{
					continue;
				}

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(mysteryChestPayoutMessage, b);
				Write(mysteryChestPayoutMessage, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}

		/// <summary>
		/// Reads MysteryChestPayoutMessage entries from repeated field 1, one nested message per
		/// entry.
		/// </summary>
		private static MysteryChestPayoutListMessage Read(MysteryChestPayoutListMessage a, global::ProtoBuf.ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new MysteryChestPayoutListMessage(), b);
					}
					b.SkipField();
				}
				else
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new MysteryChestPayoutListMessage(), b);
					}
					MysteryChestPayoutMessage[] array;
					List<MysteryChestPayoutMessage> list = new List<MysteryChestPayoutMessage>();
					int fieldNumber = b.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
						MysteryChestPayoutMessage item = Read((MysteryChestPayoutMessage)null, b);
						global::ProtoBuf.ProtoReader.EndSubItem(token, b);
						list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
					array = new MysteryChestPayoutMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						a.values = array;
					}
				}
			}
			if (a == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(a = new MysteryChestPayoutListMessage(), b);
			}
			return a;
		}

		/// <summary>
		/// Writes PathfindingRoomMessage entries as repeated field 1. Order is preserved apart from
		/// omitted nulls.
		/// </summary>
		private static void Write(PathfindingRoomListMessage a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(PathfindingRoomListMessage))
			{
				ThrowUnexpectedSubtype(typeof(PathfindingRoomListMessage), a.GetType());
			}
			if (a.values == null)
			{
				return;
			}
			PathfindingRoomMessage[] array = a.values;
			foreach (PathfindingRoomMessage pathfindingRoomMessage in array)
			{
				if (pathfindingRoomMessage == null)
				{
					continue;
				}

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(pathfindingRoomMessage, b);
				Write(pathfindingRoomMessage, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}

		/// <summary>
		/// Reads PathfindingRoomMessage entries from repeated field 1, skipping any other field
		/// numbers.
		/// </summary>
		private static PathfindingRoomListMessage Read(PathfindingRoomListMessage a, global::ProtoBuf.ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new PathfindingRoomListMessage(), b);
					}
					b.SkipField();
				}
				else
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new PathfindingRoomListMessage(), b);
					}
					PathfindingRoomMessage[] array;
					List<PathfindingRoomMessage> list = new List<PathfindingRoomMessage>();
					int fieldNumber = b.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
						PathfindingRoomMessage item = Read((PathfindingRoomMessage)null, b);
						global::ProtoBuf.ProtoReader.EndSubItem(token, b);
						list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
					array = new PathfindingRoomMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						a.values = array;
					}
				}
			}
			if (a == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(a = new PathfindingRoomListMessage(), b);
			}
			return a;
		}

		/// <summary>
		/// Writes PowerUpMessage entries as repeated field 1, each in its own length-delimited
		/// block.
		/// </summary>
		private static void Write(PowerUpListMessage a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(PowerUpListMessage))
			{
				ThrowUnexpectedSubtype(typeof(PowerUpListMessage), a.GetType());
			}
			if (a.values == null)
			{
				return;
			}
			PowerUpMessage[] array = a.values;
			foreach (PowerUpMessage powerUpMessage in array)
			{
				if (powerUpMessage == null)
				{
					continue;
				}

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(powerUpMessage, b);
				Write(powerUpMessage, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}

		/// <summary>
		/// Reads PowerUpMessage entries from repeated field 1. Each entry is read starting from
		/// null, so it is always a new instance.
		/// </summary>
		private static PowerUpListMessage Read(PowerUpListMessage a, global::ProtoBuf.ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new PowerUpListMessage(), b);
					}
					b.SkipField();
				}
				else
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new PowerUpListMessage(), b);
					}
					PowerUpMessage[] array;
					List<PowerUpMessage> list = new List<PowerUpMessage>();
					int fieldNumber = b.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
						PowerUpMessage item = Read((PowerUpMessage)null, b);
						global::ProtoBuf.ProtoReader.EndSubItem(token, b);
						list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
					array = new PowerUpMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						a.values = array;
					}
				}
			}
			if (a == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(a = new PowerUpListMessage(), b);
			}
			return a;
		}

		/// <summary>
		/// Writes PowerUpUseMessage entries as repeated field 1. Only the exact
		/// PowerUpUseListMessage type is accepted.
		/// </summary>
		private static void Write(PowerUpUseListMessage a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(PowerUpUseListMessage))
			{
				ThrowUnexpectedSubtype(typeof(PowerUpUseListMessage), a.GetType());
			}
			if (a.values == null)
			{
				return;
			}
			PowerUpUseMessage[] array = a.values;
			foreach (PowerUpUseMessage powerUpUseMessage in array)
			{
				if (powerUpUseMessage == null)
				{
					continue;
				}

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(powerUpUseMessage, b);
				Write(powerUpUseMessage, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}

		/// <summary>
		/// Reads PowerUpUseMessage entries from repeated field 1. Input with no fields yields an
		/// empty list object.
		/// </summary>
		private static PowerUpUseListMessage Read(PowerUpUseListMessage a, global::ProtoBuf.ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new PowerUpUseListMessage(), b);
					}
					b.SkipField();
				}
				else
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new PowerUpUseListMessage(), b);
					}
					PowerUpUseMessage[] array;
					List<PowerUpUseMessage> list = new List<PowerUpUseMessage>();
					int fieldNumber = b.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
						PowerUpUseMessage item = Read((PowerUpUseMessage)null, b);
						global::ProtoBuf.ProtoReader.EndSubItem(token, b);
						list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
					array = new PowerUpUseMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						a.values = array;
					}
				}
			}
			if (a == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(a = new PowerUpUseListMessage(), b);
			}
			return a;
		}

		/// <summary>
		/// Writes RoomMessage entries as repeated field 1, dropping nulls.
		/// </summary>
		private static void Write(RoomListMessage a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(RoomListMessage))
			{
				ThrowUnexpectedSubtype(typeof(RoomListMessage), a.GetType());
			}
			if (a.values == null)
			{
				return;
			}
			RoomMessage[] array = a.values;
			foreach (RoomMessage roomMessage in array)
			{
				if (roomMessage == null)
				{
					continue;
				}

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(roomMessage, b);
				Write(roomMessage, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}

		/// <summary>
		/// Reads RoomMessage entries from repeated field 1 into a newly sized array that exactly
		/// matches the count read.
		/// </summary>
		private static RoomListMessage Read(RoomListMessage a, global::ProtoBuf.ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new RoomListMessage(), b);
					}
					b.SkipField();
				}
				else
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new RoomListMessage(), b);
					}
					RoomMessage[] array;
					List<RoomMessage> list = new List<RoomMessage>();
					int fieldNumber = b.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
						RoomMessage item = Read((RoomMessage)null, b);
						global::ProtoBuf.ProtoReader.EndSubItem(token, b);
						list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
					array = new RoomMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						a.values = array;
					}
				}
			}
			if (a == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(a = new RoomListMessage(), b);
			}
			return a;
		}

		/// <summary>
		/// Writes SpecialTileMessage entries as repeated field 1. A null values array produces zero
		/// bytes.
		/// </summary>
		private static void Write(SpecialTileListMessage a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(SpecialTileListMessage))
			{
				ThrowUnexpectedSubtype(typeof(SpecialTileListMessage), a.GetType());
			}
			if (a.values == null)
			{
				return;
			}
			SpecialTileMessage[] array = a.values;
			foreach (SpecialTileMessage specialTileMessage in array)
			{
				if (specialTileMessage == null)
				{
					continue;
				}

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(specialTileMessage, b);
				Write(specialTileMessage, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}

		/// <summary>
		/// Reads SpecialTileMessage entries from repeated field 1. This is the same layout as every
		/// other list type here.
		/// </summary>
		private static SpecialTileListMessage Read(SpecialTileListMessage a, global::ProtoBuf.ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new SpecialTileListMessage(), b);
					}
					b.SkipField();
				}
				else
				{
					if (a == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(a = new SpecialTileListMessage(), b);
					}
					SpecialTileMessage[] array;
					List<SpecialTileMessage> list = new List<SpecialTileMessage>();
					int fieldNumber = b.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
						SpecialTileMessage item = Read((SpecialTileMessage)null, b);
						global::ProtoBuf.ProtoReader.EndSubItem(token, b);
						list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
					array = new SpecialTileMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						a.values = array;
					}
				}
			}
			if (a == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(a = new SpecialTileListMessage(), b);
			}
			return a;
		}
	}
}
