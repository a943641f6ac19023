/*
 * Serializes and deserializes several list-wrapper messages and one change-event message, with one
 * static Write and Read pair per type. Each list wrapper is cast through object to ProtobufList<T>
 * to reach its values array. Write emits each non-null element as a repeated field 1, and Read
 * gathers consecutive field-1 entries into a fresh array. Element messages go through the matching
 * Write and Read overloads of this partial class, wrapped in StartSubItem and EndSubItem so each
 * element sits in its own length-delimited block. Read methods create their target lazily,
 * register it with NoteObject, skip unknown fields and never return null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
	public sealed partial class S8ProtobufTypeModel : TypeModel
	{
		/// <summary>
		/// Writes the leaderboard entries in array order as repeated field 1, each entry serialized
		/// by the TournamentLeaderboardMessage overload of Write.
		/// </summary>
		private static void Write(global::Belsavel.Game.Tournament.TournamentLeaderboardListMessage message, ProtoWriter writer)
		{
			// Comparing Type objects by reference demands an exact match, so an instance of a
			// derived type goes to ThrowUnexpectedSubtype instead of being written as the base
			// type with only part of its data.
			if (object.ReferenceEquals(message.GetType(), typeof(global::Belsavel.Game.Tournament.TournamentLeaderboardListMessage)))
			{
				// The cast goes through object so the compiler accepts the conversion to
				// ProtobufList<T>. A null values array writes no fields at all, which reads back
				// as an empty array or as the target's untouched values.
				global::Belsavel.Game.Tournament.TournamentLeaderboardMessage[] values = ((global::ProtobufList<global::Belsavel.Game.Tournament.TournamentLeaderboardMessage>)(object)message).values;
				if (values != null)
				{
					global::Belsavel.Game.Tournament.TournamentLeaderboardMessage[] array = values;
					foreach (global::Belsavel.Game.Tournament.TournamentLeaderboardMessage tournamentLeaderboardMessage in array)
					{
						// Null elements are dropped rather than written, so a values array of [a,
						// null, b] reads back as the two-element array [a, b], and every index
						// after the null shifts down by one.
						if (tournamentLeaderboardMessage != null)
						{
							// Field 1 with WireType.String marks a length-prefixed element. The
							// token from StartSubItem must reach EndSubItem after the element's
							// own Write, so the writer can close that block and fill in its
							// length.
							ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
							SubItemToken token = ProtoWriter.StartSubItem(tournamentLeaderboardMessage, writer);
							global::Belsavel.Core.Protobuf.S8ProtobufTypeModel.Write(tournamentLeaderboardMessage, writer);
							ProtoWriter.EndSubItem(token, writer);
						}
					}
				}
			}
			else
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Tournament.TournamentLeaderboardListMessage), message.GetType());
			}
		}

		/// <summary>
		/// Reads a leaderboard list into message, or into a new instance when message is null. The
		/// loop runs until ReadFieldHeader returns zero or less, at the end of the current sub-item
		/// or stream.
		/// </summary>
		private static global::Belsavel.Game.Tournament.TournamentLeaderboardListMessage Read(global::Belsavel.Game.Tournament.TournamentLeaderboardListMessage message, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber == 1)
				{
					// The instance is created only when a field arrives and is passed to
					// NoteObject at once, so the reader records it before any nested element is
					// read.
					if (message == null)
					{
						global::Belsavel.Game.Tournament.TournamentLeaderboardListMessage created = (message = new global::Belsavel.Game.Tournament.TournamentLeaderboardListMessage());
						ProtoReader.NoteObject(created, reader);
					}
					// Gathers one run of consecutive field-1 elements. The do loop relies on the
					// header just read being field 1, and TryReadFieldHeader consumes the next
					// header only when it has the same field number, leaving any other field for
					// the outer loop.
					List<global::Belsavel.Game.Tournament.TournamentLeaderboardMessage> list = new List<global::Belsavel.Game.Tournament.TournamentLeaderboardMessage>();
					int itemFieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Each element is read into a fresh object, with null passed as the
						// target, inside its own sub-item, so the element reader stops at the end
						// of that length-prefixed block.
						global::Belsavel.Game.Tournament.TournamentLeaderboardMessage tournamentLeaderboardMessage = global::Belsavel.Core.Protobuf.S8ProtobufTypeModel.Read((global::Belsavel.Game.Tournament.TournamentLeaderboardMessage)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(tournamentLeaderboardMessage);
					}
					while (reader.TryReadFieldHeader(itemFieldNumber));
					// The run becomes a new array that replaces the message's values rather than
					// appending to them. If field 1 appears in two runs with another field between
					// them, only the later run is kept, and a message passed in with existing
					// values loses them.
					global::Belsavel.Game.Tournament.TournamentLeaderboardMessage[] array = new global::Belsavel.Game.Tournament.TournamentLeaderboardMessage[list.Count];
					list.CopyTo(array, 0);
					global::Belsavel.Game.Tournament.TournamentLeaderboardMessage[] values = array;
					if (values != null)
					{
						((global::ProtobufList<global::Belsavel.Game.Tournament.TournamentLeaderboardMessage>)(object)message).values = values;
					}
				}
				else
				{
					// An unknown field still forces the instance to exist before it is skipped, so
					// a payload holding only unrecognized fields yields an empty list object.
					if (message == null)
					{
						global::Belsavel.Game.Tournament.TournamentLeaderboardListMessage created = (message = new global::Belsavel.Game.Tournament.TournamentLeaderboardListMessage());
						ProtoReader.NoteObject(created, reader);
					}
					reader.SkipField();
				}
			}
			// With a null message and no headers at all, a new empty instance is created and
			// registered here, so every path returns a non-null message.
			if (message == null)
			{
				global::Belsavel.Game.Tournament.TournamentLeaderboardListMessage created = (message = new global::Belsavel.Game.Tournament.TournamentLeaderboardListMessage());
				ProtoReader.NoteObject(created, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes room collection entries with the same layout as the leaderboard list: one field-1
		/// length-delimited block per non-null UserRoomCollectionMessage, in array order.
		/// </summary>
		private static void Write(global::Belsavel.Game.Collectibles.UserRoomCollectionListMessage message, ProtoWriter writer)
		{
			// Only the exact UserRoomCollectionListMessage type passes; a subclass instance throws
			// rather than being written.
			if (object.ReferenceEquals(message.GetType(), typeof(global::Belsavel.Game.Collectibles.UserRoomCollectionListMessage)))
			{
				global::Belsavel.Game.Collectibles.UserRoomCollectionMessage[] values = ((global::ProtobufList<global::Belsavel.Game.Collectibles.UserRoomCollectionMessage>)(object)message).values;
				if (values != null)
				{
					global::Belsavel.Game.Collectibles.UserRoomCollectionMessage[] array = values;
					foreach (global::Belsavel.Game.Collectibles.UserRoomCollectionMessage userRoomCollectionMessage in array)
					{
						// Skipping nulls means the element count on the wire can be smaller than
						// values.Length.
						if (userRoomCollectionMessage != null)
						{
							ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
							SubItemToken token = ProtoWriter.StartSubItem(userRoomCollectionMessage, writer);
							global::Belsavel.Core.Protobuf.S8ProtobufTypeModel.Write(userRoomCollectionMessage, writer);
							ProtoWriter.EndSubItem(token, writer);
						}
					}
				}
			}
			else
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Collectibles.UserRoomCollectionListMessage), message.GetType());
			}
		}

		/// <summary>
		/// Reads room collection entries; each run of field 1 replaces the values array, and other
		/// fields are skipped.
		/// </summary>
		private static global::Belsavel.Game.Collectibles.UserRoomCollectionListMessage Read(global::Belsavel.Game.Collectibles.UserRoomCollectionListMessage message, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber == 1)
				{
					if (message == null)
					{
						global::Belsavel.Game.Collectibles.UserRoomCollectionListMessage created = (message = new global::Belsavel.Game.Collectibles.UserRoomCollectionListMessage());
						ProtoReader.NoteObject(created, reader);
					}
					List<global::Belsavel.Game.Collectibles.UserRoomCollectionMessage> list = new List<global::Belsavel.Game.Collectibles.UserRoomCollectionMessage>();
					// Holds the field number of the current header, which is 1 at this point, so
					// TryReadFieldHeader keeps consuming only further field-1 headers.
					int itemFieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Each element starts from null, so a decoded element is a new object that
						// the nested Read builds.
						global::Belsavel.Game.Collectibles.UserRoomCollectionMessage userRoomCollectionMessage = global::Belsavel.Core.Protobuf.S8ProtobufTypeModel.Read((global::Belsavel.Game.Collectibles.UserRoomCollectionMessage)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(userRoomCollectionMessage);
					}
					while (reader.TryReadFieldHeader(itemFieldNumber));
					// A run of three field-1 entries gives a three-element array; a later run of
					// two entries would overwrite it with a two-element array.
					global::Belsavel.Game.Collectibles.UserRoomCollectionMessage[] array = new global::Belsavel.Game.Collectibles.UserRoomCollectionMessage[list.Count];
					list.CopyTo(array, 0);
					global::Belsavel.Game.Collectibles.UserRoomCollectionMessage[] values = array;
					if (values != null)
					{
						((global::ProtobufList<global::Belsavel.Game.Collectibles.UserRoomCollectionMessage>)(object)message).values = values;
					}
				}
				else
				{
					if (message == null)
					{
						global::Belsavel.Game.Collectibles.UserRoomCollectionListMessage created = (message = new global::Belsavel.Game.Collectibles.UserRoomCollectionListMessage());
						ProtoReader.NoteObject(created, reader);
					}
					reader.SkipField();
				}
			}
			// Returns a new empty instance when the input holds no fields and no message was
			// supplied.
			if (message == null)
			{
				global::Belsavel.Game.Collectibles.UserRoomCollectionListMessage created = (message = new global::Belsavel.Game.Collectibles.UserRoomCollectionListMessage());
				ProtoReader.NoteObject(created, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes room mastery entries as repeated field-1 sub-items, skipping null entries and
		/// rejecting any subtype of UserRoomMasteryListMessage.
		/// </summary>
		private static void Write(global::Belsavel.Game.RoomMastery.UserRoomMasteryListMessage message, ProtoWriter writer)
		{
			if (object.ReferenceEquals(message.GetType(), typeof(global::Belsavel.Game.RoomMastery.UserRoomMasteryListMessage)))
			{
				global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage[] values = ((global::ProtobufList<global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage>)(object)message).values;
				if (values != null)
				{
					global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage[] array = values;
					foreach (global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage userRoomMasteryMessage in array)
					{
						if (userRoomMasteryMessage != null)
						{
							// The header must precede StartSubItem, because the sub-item's length
							// prefix follows the field-1 tag on the wire.
							ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
							SubItemToken token = ProtoWriter.StartSubItem(userRoomMasteryMessage, writer);
							global::Belsavel.Core.Protobuf.S8ProtobufTypeModel.Write(userRoomMasteryMessage, writer);
							ProtoWriter.EndSubItem(token, writer);
						}
					}
				}
			}
			else
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.RoomMastery.UserRoomMasteryListMessage), message.GetType());
			}
		}

		/// <summary>
		/// Reads room mastery entries, following the same run-and-replace rule as the other message
		/// lists here.
		/// </summary>
		private static global::Belsavel.Game.RoomMastery.UserRoomMasteryListMessage Read(global::Belsavel.Game.RoomMastery.UserRoomMasteryListMessage message, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber == 1)
				{
					if (message == null)
					{
						global::Belsavel.Game.RoomMastery.UserRoomMasteryListMessage created = (message = new global::Belsavel.Game.RoomMastery.UserRoomMasteryListMessage());
						ProtoReader.NoteObject(created, reader);
					}
					List<global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage> list = new List<global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage>();
					// Captured before the loop because TryReadFieldHeader compares against this
					// number for each further entry.
					int itemFieldNumber = reader.FieldNumber;
					do
					{
						// Every element opens its own sub-item, and EndSubItem must follow the
						// element's Read so the reader resumes after that block.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage userRoomMasteryMessage = global::Belsavel.Core.Protobuf.S8ProtobufTypeModel.Read((global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(userRoomMasteryMessage);
					}
					while (reader.TryReadFieldHeader(itemFieldNumber));
					// Copies the run into an exactly sized array that replaces any values set
					// earlier.
					global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage[] array = new global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage[list.Count];
					list.CopyTo(array, 0);
					global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage[] values = array;
					if (values != null)
					{
						((global::ProtobufList<global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage>)(object)message).values = values;
					}
				}
				else
				{
					// Unknown fields are skipped after the instance exists, so they neither stop
					// nor fail the read.
					if (message == null)
					{
						global::Belsavel.Game.RoomMastery.UserRoomMasteryListMessage created = (message = new global::Belsavel.Game.RoomMastery.UserRoomMasteryListMessage());
						ProtoReader.NoteObject(created, reader);
					}
					reader.SkipField();
				}
			}
			// Input with no fields still yields a new, registered empty instance.
			if (message == null)
			{
				global::Belsavel.Game.RoomMastery.UserRoomMasteryListMessage created = (message = new global::Belsavel.Game.RoomMastery.UserRoomMasteryListMessage());
				ProtoReader.NoteObject(created, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes visited room ids as unpacked varints: each int gets its own field-1 header, so
		/// {3, 7} becomes header, 3, header, 7. An int can't be null, so no element is skipped, and
		/// a negative id takes ten bytes as a protobuf int32 varint.
		/// </summary>
		private static void Write(global::Belsavel.Game.Bingo.VisitedRoomIdListMessage message, ProtoWriter writer)
		{
			// Exact type match only; derived types throw.
			if (object.ReferenceEquals(message.GetType(), typeof(global::Belsavel.Game.Bingo.VisitedRoomIdListMessage)))
			{
				int[] values = ((global::ProtobufList<int>)(object)message).values;
				if (values != null)
				{
					int[] array = values;
					foreach (int value in array)
					{
						ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
						ProtoWriter.WriteInt32(value, writer);
					}
				}
			}
			else
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Bingo.VisitedRoomIdListMessage), message.GetType());
			}
		}

		/// <summary>
		/// Reads visited room ids and accepts both encodings of field 1, packed and unpacked, since
		/// the wire type of the header tells them apart.
		/// </summary>
		private static global::Belsavel.Game.Bingo.VisitedRoomIdListMessage Read(global::Belsavel.Game.Bingo.VisitedRoomIdListMessage message, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber == 1)
				{
					if (message == null)
					{
						global::Belsavel.Game.Bingo.VisitedRoomIdListMessage created = (message = new global::Belsavel.Game.Bingo.VisitedRoomIdListMessage());
						ProtoReader.NoteObject(created, reader);
					}
					List<int> list = new List<int>();
					// A wire type other than String means unpacked varints, one header per value,
					// gathered while TryReadFieldHeader finds further field-1 headers.
					if (reader.WireType != WireType.String)
					{
						int itemFieldNumber = reader.FieldNumber;
						do
						{
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(itemFieldNumber));
					}
					else
					{
						// WireType.String means the packed form: one length-prefixed block holding
						// the varints back to back, read while HasSubValue reports more Variant
						// data before the block ends. For {3, 7} the block has length 2 and yields
						// two ints.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
						{
							list.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					// As with the message lists, each run of field 1 builds a new array that
					// replaces earlier values, so a packed run and a later unpacked run are not
					// merged.
					int[] array = new int[list.Count];
					list.CopyTo(array, 0);
					int[] values = array;
					if (values != null)
					{
						((global::ProtobufList<int>)(object)message).values = values;
					}
				}
				else
				{
					if (message == null)
					{
						global::Belsavel.Game.Bingo.VisitedRoomIdListMessage created = (message = new global::Belsavel.Game.Bingo.VisitedRoomIdListMessage());
						ProtoReader.NoteObject(created, reader);
					}
					reader.SkipField();
				}
			}
			if (message == null)
			{
				global::Belsavel.Game.Bingo.VisitedRoomIdListMessage created = (message = new global::Belsavel.Game.Bingo.VisitedRoomIdListMessage());
				ProtoReader.NoteObject(created, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes visited tournament group ids exactly as the room id list is written: one field-1
		/// varint per int, never packed.
		/// </summary>
		private static void Write(global::Belsavel.Game.Bingo.VisitedTournamentGroupIdListMessage message, ProtoWriter writer)
		{
			// Only the exact VisitedTournamentGroupIdListMessage type passes this check.
			if (object.ReferenceEquals(message.GetType(), typeof(global::Belsavel.Game.Bingo.VisitedTournamentGroupIdListMessage)))
			{
				int[] values = ((global::ProtobufList<int>)(object)message).values;
				if (values != null)
				{
					int[] array = values;
					foreach (int value in array)
					{
						ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
						ProtoWriter.WriteInt32(value, writer);
					}
				}
			}
			else
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Bingo.VisitedTournamentGroupIdListMessage), message.GetType());
			}
		}

		/// <summary>
		/// Reads visited tournament group ids, accepting packed or unpacked field 1 and replacing
		/// the values array with each run.
		/// </summary>
		private static global::Belsavel.Game.Bingo.VisitedTournamentGroupIdListMessage Read(global::Belsavel.Game.Bingo.VisitedTournamentGroupIdListMessage message, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber == 1)
				{
					if (message == null)
					{
						global::Belsavel.Game.Bingo.VisitedTournamentGroupIdListMessage created = (message = new global::Belsavel.Game.Bingo.VisitedTournamentGroupIdListMessage());
						ProtoReader.NoteObject(created, reader);
					}
					List<int> list = new List<int>();
					// Unpacked path: each int has its own field-1 header.
					if (reader.WireType != WireType.String)
					{
						int itemFieldNumber = reader.FieldNumber;
						do
						{
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(itemFieldNumber));
					}
					else
					{
						// Packed path: all ints sit in one length-prefixed block, and HasSubValue
						// stops the loop at the block's end.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
						{
							list.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					// An empty packed block yields a zero-length array, which still replaces
					// earlier values.
					int[] array = new int[list.Count];
					list.CopyTo(array, 0);
					int[] values = array;
					if (values != null)
					{
						((global::ProtobufList<int>)(object)message).values = values;
					}
				}
				else
				{
					if (message == null)
					{
						global::Belsavel.Game.Bingo.VisitedTournamentGroupIdListMessage created = (message = new global::Belsavel.Game.Bingo.VisitedTournamentGroupIdListMessage());
						ProtoReader.NoteObject(created, reader);
					}
					reader.SkipField();
				}
			}
			// No fields and no supplied message still give a new empty instance.
			if (message == null)
			{
				global::Belsavel.Game.Bingo.VisitedTournamentGroupIdListMessage created = (message = new global::Belsavel.Game.Bingo.VisitedTournamentGroupIdListMessage());
				ProtoReader.NoteObject(created, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes winning symbol entries as repeated field-1 sub-items in array order, skipping
		/// nulls.
		/// </summary>
		private static void Write(global::Belsavel.Game.Slots.WinningSymbolListMessage message, ProtoWriter writer)
		{
			// A subclass of WinningSymbolListMessage throws here instead of being written.
			if (object.ReferenceEquals(message.GetType(), typeof(global::Belsavel.Game.Slots.WinningSymbolListMessage)))
			{
				global::Belsavel.Game.Slots.WinningSymbolMessage[] values = ((global::ProtobufList<global::Belsavel.Game.Slots.WinningSymbolMessage>)(object)message).values;
				if (values != null)
				{
					global::Belsavel.Game.Slots.WinningSymbolMessage[] array = values;
					foreach (global::Belsavel.Game.Slots.WinningSymbolMessage winningSymbolMessage in array)
					{
						if (winningSymbolMessage != null)
						{
							// Each non-null entry is framed as its own length-delimited block
							// around the WinningSymbolMessage writer.
							ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
							SubItemToken token = ProtoWriter.StartSubItem(winningSymbolMessage, writer);
							global::Belsavel.Core.Protobuf.S8ProtobufTypeModel.Write(winningSymbolMessage, writer);
							ProtoWriter.EndSubItem(token, writer);
						}
					}
				}
			}
			else
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Slots.WinningSymbolListMessage), message.GetType());
			}
		}

		/// <summary>
		/// Reads winning symbol entries; the last run of field 1 decides the final values array.
		/// </summary>
		private static global::Belsavel.Game.Slots.WinningSymbolListMessage Read(global::Belsavel.Game.Slots.WinningSymbolListMessage message, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber == 1)
				{
					if (message == null)
					{
						global::Belsavel.Game.Slots.WinningSymbolListMessage created = (message = new global::Belsavel.Game.Slots.WinningSymbolListMessage());
						ProtoReader.NoteObject(created, reader);
					}
					List<global::Belsavel.Game.Slots.WinningSymbolMessage> list = new List<global::Belsavel.Game.Slots.WinningSymbolMessage>();
					// Consecutive field-1 headers are consumed in this loop; a different field
					// number ends the run.
					int itemFieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Each entry is decoded inside its own sub-item from a null target, so
						// every element is a new object.
						global::Belsavel.Game.Slots.WinningSymbolMessage winningSymbolMessage = global::Belsavel.Core.Protobuf.S8ProtobufTypeModel.Read((global::Belsavel.Game.Slots.WinningSymbolMessage)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(winningSymbolMessage);
					}
					while (reader.TryReadFieldHeader(itemFieldNumber));
					// The new array holds the entries in wire order and replaces existing values.
					global::Belsavel.Game.Slots.WinningSymbolMessage[] array = new global::Belsavel.Game.Slots.WinningSymbolMessage[list.Count];
					list.CopyTo(array, 0);
					global::Belsavel.Game.Slots.WinningSymbolMessage[] values = array;
					if (values != null)
					{
						((global::ProtobufList<global::Belsavel.Game.Slots.WinningSymbolMessage>)(object)message).values = values;
					}
				}
				else
				{
					if (message == null)
					{
						global::Belsavel.Game.Slots.WinningSymbolListMessage created = (message = new global::Belsavel.Game.Slots.WinningSymbolListMessage());
						ProtoReader.NoteObject(created, reader);
					}
					reader.SkipField();
				}
			}
			// Guarantees a non-null result even for empty input.
			if (message == null)
			{
				global::Belsavel.Game.Slots.WinningSymbolListMessage created = (message = new global::Belsavel.Game.Slots.WinningSymbolListMessage());
				ProtoReader.NoteObject(created, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes payout symbol entries with the same field-1 sub-item framing, skipping null
		/// entries.
		/// </summary>
		private static void Write(global::Belsavel.Game.Slots.WinningSymbolsForPayoutListMessage message, ProtoWriter writer)
		{
			// Exact-type check; derived instances go to ThrowUnexpectedSubtype.
			if (object.ReferenceEquals(message.GetType(), typeof(global::Belsavel.Game.Slots.WinningSymbolsForPayoutListMessage)))
			{
				global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage[] values = ((global::ProtobufList<global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage>)(object)message).values;
				if (values != null)
				{
					global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage[] array = values;
					foreach (global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage winningSymbolsForPayoutMessage in array)
					{
						if (winningSymbolsForPayoutMessage != null)
						{
							// StartSubItem receives the element itself, and the returned token
							// must be closed by EndSubItem after the nested Write.
							ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
							SubItemToken token = ProtoWriter.StartSubItem(winningSymbolsForPayoutMessage, writer);
							global::Belsavel.Core.Protobuf.S8ProtobufTypeModel.Write(winningSymbolsForPayoutMessage, writer);
							ProtoWriter.EndSubItem(token, writer);
						}
					}
				}
			}
			else
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Slots.WinningSymbolsForPayoutListMessage), message.GetType());
			}
		}

		/// <summary>
		/// Reads payout symbol entries; unknown fields are skipped and each field-1 run replaces
		/// the values array.
		/// </summary>
		private static global::Belsavel.Game.Slots.WinningSymbolsForPayoutListMessage Read(global::Belsavel.Game.Slots.WinningSymbolsForPayoutListMessage message, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber == 1)
				{
					if (message == null)
					{
						global::Belsavel.Game.Slots.WinningSymbolsForPayoutListMessage created = (message = new global::Belsavel.Game.Slots.WinningSymbolsForPayoutListMessage());
						ProtoReader.NoteObject(created, reader);
					}
					List<global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage> list = new List<global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage>();
					// Field number of the first entry, reused to recognize the rest of the run.
					int itemFieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// The nested Read starts from null, so each element is built fresh inside
						// its own block.
						global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage winningSymbolsForPayoutMessage = global::Belsavel.Core.Protobuf.S8ProtobufTypeModel.Read((global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(winningSymbolsForPayoutMessage);
					}
					while (reader.TryReadFieldHeader(itemFieldNumber));
					// The run is copied into an array of exactly list.Count entries, replacing
					// prior values.
					global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage[] array = new global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage[list.Count];
					list.CopyTo(array, 0);
					global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage[] values = array;
					if (values != null)
					{
						((global::ProtobufList<global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage>)(object)message).values = values;
					}
				}
				else
				{
					if (message == null)
					{
						global::Belsavel.Game.Slots.WinningSymbolsForPayoutListMessage created = (message = new global::Belsavel.Game.Slots.WinningSymbolsForPayoutListMessage());
						ProtoReader.NoteObject(created, reader);
					}
					reader.SkipField();
				}
			}
			// Returns a new empty instance when no field was read and none was supplied.
			if (message == null)
			{
				global::Belsavel.Game.Slots.WinningSymbolsForPayoutListMessage created = (message = new global::Belsavel.Game.Slots.WinningSymbolsForPayoutListMessage());
				ProtoReader.NoteObject(created, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes world entries as repeated field-1 sub-items in array order; null entries are left
		/// out.
		/// </summary>
		private static void Write(global::Belsavel.Game.WorldListMessage message, ProtoWriter writer)
		{
			// Only the exact WorldListMessage type is written; anything derived throws.
			if (object.ReferenceEquals(message.GetType(), typeof(global::Belsavel.Game.WorldListMessage)))
			{
				global::Belsavel.Game.WorldMessage[] values = ((global::ProtobufList<global::Belsavel.Game.WorldMessage>)(object)message).values;
				if (values != null)
				{
					global::Belsavel.Game.WorldMessage[] array = values;
					foreach (global::Belsavel.Game.WorldMessage worldMessage in array)
					{
						if (worldMessage != null)
						{
							// Each WorldMessage sits in its own length-prefixed block so the
							// reader can bound its nested Read.
							ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
							SubItemToken token = ProtoWriter.StartSubItem(worldMessage, writer);
							global::Belsavel.Core.Protobuf.S8ProtobufTypeModel.Write(worldMessage, writer);
							ProtoWriter.EndSubItem(token, writer);
						}
					}
				}
			}
			else
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.WorldListMessage), message.GetType());
			}
		}

		/// <summary>
		/// Reads world entries with the same run-and-replace rule as the other message lists.
		/// </summary>
		private static global::Belsavel.Game.WorldListMessage Read(global::Belsavel.Game.WorldListMessage message, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber == 1)
				{
					if (message == null)
					{
						global::Belsavel.Game.WorldListMessage created = (message = new global::Belsavel.Game.WorldListMessage());
						ProtoReader.NoteObject(created, reader);
					}
					List<global::Belsavel.Game.WorldMessage> list = new List<global::Belsavel.Game.WorldMessage>();
					// TryReadFieldHeader compares later headers against this number and leaves a
					// non-matching header for the outer loop.
					int itemFieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Each element is read into a new object inside its own sub-item.
						global::Belsavel.Game.WorldMessage worldMessage = global::Belsavel.Core.Protobuf.S8ProtobufTypeModel.Read((global::Belsavel.Game.WorldMessage)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(worldMessage);
					}
					while (reader.TryReadFieldHeader(itemFieldNumber));
					// The finished run replaces the values array rather than extending it.
					global::Belsavel.Game.WorldMessage[] array = new global::Belsavel.Game.WorldMessage[list.Count];
					list.CopyTo(array, 0);
					global::Belsavel.Game.WorldMessage[] values = array;
					if (values != null)
					{
						((global::ProtobufList<global::Belsavel.Game.WorldMessage>)(object)message).values = values;
					}
				}
				else
				{
					if (message == null)
					{
						global::Belsavel.Game.WorldListMessage created = (message = new global::Belsavel.Game.WorldListMessage());
						ProtoReader.NoteObject(created, reader);
					}
					reader.SkipField();
				}
			}
			// With no fields, a new registered empty instance is returned.
			if (message == null)
			{
				global::Belsavel.Game.WorldListMessage created = (message = new global::Belsavel.Game.WorldListMessage());
				ProtoReader.NoteObject(created, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes three fields in order: the nested change event as field 1, then each request id
		/// as repeated string field 2, then each profile id as repeated string field 3.
		/// </summary>
		private static void Write(global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage message, ProtoWriter writer)
		{
			// Exact-type check; derived instances throw rather than being written as this type.
			if (object.ReferenceEquals(message.GetType(), typeof(global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage)))
			{
				// A null ChangeEventMessage omits field 1 entirely, so a reader leaves that
				// property as it was.
				global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = message.ChangeEventMessage;
				if (changeEventMessage != null)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(changeEventMessage, writer);
					global::Belsavel.Core.Protobuf.S8ProtobufTypeModel.Write(changeEventMessage, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
				// Strings are written one header per entry in list order; a null list writes
				// nothing for that field.
				List<string> requestIds = message.requestIds;
				if (requestIds != null)
				{
					foreach (string requestId in requestIds)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						ProtoWriter.WriteString(requestId, writer);
					}
				}
				List<string> profileIds = message.profileIds;
				if (profileIds != null)
				{
					foreach (string profileId in profileIds)
					{
						ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
						ProtoWriter.WriteString(profileId, writer);
					}
				}
			}
			else
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage), message.GetType());
			}
		}

		/// <summary>
		/// Unlike the list readers, this reader merges: the nested change event is read into the
		/// current ChangeEventMessage, and id strings are appended to any existing lists.
		/// </summary>
		private static global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage Read(global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage message, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				// Any field other than 1, 2 or 3 is skipped after the instance is ensured.
				default:
					if (message == null)
					{
						global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage created = (message = new global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage());
						ProtoReader.NoteObject(created, reader);
					}
					reader.SkipField();
					break;
				case 1:
				{
					if (message == null)
					{
						global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage created = (message = new global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage());
						ProtoReader.NoteObject(created, reader);
					}
					// The current change event is passed as the target of the nested Read, so
					// stream data is applied to it instead of to a new object.
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage existingChangeEvent = message.ChangeEventMessage;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage readChangeEvent;
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage value = (readChangeEvent = global::Belsavel.Core.Protobuf.S8ProtobufTypeModel.Read(existingChangeEvent, reader));
					ProtoReader.EndSubItem(token, reader);
					// The property is assigned only when the nested Read yields a non-null result,
					// so a null result keeps the existing value.
					if (readChangeEvent != null)
					{
						message.ChangeEventMessage = value;
					}
					break;
				}
				case 2:
				{
					if (message == null)
					{
						global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage created = (message = new global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage());
						ProtoReader.NoteObject(created, reader);
					}
					// Request ids are appended to the existing list. originalRequestIds remembers
					// the list seen at entry so the property is assigned only when a new list had
					// to be made: with requestIds null and entries "a", "b", a new list ["a", "b"]
					// is stored, while an existing ["x"] becomes ["x", "a", "b"] in place.
					List<string> existingRequestIds = message.requestIds;
					List<string> targetRequestIds;
					List<string> originalRequestIds = (targetRequestIds = existingRequestIds);
					if (existingRequestIds == null)
					{
						targetRequestIds = (existingRequestIds = new List<string>());
					}
					// Consecutive field-2 headers are consumed here. A field-2 entry that comes
					// after field 3 starts a new run that appends to the same list instead of
					// replacing it.
					int requestFieldNumber = reader.FieldNumber;
					do
					{
						targetRequestIds.Add(reader.ReadString());
					}
					while (reader.TryReadFieldHeader(requestFieldNumber));
					List<string> newRequestIds = (object.ReferenceEquals(originalRequestIds, targetRequestIds) ? null : targetRequestIds);
					if (newRequestIds != null)
					{
						message.requestIds = newRequestIds;
					}
					break;
				}
				case 3:
				{
					if (message == null)
					{
						global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage created = (message = new global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage());
						ProtoReader.NoteObject(created, reader);
					}
					// Profile ids follow the request-id rule: appended to the existing list, or
					// stored in a new list when the property was null.
					List<string> existingProfileIds = message.profileIds;
					List<string> targetProfileIds;
					List<string> originalProfileIds = (targetProfileIds = existingProfileIds);
					if (existingProfileIds == null)
					{
						targetProfileIds = (existingProfileIds = new List<string>());
					}
					int profileFieldNumber = reader.FieldNumber;
					do
					{
						targetProfileIds.Add(reader.ReadString());
					}
					while (reader.TryReadFieldHeader(profileFieldNumber));
					// The reference comparison is null when the existing list was filled in place,
					// so the assignment below happens only for a newly created list.
					List<string> newProfileIds = (object.ReferenceEquals(originalProfileIds, targetProfileIds) ? null : targetProfileIds);
					if (newProfileIds != null)
					{
						message.profileIds = newProfileIds;
					}
					break;
				}
				}
			}
			// Empty input with no supplied message still yields a new instance whose lists and
			// change event stay unset.
			if (message == null)
			{
				global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage created = (message = new global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage());
				ProtoReader.NoteObject(created, reader);
			}
			return message;
		}
	}
}
