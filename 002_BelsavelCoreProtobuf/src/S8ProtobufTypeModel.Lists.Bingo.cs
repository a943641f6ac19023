/*
 * Converts nine list wrapper messages to and from the protobuf wire format, plus reading a tenth
 * (AppItemListMessage). Each wrapper holds one array field, values, stored as repeated field 1
 * with one length-delimited sub-message per element. Each Write checks that the object is exactly
 * the declared type, skips a null array and null elements, and frames every element with
 * StartSubItem/EndSubItem around the element type's own Write overload. Each Read walks the field
 * headers, gathers consecutive field-1 elements into a List through the element type's Read
 * overload, and stores them as an array; any other field number is skipped. Write and Read for one
 * type are mirror images, so a change to the field number or wire type has to be made in both.
 */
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
		/// AppItemMessage. When value is non-null it is filled in place; otherwise a new instance is
		/// made and noted with the reader.
		/// </summary>
		private static AppItemListMessage Read(AppItemListMessage value, global::ProtoBuf.ProtoReader reader)
		{
			// num is the field number of the next header. ReadFieldHeader returns 0 once the bytes
			// of this message, or of the enclosing sub-item, are used up, and that ends the loop.
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					// The instance is created lazily, on whichever field arrives first, so a
					// caller-supplied value is filled in place. A new one is registered with
					// NoteObject before any nested element is read.
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(value = new AppItemListMessage(), reader);
					}
					// Unknown fields are consumed and discarded, so data written with extra fields
					// still loads.
					reader.SkipField();
				}
				else
				{
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(value = new AppItemListMessage(), reader);
					}
					AppItemMessage[] array;
					List<AppItemMessage> list = new List<AppItemMessage>();
					// The current field number is captured so that TryReadFieldHeader below only
					// takes further headers carrying the same number. A different header is left
					// for the outer while loop.
					int fieldNumber = reader.FieldNumber;
					do
					{
						// StartSubItem limits the reader to this element's length-prefixed bytes.
						// The token returned here must go to EndSubItem, which moves the reader
						// past the element.
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Null is passed so that every element is read into a new object, not
						// merged into an earlier one.
						AppItemMessage item = Read((AppItemMessage)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					// The list is turned into an array of exactly the element count. For example,
					// three consecutive field-1 entries produce an array of length 3.
					array = new AppItemMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						// This assignment replaces values; it does not append to it. If field 1
						// shows up in two separate runs with another field between them, only the
						// later run's elements remain. Any array already on a caller-supplied
						// instance is likewise overwritten.
						value.values = array;
					}
				}
			}
			// Empty input never reaches the loop body, yet the method still returns a non-null,
			// registered instance. Its values is then whatever the constructor left.
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(value = new AppItemListMessage(), reader);
			}
			return value;
		}

		private static void Write(AppUserItemListMessage value, global::ProtoBuf.ProtoWriter writer)
		{
			// Only the exact declared type is accepted. An instance of a derived type goes to
			// ThrowUnexpectedSubtype instead of being written as this type.
			if (value.GetType() != typeof(AppUserItemListMessage))
			{
				ThrowUnexpectedSubtype(typeof(AppUserItemListMessage), value.GetType());
			}
			// A null array writes no bytes at all, and so does an empty one. On reading back, both
			// cases produce an instance whose values is never assigned.
			if (value.values == null)
			{
				return;
			}
			AppUserItemAmountMessage[] array = value.values;
			foreach (AppUserItemAmountMessage appUserItemAmountMessage in array)
			{
				// Null elements are left out of the output, so the array read back can be shorter.
				// For example, [a, null, b] is written as two field-1 entries and read back as an
				// array of length 2.
				if (appUserItemAmountMessage == null)
				{
					continue;
				}

				// WireType.String marks a length-delimited payload. That is the framing the
				// reader's StartSubItem expects for each element.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				// StartSubItem and EndSubItem bracket the element's bytes so that the writer can
				// emit its length prefix. The element's Write must run between the two calls.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(appUserItemAmountMessage, writer);
				Write(appUserItemAmountMessage, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static AppUserItemListMessage Read(AppUserItemListMessage value, global::ProtoBuf.ProtoReader reader)
		{
			// The loop runs over this message's field headers and stops at 0, meaning the end of
			// the current message or sub-item.
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(value = new AppUserItemListMessage(), reader);
					}
					reader.SkipField();
				}
				else
				{
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(value = new AppUserItemListMessage(), reader);
					}
					AppUserItemAmountMessage[] array;
					List<AppUserItemAmountMessage> list = new List<AppUserItemAmountMessage>();
					// Once the first field-1 header has been seen, the do/while loop pulls in
					// every immediately following field-1 header and consumes each element in
					// turn.
					int fieldNumber = reader.FieldNumber;
					do
					{
						// Each element is read inside its own sub-item bounds, so its Read cannot
						// run into the next element's bytes.
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						AppUserItemAmountMessage item = Read((AppUserItemAmountMessage)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					array = new AppUserItemAmountMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						// A second, separate run of field 1 would overwrite the elements collected
						// here.
						value.values = array;
					}
				}
			}
			if (value == null)
			{
				// When the input is empty, a new instance is still created and noted with the
				// reader, so callers never get null back.
				global::ProtoBuf.ProtoReader.NoteObject(value = new AppUserItemListMessage(), reader);
			}
			return value;
		}

		private static void Write(BingoEventListMessage value, global::ProtoBuf.ProtoWriter writer)
		{
			// The exact-type check runs before the null check on values, so a derived instance is
			// rejected even when it has nothing to write.
			if (value.GetType() != typeof(BingoEventListMessage))
			{
				ThrowUnexpectedSubtype(typeof(BingoEventListMessage), value.GetType());
			}
			if (value.values == null)
			{
				return;
			}
			BingoEventMessage[] array = value.values;
			// Elements are written in array order, and Read rebuilds them in the same order.
			foreach (BingoEventMessage bingoEventMessage in array)
			{
				if (bingoEventMessage == null)
				{
					continue;
				}

				// Every element carries its own field-1 header; the elements are not packed into
				// one block.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(bingoEventMessage, writer);
				// Nested element bytes come from the BingoEventMessage overload of Write, chosen
				// by the element's static type.
				Write(bingoEventMessage, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static BingoEventListMessage Read(BingoEventListMessage value, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			// A value of 0 returned by ReadFieldHeader ends the loop; positive numbers are field
			// numbers.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(value = new BingoEventListMessage(), reader);
					}
					// Skipped fields are not kept anywhere, so writing this instance back out
					// leaves them out.
					reader.SkipField();
				}
				else
				{
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(value = new BingoEventListMessage(), reader);
					}
					BingoEventMessage[] array;
					List<BingoEventMessage> list = new List<BingoEventMessage>();
					int fieldNumber = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Elements are collected in wire order. Nothing is checked for duplicates,
						// so repeated identical events stay as separate entries.
						BingoEventMessage item = Read((BingoEventMessage)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					array = new BingoEventMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						// values ends up with only the elements of the last contiguous run of
						// field 1.
						value.values = array;
					}
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(value = new BingoEventListMessage(), reader);
			}
			return value;
		}

		private static void Write(CollectionRewardListMessage value, global::ProtoBuf.ProtoWriter writer)
		{
			// The Write for each type in this set follows the same pattern: an exact-type check,
			// an early return on a null array, then one framed sub-message per non-null element.
			if (value.GetType() != typeof(CollectionRewardListMessage))
			{
				ThrowUnexpectedSubtype(typeof(CollectionRewardListMessage), value.GetType());
			}
			if (value.values == null)
			{
				return;
			}
			CollectionRewardMessage[] array = value.values;
			foreach (CollectionRewardMessage collectionRewardMessage in array)
			{
				// Skipping nulls here keeps Read from ever getting a null reward element, because
				// Read only adds objects it has built.
				if (collectionRewardMessage == null)
				{
					continue;
				}

				// Field number 1 must match the check num != 1 in the matching Read, or the
				// elements would be skipped as unknown.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(collectionRewardMessage, writer);
				Write(collectionRewardMessage, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static CollectionRewardListMessage Read(CollectionRewardListMessage value, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(value = new CollectionRewardListMessage(), reader);
					}
					reader.SkipField();
				}
				else
				{
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(value = new CollectionRewardListMessage(), reader);
					}
					CollectionRewardMessage[] array;
					List<CollectionRewardMessage> list = new List<CollectionRewardMessage>();
					// The field number stays fixed for the whole run; a header for any other field
					// ends collection and goes back to the outer loop.
					int fieldNumber = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						CollectionRewardMessage item = Read((CollectionRewardMessage)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					// The array is sized from list.Count, so it never holds unused trailing slots.
					array = new CollectionRewardMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						value.values = array;
					}
				}
			}
			// This is the one path that creates an instance when the input has no fields at all.
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(value = new CollectionRewardListMessage(), reader);
			}
			return value;
		}

		private static void Write(MysteryChestPayoutListMessage value, global::ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(MysteryChestPayoutListMessage))
			{
				ThrowUnexpectedSubtype(typeof(MysteryChestPayoutListMessage), value.GetType());
			}
			if (value.values == null)
			{
				return;
			}
			// A local copy of the array reference is iterated, so the loop walks the array that
			// values pointed to when writing began.
			MysteryChestPayoutMessage[] array = value.values;
			foreach (MysteryChestPayoutMessage mysteryChestPayoutMessage in array)
			{
				if (mysteryChestPayoutMessage == null)
				{
					continue;
				}

				// Writing a header and then a framed sub-item per element yields the standard
				// encoding for a repeated embedded-message field.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(mysteryChestPayoutMessage, writer);
				Write(mysteryChestPayoutMessage, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static MysteryChestPayoutListMessage Read(MysteryChestPayoutListMessage value, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (value == null)
					{
						// A non-null value passed by the caller is used as-is and never replaced
						// by a new instance.
						global::ProtoBuf.ProtoReader.NoteObject(value = new MysteryChestPayoutListMessage(), reader);
					}
					reader.SkipField();
				}
				else
				{
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(value = new MysteryChestPayoutListMessage(), reader);
					}
					MysteryChestPayoutMessage[] array;
					List<MysteryChestPayoutMessage> list = new List<MysteryChestPayoutMessage>();
					int fieldNumber = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Each payout element is decoded by its own Read overload, working inside
						// the bounds set by StartSubItem.
						MysteryChestPayoutMessage item = Read((MysteryChestPayoutMessage)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					array = new MysteryChestPayoutMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						// The collected payouts replace any earlier contents of values.
						value.values = array;
					}
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(value = new MysteryChestPayoutListMessage(), reader);
			}
			return value;
		}

		private static void Write(PathfindingRoomListMessage value, global::ProtoBuf.ProtoWriter writer)
		{
			// Derived types are rejected at this point instead of being written with only this
			// type's fields.
			if (value.GetType() != typeof(PathfindingRoomListMessage))
			{
				ThrowUnexpectedSubtype(typeof(PathfindingRoomListMessage), value.GetType());
			}
			if (value.values == null)
			{
				return;
			}
			PathfindingRoomMessage[] array = value.values;
			foreach (PathfindingRoomMessage pathfindingRoomMessage in array)
			{
				if (pathfindingRoomMessage == null)
				{
					continue;
				}

				// Every non-null room element gets a header for field 1 with length-delimited
				// framing.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(pathfindingRoomMessage, writer);
				Write(pathfindingRoomMessage, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static PathfindingRoomListMessage Read(PathfindingRoomListMessage value, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (value == null)
					{
						// NoteObject runs immediately after the new instance is made, before
						// SkipField consumes the unknown field.
						global::ProtoBuf.ProtoReader.NoteObject(value = new PathfindingRoomListMessage(), reader);
					}
					reader.SkipField();
				}
				else
				{
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(value = new PathfindingRoomListMessage(), reader);
					}
					PathfindingRoomMessage[] array;
					List<PathfindingRoomMessage> list = new List<PathfindingRoomMessage>();
					int fieldNumber = reader.FieldNumber;
					do
					{
						// StartSubItem must be paired with EndSubItem using the same token,
						// otherwise the reader's position after the element is wrong.
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						PathfindingRoomMessage item = Read((PathfindingRoomMessage)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					array = new PathfindingRoomMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						// Elements from an earlier, separate run of field 1 are lost at this
						// assignment.
						value.values = array;
					}
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(value = new PathfindingRoomListMessage(), reader);
			}
			return value;
		}

		private static void Write(PowerUpListMessage value, global::ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(PowerUpListMessage))
			{
				ThrowUnexpectedSubtype(typeof(PowerUpListMessage), value.GetType());
			}
			// A null values produces an empty encoding. That cannot be told apart from an empty
			// array when reading back.
			if (value.values == null)
			{
				return;
			}
			PowerUpMessage[] array = value.values;
			foreach (PowerUpMessage powerUpMessage in array)
			{
				if (powerUpMessage == null)
				{
					continue;
				}

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(powerUpMessage, writer);
				// The element is written through the PowerUpMessage overload, which is chosen at
				// compile time from the element's type.
				Write(powerUpMessage, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static PowerUpListMessage Read(PowerUpListMessage value, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(value = new PowerUpListMessage(), reader);
					}
					reader.SkipField();
				}
				else
				{
					if (value == null)
					{
						// As in every Read here, creation is deferred until the first header, so
						// that a supplied instance is reused.
						global::ProtoBuf.ProtoReader.NoteObject(value = new PowerUpListMessage(), reader);
					}
					PowerUpMessage[] array;
					List<PowerUpMessage> list = new List<PowerUpMessage>();
					int fieldNumber = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						PowerUpMessage item = Read((PowerUpMessage)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						// No element read here can be null, because Read with a null argument
						// returns a new or filled instance.
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					array = new PowerUpMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						value.values = array;
					}
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(value = new PowerUpListMessage(), reader);
			}
			return value;
		}

		private static void Write(PowerUpUseListMessage value, global::ProtoBuf.ProtoWriter writer)
		{
			// Rejects anything other than exactly PowerUpUseListMessage before touching values.
			if (value.GetType() != typeof(PowerUpUseListMessage))
			{
				ThrowUnexpectedSubtype(typeof(PowerUpUseListMessage), value.GetType());
			}
			if (value.values == null)
			{
				return;
			}
			PowerUpUseMessage[] array = value.values;
			foreach (PowerUpUseMessage powerUpUseMessage in array)
			{
				// Null entries are dropped during writing, so an array of all nulls writes
				// nothing.
				if (powerUpUseMessage == null)
				{
					continue;
				}

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(powerUpUseMessage, writer);
				Write(powerUpUseMessage, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static PowerUpUseListMessage Read(PowerUpUseListMessage value, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (value == null)
					{
						// An unknown field still forces the instance into existence, so the
						// returned object is tied to this position in the stream.
						global::ProtoBuf.ProtoReader.NoteObject(value = new PowerUpUseListMessage(), reader);
					}
					reader.SkipField();
				}
				else
				{
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(value = new PowerUpUseListMessage(), reader);
					}
					PowerUpUseMessage[] array;
					List<PowerUpUseMessage> list = new List<PowerUpUseMessage>();
					int fieldNumber = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						PowerUpUseMessage item = Read((PowerUpUseMessage)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					// Worked example: two field-1 entries followed by an unknown field 2 give an
					// array of length 2, then field 2 is skipped.
					array = new PowerUpUseMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						value.values = array;
					}
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(value = new PowerUpUseListMessage(), reader);
			}
			return value;
		}

		private static void Write(RoomListMessage value, global::ProtoBuf.ProtoWriter writer)
		{
			// The type check compares GetType exactly, so even a matching subclass is not
			// accepted.
			if (value.GetType() != typeof(RoomListMessage))
			{
				ThrowUnexpectedSubtype(typeof(RoomListMessage), value.GetType());
			}
			if (value.values == null)
			{
				return;
			}
			RoomMessage[] array = value.values;
			foreach (RoomMessage roomMessage in array)
			{
				if (roomMessage == null)
				{
					continue;
				}

				// The header and sub-item framing here line up one-to-one with the StartSubItem
				// call in Read for each element.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(roomMessage, writer);
				Write(roomMessage, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static RoomListMessage Read(RoomListMessage value, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(value = new RoomListMessage(), reader);
					}
					reader.SkipField();
				}
				else
				{
					// The first field-1 header creates the instance if the caller passed null.
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(value = new RoomListMessage(), reader);
					}
					RoomMessage[] array;
					List<RoomMessage> list = new List<RoomMessage>();
					int fieldNumber = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						RoomMessage item = Read((RoomMessage)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					array = new RoomMessage[list.Count];
					list.CopyTo(array, 0);
					if (array != null)
					{
						value.values = array;
					}
				}
			}
			if (value == null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(value = new RoomListMessage(), reader);
			}
			return value;
		}

		/// <summary>
		/// Last of the Write methods, built on the same pattern as the others: reject subtypes,
		/// return early on a null array, frame each non-null tile.
		/// </summary>
		private static void Write(SpecialTileListMessage value, global::ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(SpecialTileListMessage))
			{
				ThrowUnexpectedSubtype(typeof(SpecialTileListMessage), value.GetType());
			}
			if (value.values == null)
			{
				return;
			}
			SpecialTileMessage[] array = value.values;
			foreach (SpecialTileMessage specialTileMessage in array)
			{
				if (specialTileMessage == null)
				{
					continue;
				}

				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(specialTileMessage, writer);
				// Bytes for each tile come from the SpecialTileMessage overload of Write, nested
				// inside its length-delimited frame.
				Write(specialTileMessage, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static SpecialTileListMessage Read(SpecialTileListMessage value, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(value = new SpecialTileListMessage(), reader);
					}
					// Unknown fields inside a tile list are dropped here, not kept.
					reader.SkipField();
				}
				else
				{
					if (value == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(value = new SpecialTileListMessage(), reader);
					}
					SpecialTileMessage[] array;
					List<SpecialTileMessage> list = new List<SpecialTileMessage>();
					int fieldNumber = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						SpecialTileMessage item = Read((SpecialTileMessage)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					array = new SpecialTileMessage[list.Count];
					list.CopyTo(array, 0);
					// This condition is reached only after an array has been allocated, so values
					// is set every time a run of field 1 ends.
					if (array != null)
					{
						value.values = array;
					}
				}
			}
			if (value == null)
			{
				// A message with no fields still comes back as a registered, non-null
				// SpecialTileListMessage.
				global::ProtoBuf.ProtoReader.NoteObject(value = new SpecialTileListMessage(), reader);
			}
			return value;
		}
	}
}
