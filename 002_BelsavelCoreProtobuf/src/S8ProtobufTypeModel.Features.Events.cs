/*
 * Serializes and deserializes the feature message types with protobuf-net, through one private
 * static Write and one Read overload per type, which C# picks from the static type of the
 * argument. Write first requires the runtime type to be exactly the declared one, then emits each
 * field as a header and a payload: scalars always, null references and null list elements never.
 * Read loops over field headers until the reader returns zero, dispatches on the field number,
 * skips numbers it does not know, and creates the target only when none was passed in. Nested
 * messages go through StartSubItem and EndSubItem on both sides, and the keys/values types run a
 * hook before writing and after reading.
 */
namespace Belsavel.Core.Protobuf
{
	using ProtoBuf;
	using ProtoBuf.Meta;

	/// <summary>
	/// Read and Write for the feature messages (ReplayEvent, Puzzle, WorldEvent, ReactExperience, Tutorials, Social, DisplayNotice, RewardedVideoAds, Ads, PerformanceTracking, Test).
	/// </summary>
	public sealed partial class S8ProtobufTypeModel : TypeModel
	{
		/// <summary>
		/// Field 1 holds the keys, field 2 the values of ReplayEventLeaderboardRewardsMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// An exact type match is required, so an instance of a subclass that reaches this
			// overload throws through ThrowUnexpectedSubtype instead of being written with only
			// these fields. The hook above runs before this check, so it has already run on such
			// an instance by the time the throw happens.
			if (message.GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage), message.GetType());

			// Keys are written unpacked, with one varint header 0x08 (field 1, wire type 0) in
			// front of every key, so keys {5, 9} become 08 05 08 09. A null array and an empty
			// array both produce no bytes, and the reader then leaves keys as the instance already
			// had it.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					// WriteInt32 uses a plain varint, not zigzag. A key of 300 costs AC 02, a key
					// of 0 still costs 08 00 because every element is emitted, and a negative key
					// such as -1 is sign-extended to ten bytes.
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Each non-null value becomes a length-delimited field 2 record with header 0x12.
			// ReplayEventRewardsMessage writes no fields of its own, so every value here costs
			// exactly two bytes, 12 00: the header and a zero length. Keys {5, 9} with two values
			// therefore encode as 08 05 08 09 12 00 12 00, eight bytes, all keys before any value.
			global::Belsavel.ReplayEvent.ReplayEventRewardsMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.ReplayEvent.ReplayEventRewardsMessage item in valuesValue)
				{
					// A null element is skipped rather than written as an empty sub-message, so it
					// is simply absent from the values array after a round trip.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						// StartSubItem and EndSubItem bracket exactly one nested Write so that the
						// nested bytes can carry a length prefix. The token from this call must go
						// to the matching EndSubItem on the same writer, with only the nested
						// message written in between.
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// Overload resolution on the static element type sends this call to the
						// ReplayEventRewardsMessage Write further down. Changing the declared
						// element type silently changes which Write runs.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Returns the message it was given, filled in place, or a new instance when given null.
		/// The result is never null, because the two creation points below cover both the case with
		/// fields and the case without. Fields 1 and 2 are read independently, in whatever order
		/// they arrive.
		/// </summary>
		private static global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage Read(global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage message, ProtoReader reader)
		{
			int num;
			// ReadFieldHeader returns the number of the next field, or 0 at the end of the current
			// sub-item or of the input. Each case must therefore consume exactly its own payload,
			// so that the next call lands on a header.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				// The instance is created lazily on the first field seen, so an instance passed in
				// by the caller is filled rather than replaced. NoteObject registers a newly
				// created instance with the reader before any of its fields are read.
				if (message == null)
				{
					message = new global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Keys accept both encodings. Wire type String means a packed block:
							// header 0x0A, a byte length, then bare varints, so 0A 02 05 09 yields
							// {5, 9}. Any other wire type is taken as one unpacked key, which is
							// the form the Write above produces.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// HasSubValue stays true while bytes remain inside the packed
								// block. A block of length zero (0A 00) therefore gives an empty
								// keys array instead of leaving keys unset.
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// In the unpacked form the first key's header has already been
								// consumed, so the do-while reads that value before asking for
								// more. TryReadFieldHeader takes the next header only when it is
								// field 1 again; any other header is left for the outer loop.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							// The collected list is copied into a new array that replaces
							// message.keys. A later, separate run of field 1 therefore discards
							// the earlier keys instead of appending to them: 08 05 12 00 08 09
							// ends with keys {9} and one value.
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							message.keys = values;
							break;
						}
					case 2:
						{
							// Values are sub-messages, so there is no packed branch. Every element
							// is its own field 2 record, and the loop continues while the next
							// header is also field 2.
							System.Collections.Generic.List<global::Belsavel.ReplayEvent.ReplayEventRewardsMessage> list = new System.Collections.Generic.List<global::Belsavel.ReplayEvent.ReplayEventRewardsMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Passing null makes the nested Read build a new element each
								// time. That Read always returns an instance, so an empty record
								// 12 00 still adds one non-null element.
								global::Belsavel.ReplayEvent.ReplayEventRewardsMessage item = Read((global::Belsavel.ReplayEvent.ReplayEventRewardsMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.ReplayEvent.ReplayEventRewardsMessage[] values = new global::Belsavel.ReplayEvent.ReplayEventRewardsMessage[list.Count];
							list.CopyTo(values, 0);
							// Like keys, values is replaced as a whole by each run of field 2 and
							// is never appended to an array the instance already held.
							message.values = values;
							break;
						}
					default:
						// SkipField consumes the payload of an unrecognised field according to its
						// wire type. Input that carries extra field numbers therefore still
						// parses, and those fields are dropped.
						reader.SkipField();
						break;
				}
			}
			// This is reached only when no header was read at all, for example from a zero-length
			// record 12 00 in a parent. The caller still receives a registered, empty instance.
			if (message == null)
			{
				message = new global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			// The hook above runs on every return path, including one where neither field was
			// present in this input, so it can see keys and values that were left untouched.
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of ReplayEventLifetimeLeagueMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The same exact-type rule applies as in the other keys/values writers, and the hook
			// has again run before the check.
			if (message.GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage), message.GetType());

			// Both halves are int32 arrays written unpacked: keys under header 0x08, then values
			// under 0x10. Keys {1, 2} with values {10, 20} encode as 08 01 08 02 10 0A 10 14,
			// eight bytes.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			int[] valuesValue = message.values;
			if (valuesValue != null)
			{
				// Values are scalars here, so none is ever dropped. A value of 0 is written as 10
				// 00, and each array is read back with the length it was written with.
				foreach (int item in valuesValue)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
		}

		private static global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage Read(global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage message, ProtoReader reader)
		{
			int num;
			// The loop and the lazy creation follow the ReplayEventLeaderboardRewardsMessage
			// reader, and both cases below end by assigning a fresh array.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Packed keys (0A, a length, then varints) and unpacked keys (08
							// before each element) decode to the same array.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Because values are int32 as well, field 2 also has a packed branch.
							// Header 0x12 with wire type String marks a packed block, so 12 02 0A
							// 14 yields values {10, 20}. The Write above never emits this form,
							// but a peer that packs repeated scalars is still understood.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								int fieldNumber = reader.FieldNumber;
								do
								{
									// In the unpacked branch each further 10 header is taken only
									// by TryReadFieldHeader(2). A field 1 header in between ends
									// the run, and a later run of field 2 replaces this array.
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// With no fields at all the instance is still created here, so the after-read hook
			// below always has a non-null target.
			if (message == null)
			{
				message = new global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of ReplayEventSoloRewardsMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The exact-type check comes after the before-write hook, as in the other keys/values
			// writers.
			if (message.GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage), message.GetType());

			// The encoding matches ReplayEventLeaderboardRewardsMessage field for field: keys as
			// unpacked 0x08 varints, then values as 0x12 records.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Values share the element type ReplayEventRewardsMessage with the leaderboard rewards
			// dictionary, so each non-null value again costs two bytes, 12 00.
			global::Belsavel.ReplayEvent.ReplayEventRewardsMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.ReplayEvent.ReplayEventRewardsMessage item in valuesValue)
				{
					// Because null elements are dropped, a values array {null, x} is read back as
					// {x}.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		private static global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage Read(global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage message, ProtoReader reader)
		{
			int num;
			// Reading follows the same field order and replacement rules as the leaderboard
			// rewards reader, and neither field is required to be present.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// The packed branch covers keys sent as one length-delimited block. An
							// empty block gives a zero-length keys array.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.ReplayEvent.ReplayEventRewardsMessage> list = new System.Collections.Generic.List<global::Belsavel.ReplayEvent.ReplayEventRewardsMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each element is decoded into a new ReplayEventRewardsMessage,
								// whose reader skips every field it meets. Only the element count
								// survives decoding.
								global::Belsavel.ReplayEvent.ReplayEventRewardsMessage item = Read((global::Belsavel.ReplayEvent.ReplayEventRewardsMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.ReplayEvent.ReplayEventRewardsMessage[] values = new global::Belsavel.ReplayEvent.ReplayEventRewardsMessage[list.Count];
							list.CopyTo(values, 0);
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// An input with neither field still yields a new instance, and the after-read hook
			// runs on it.
			if (message == null)
			{
				message = new global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of ReplayEventRewardTierDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The exact type is required, and it is checked only after the before-write hook has
			// run.
			if (message.GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage), message.GetType());

			// Keys use the same unpacked field 1 varint form; only the value type differs from the
			// other keys/values dictionaries.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Values are ItemQuantityListMessage records, written as field 2 (header 0x12) by that
			// type's own Write overload in this class. The size of each record's body sets its
			// length prefix.
			global::Belsavel.Items.ItemQuantityListMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Items.ItemQuantityListMessage item in valuesValue)
				{
					// Null entries are left out, so the decoded values array holds only the
					// non-null items, in their original order.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		private static global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage Read(global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage message, ProtoReader reader)
		{
			int num;
			// This is the same decode loop as in the other keys/values readers. Unknown fields
			// between keys and values are skipped without disturbing either array.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Inside a packed block every element is read as an int32 varint
								// until the block's bytes run out.
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.Items.ItemQuantityListMessage> list = new System.Collections.Generic.List<global::Belsavel.Items.ItemQuantityListMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// A fresh ItemQuantityListMessage is decoded for each field 2
								// record through its own Read overload. The sub-item bounds limit
								// how far that Read can consume.
								global::Belsavel.Items.ItemQuantityListMessage item = Read((global::Belsavel.Items.ItemQuantityListMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Items.ItemQuantityListMessage[] values = new global::Belsavel.Items.ItemQuantityListMessage[list.Count];
							list.CopyTo(values, 0);
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// Empty input still returns a registered instance, and the after-read hook runs on it.
			if (message == null)
			{
				message = new global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// Field 1 holds the elements of ReplayEventDisplayInfoHelpListMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage message, ProtoWriter writer)
		{
			// There are no hooks here, so the values array is written exactly as it stands.
			if (message.GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage), message.GetType());

			// Each non-null string becomes field 1 with header 0x0A, followed by its UTF-8 byte
			// length and bytes, so the array {"ab"} encodes as 0A 02 61 62.
			string[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (string item in valuesValue)
				{
					// A null string is left out entirely, so the decoded array holds only the
					// non-null strings, in order.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						ProtoWriter.WriteString(item, writer);
					}
				}
			}
		}

		private static global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage Read(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage message, ProtoReader reader)
		{
			int num;
			// Decoding has no hook and no packed branch, because strings are always
			// length-delimited.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
							// The first string's header has already been consumed.
							// TryReadFieldHeader(1) then takes in each further 0x0A record of the
							// same run.
							int fieldNumber = reader.FieldNumber;
							do
							{
								list.Add(reader.ReadString());
							} while (reader.TryReadFieldHeader(fieldNumber));
							// The run becomes a new array that replaces values, so a second run of
							// field 1 after some other field replaces the first.
							string[] values = new string[list.Count];
							list.CopyTo(values, 0);
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// Zero-length input gives an instance whose values array is whatever its constructor
			// set.
			if (message == null)
			{
				message = new global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the elements of ReplayEventLeaderboardUserListMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage message, ProtoWriter writer)
		{
			// The exact type is required. This list type is also nested three times inside
			// ReplayEventProgressLeaderboardMessage.
			if (message.GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage), message.GetType());

			// Each non-null user becomes a field 1 record with header 0x0A, followed by the user's
			// own bytes. A user with userId 7, progress 300 and league 2 has a seven-byte body, so
			// the record is 0A 07 and then those seven bytes.
			global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage item in valuesValue)
				{
					// Null users are left out, so the decoded list is shorter than the written one
					// by the number of nulls.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		private static global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage Read(global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage message, ProtoReader reader)
		{
			int num;
			// Unlike the keys/values types, no hook runs after decoding, and values holds exactly
			// the users that were read.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage> list = new System.Collections.Generic.List<global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// A new ReplayEventLeaderboardUserMessage is created for each
								// record. Its reader fills userId, progress and league, and leaves
								// any field missing from the record at the value the constructor
								// gave it.
								global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage item = Read((global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage[] values = new global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage[list.Count];
							list.CopyTo(values, 0);
							// Values are replaced, not appended. When
							// ReplayEventProgressLeaderboardMessage merges a second friendsList
							// record into the same list instance, the later users replace the
							// earlier ones.
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the elements of ReplayEventListMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventListMessage message, ProtoWriter writer)
		{
			// Only the exact-type check applies before the elements; the list has no hook.
			if (message.GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventListMessage), message.GetType());

			// Each non-null ReplayEventMessage becomes a field 1 record. ReplayEventMessage writes
			// nothing, so each record costs 0A 00, and three events encode as six bytes.
			global::Belsavel.ReplayEvent.ReplayEventMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.ReplayEvent.ReplayEventMessage item in valuesValue)
				{
					// Because nulls are skipped, the count after decoding equals the number of
					// non-null events written.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		private static global::Belsavel.ReplayEvent.ReplayEventListMessage Read(global::Belsavel.ReplayEvent.ReplayEventListMessage message, ProtoReader reader)
		{
			int num;
			// Decoding mirrors the other list readers: one run of field 1 records becomes the
			// values array.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.ReplayEvent.ReplayEventListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<global::Belsavel.ReplayEvent.ReplayEventMessage> list = new System.Collections.Generic.List<global::Belsavel.ReplayEvent.ReplayEventMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Every record yields a new ReplayEventMessage even when it is
								// empty, so the array length equals the number of 0A records in
								// the run.
								global::Belsavel.ReplayEvent.ReplayEventMessage item = Read((global::Belsavel.ReplayEvent.ReplayEventMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.ReplayEvent.ReplayEventMessage[] values = new global::Belsavel.ReplayEvent.ReplayEventMessage[list.Count];
							list.CopyTo(values, 0);
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// Empty input returns a new instance with values left as constructed.
			if (message == null)
			{
				message = new global::Belsavel.ReplayEvent.ReplayEventListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the elements of ReplayEventProgressListMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventProgressListMessage message, ProtoWriter writer)
		{
			// The exact type is required; a subclass of the list type throws before any element is
			// written.
			if (message.GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventProgressListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventProgressListMessage), message.GetType());

			// Elements are ReplayEventProgressMessage records under header 0x0A. That type writes
			// no fields, so each element takes the two bytes 0A 00.
			global::Belsavel.ReplayEvent.ReplayEventProgressMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.ReplayEvent.ReplayEventProgressMessage item in valuesValue)
				{
					// Null elements are dropped, so they do not appear in the decoded list.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		private static global::Belsavel.ReplayEvent.ReplayEventProgressListMessage Read(global::Belsavel.ReplayEvent.ReplayEventProgressListMessage message, ProtoReader reader)
		{
			int num;
			// This reader has no hook; the elements read from one run of field 1 become the values
			// array.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.ReplayEvent.ReplayEventProgressListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<global::Belsavel.ReplayEvent.ReplayEventProgressMessage> list = new System.Collections.Generic.List<global::Belsavel.ReplayEvent.ReplayEventProgressMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each record is decoded with null as the target, so no element
								// instance is shared between entries.
								global::Belsavel.ReplayEvent.ReplayEventProgressMessage item = Read((global::Belsavel.ReplayEvent.ReplayEventProgressMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.ReplayEvent.ReplayEventProgressMessage[] values = new global::Belsavel.ReplayEvent.ReplayEventProgressMessage[list.Count];
							list.CopyTo(values, 0);
							// A second, separate run of field 1 replaces this array instead of
							// extending it.
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// With no input fields the instance is created here and returned with values as
			// constructed.
			if (message == null)
			{
				message = new global::Belsavel.ReplayEvent.ReplayEventProgressListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// ReplayEventDisplayInfoMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage message, ProtoWriter writer)
		{
			// Writing emits zero bytes after the exact-type check, so as a root message the output
			// is empty, and no data the instance holds is carried.
			if (message.GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage), message.GetType());
		}

		/// <summary>
		/// The instance returned is either the caller's, untouched, or a new one; nothing read from
		/// the input is assigned to it.
		/// </summary>
		private static global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage Read(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// The switch has no case arms at all, so the field number never selects
					// anything here.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// ReplayEventLeaderboardUserMessage: Fields 1 userId, 2 progress, 3 league. Scalars are always written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage message, ProtoWriter writer)
		{
			// The exact type is required; a subclass of the user message throws before any field
			// is written.
			if (message.GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage), message.GetType());

			// All three ints are always written in field order, even when zero. userId 7, progress
			// 300 and league 2 give 08 07 10 AC 02 18 02, seven bytes, and an instance with all
			// three at zero still costs 08 00 10 00 18 00.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.userId, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.progress, writer);

			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.league, writer);
		}

		private static global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage Read(global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage message, ProtoReader reader)
		{
			// There is no hook and no nested data; the reader just assigns each recognised scalar
			// as it arrives.
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// A field that appears twice is not accumulated, because the later value
						// overwrites the earlier one, so 08 01 08 02 leaves userId at 2.
						message.userId = reader.ReadInt32();
						break;
					case 2:
						message.progress = reader.ReadInt32();
						break;
					case 3:
						// league arrives as a plain varint, so a negative value that was written
						// as ten bytes reads back intact.
						message.league = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// ReplayEventMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventMessage message, ProtoWriter writer)
		{
			// Because this Write emits nothing, the ReplayEventListMessage writer produces two
			// bytes per event and no more.
			if (message.GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventMessage), message.GetType());
		}

		private static global::Belsavel.ReplayEvent.ReplayEventMessage Read(global::Belsavel.ReplayEvent.ReplayEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.ReplayEvent.ReplayEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Because every field is skipped, a ReplayEventMessage decoded inside
					// ReplayEventListMessage is always a fresh instance with constructor values.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.ReplayEvent.ReplayEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// ReplayEventPayerBucketsMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage message, ProtoWriter writer)
		{
			// Nothing beyond the type check runs, so the serialized form of this message is always
			// zero bytes long.
			if (message.GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage), message.GetType());
		}

		private static global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage Read(global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Each incoming field is discarded according to its wire type, and the loop
					// ends when ReadFieldHeader reports 0.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// ReplayEventPerformanceTiersRewardsMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage message, ProtoWriter writer)
		{
			// As with the other empty types, a subclass instance still throws here, even though no
			// field would be written.
			if (message.GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage), message.GetType());
		}

		private static global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage Read(global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// The reader can be handed a populated instance. Nothing in it is changed, and
					// that same instance is returned.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Three optional nested user lists, each written as a length-delimited record. The order
		/// of the three blocks fixes the byte order, but the reader accepts them in any order.
		/// </summary>
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage), message.GetType());

			// The lists use headers 0x0A, 0x12 and 0x1A. A null list is left out, but a non-null
			// list with no users is still written as its header plus 00, so the reader can tell an
			// empty list from a missing one.
			global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage friendsListValue = message.friendsList;
			if (friendsListValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(friendsListValue, writer);
				// This call resolves to the ReplayEventLeaderboardUserListMessage Write, which
				// writes its users as field 1 inside this record.
				Write(friendsListValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage bucketedListValue = message.bucketedList;
			if (bucketedListValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(bucketedListValue, writer);
				Write(bucketedListValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage hallOfFameListValue = message.hallOfFameList;
			if (hallOfFameListValue != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(hallOfFameListValue, writer);
				Write(hallOfFameListValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage Read(global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage message, ProtoReader reader)
		{
			// Unlike the repeated fields, these single nested fields are read into the instance
			// already held, not into a new one.
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// Passing message.friendsList lets a second field 1 record merge into
							// the same list object. Because the list reader replaces its values
							// array, the later record's users win.
							global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage value = Read(message.friendsList, reader);
							ProtoReader.EndSubItem(token, reader);
							// The ReplayEventLeaderboardUserListMessage reader never returns null,
							// so this assignment always happens. It changes the reference only
							// when friendsList was null and the reader created a new list.
							if (value != null)
								message.friendsList = value;
						}
						break;
					case 2:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The same merge rule applies to bucketedList: an existing instance is
							// filled in place rather than replaced.
							global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage value = Read(message.bucketedList, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.bucketedList = value;
						}
						break;
					case 3:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// hallOfFameList merges the same way, and a zero-length record 1A 00
							// still leaves a non-null list behind.
							global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage value = Read(message.hallOfFameList, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.hallOfFameList = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			// If none of the three fields was present, all three lists stay as the constructor
			// left them.
			if (message == null)
			{
				message = new global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// ReplayEventProgressMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventProgressMessage message, ProtoWriter writer)
		{
			// Writing emits nothing, so ReplayEventProgressListMessage spends two bytes per
			// element on this type.
			if (message.GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventProgressMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventProgressMessage), message.GetType());
		}

		private static global::Belsavel.ReplayEvent.ReplayEventProgressMessage Read(global::Belsavel.ReplayEvent.ReplayEventProgressMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.ReplayEvent.ReplayEventProgressMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Whatever fields a peer includes are stepped over, so a decoded element
					// carries no progress data.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.ReplayEvent.ReplayEventProgressMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// ReplayEventRewardsMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventRewardsMessage message, ProtoWriter writer)
		{
			// This is the value type of both reward dictionaries above, and its empty output is
			// why each of their values costs 12 00.
			if (message.GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventRewardsMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventRewardsMessage), message.GetType());
		}

		private static global::Belsavel.ReplayEvent.ReplayEventRewardsMessage Read(global::Belsavel.ReplayEvent.ReplayEventRewardsMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.ReplayEvent.ReplayEventRewardsMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Decoding a value of either reward dictionary therefore yields an instance
					// with constructor values, whatever the record held.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.ReplayEvent.ReplayEventRewardsMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// A message with a single field: league, as field 1.
		/// </summary>
		private static void Write(global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage), message.GetType());

			// league is always written, so even an instance with league 0 costs two bytes, 08 00,
			// and league 3 gives 08 03.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.league, writer);
		}

		private static global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage Read(global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// A repeated field 1 leaves the last value read, and a missing one leaves
						// league as it was.
						message.league = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the elements of PuzzleItemRewardListMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Puzzle.PuzzleItemRewardListMessage message, ProtoWriter writer)
		{
			// The exact type is required, and this list has no hook.
			if (message.GetType() != typeof(global::Belsavel.Puzzle.PuzzleItemRewardListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Puzzle.PuzzleItemRewardListMessage), message.GetType());

			// Each non-null reward becomes a field 1 record. PuzzleItemRewardMessage writes
			// nothing, so each reward takes the two bytes 0A 00.
			global::Belsavel.Puzzle.PuzzleItemRewardMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Puzzle.PuzzleItemRewardMessage item in valuesValue)
				{
					// Null rewards are left out of the output, so they do not come back after
					// decoding.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		private static global::Belsavel.Puzzle.PuzzleItemRewardListMessage Read(global::Belsavel.Puzzle.PuzzleItemRewardListMessage message, ProtoReader reader)
		{
			int num;
			// Field 1 runs are gathered into an array, and any other field number is skipped.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Puzzle.PuzzleItemRewardListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<global::Belsavel.Puzzle.PuzzleItemRewardMessage> list = new System.Collections.Generic.List<global::Belsavel.Puzzle.PuzzleItemRewardMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each record decodes to a new PuzzleItemRewardMessage that
								// carries no data, so only the number of rewards is preserved.
								global::Belsavel.Puzzle.PuzzleItemRewardMessage item = Read((global::Belsavel.Puzzle.PuzzleItemRewardMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Puzzle.PuzzleItemRewardMessage[] values = new global::Belsavel.Puzzle.PuzzleItemRewardMessage[list.Count];
							list.CopyTo(values, 0);
							// A run replaces any values array already on the instance.
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// When there are no fields, values is left as constructed.
			if (message == null)
			{
				message = new global::Belsavel.Puzzle.PuzzleItemRewardListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// PuzzleItemRewardMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Puzzle.PuzzleItemRewardMessage message, ProtoWriter writer)
		{
			// The exact-type check is the only work, so list entries of this type serialize to an
			// empty body.
			if (message.GetType() != typeof(global::Belsavel.Puzzle.PuzzleItemRewardMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Puzzle.PuzzleItemRewardMessage), message.GetType());
		}

		private static global::Belsavel.Puzzle.PuzzleItemRewardMessage Read(global::Belsavel.Puzzle.PuzzleItemRewardMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Puzzle.PuzzleItemRewardMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// All fields are discarded, so a decoded reward cannot be told apart from a
					// newly constructed one.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Puzzle.PuzzleItemRewardMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// ReplayEventNoticeMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage message, ProtoWriter writer)
		{
			// This produces zero bytes of output, so serializing this notice as a root gives an
			// empty buffer.
			if (message.GetType() != typeof(global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage), message.GetType());
		}

		private static global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage Read(global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every field, whatever its number, falls through to SkipField.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// SaveEditedLevelDataMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Puzzle.SaveEditedLevelDataMessage message, ProtoWriter writer)
		{
			// Only the exact-type check runs; what the instance holds never reaches the writer.
			if (message.GetType() != typeof(global::Belsavel.Puzzle.SaveEditedLevelDataMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Puzzle.SaveEditedLevelDataMessage), message.GetType());
		}

		private static global::Belsavel.Puzzle.SaveEditedLevelDataMessage Read(global::Belsavel.Puzzle.SaveEditedLevelDataMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Puzzle.SaveEditedLevelDataMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// The loop still walks every header, so the reader ends at the end of the
					// input or of the enclosing sub-item.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Puzzle.SaveEditedLevelDataMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// SaveWorldMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Puzzle.SaveWorldMessage message, ProtoWriter writer)
		{
			// The exact-type check runs and nothing follows it, so even a subclass with extra
			// members cannot pass.
			if (message.GetType() != typeof(global::Belsavel.Puzzle.SaveWorldMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Puzzle.SaveWorldMessage), message.GetType());
		}

		private static global::Belsavel.Puzzle.SaveWorldMessage Read(global::Belsavel.Puzzle.SaveWorldMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Puzzle.SaveWorldMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// SkipField must run for every header, because the loop relies on it to move
					// past each payload before the next ReadFieldHeader.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Puzzle.SaveWorldMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// TileMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Puzzle.TileMessage message, ProtoWriter writer)
		{
			// The output is empty, so a TileMessage nested in another record would cost only that
			// record's header and a zero length.
			if (message.GetType() != typeof(global::Belsavel.Puzzle.TileMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Puzzle.TileMessage), message.GetType());
		}

		private static global::Belsavel.Puzzle.TileMessage Read(global::Belsavel.Puzzle.TileMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Puzzle.TileMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// A TileMessage passed in as the target comes back unchanged.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Puzzle.TileMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// TileSlotMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Puzzle.TileSlotMessage message, ProtoWriter writer)
		{
			// This has the same empty form as TileMessage: a type check and no fields.
			if (message.GetType() != typeof(global::Belsavel.Puzzle.TileSlotMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Puzzle.TileSlotMessage), message.GetType());
		}

		private static global::Belsavel.Puzzle.TileSlotMessage Read(global::Belsavel.Puzzle.TileSlotMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Puzzle.TileSlotMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Decoding returns the instance as it was, or a new one, regardless of what
					// the input contains.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Puzzle.TileSlotMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// BuyWorldEventResourceChangeEventMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.WorldEvent.ChangeEvents.BuyWorldEventResourceChangeEventMessage message, ProtoWriter writer)
		{
			// This change-event type produces no bytes at all when written.
			if (message.GetType() != typeof(global::Belsavel.WorldEvent.ChangeEvents.BuyWorldEventResourceChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.WorldEvent.ChangeEvents.BuyWorldEventResourceChangeEventMessage), message.GetType());
		}

		private static global::Belsavel.WorldEvent.ChangeEvents.BuyWorldEventResourceChangeEventMessage Read(global::Belsavel.WorldEvent.ChangeEvents.BuyWorldEventResourceChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.WorldEvent.ChangeEvents.BuyWorldEventResourceChangeEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Its fields are stepped over and nothing is assigned.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.WorldEvent.ChangeEvents.BuyWorldEventResourceChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// ReceiveWorldEventPrizeChangeEventMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage message, ProtoWriter writer)
		{
			// The exact-type check runs and nothing is written after it.
			if (message.GetType() != typeof(global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage), message.GetType());
		}

		private static global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage Read(global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// A prize record of any content decodes to an instance with constructor
					// values.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// UserWorldEventMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.WorldEvent.UserWorldEventMessage message, ProtoWriter writer)
		{
			// Writing yields an empty body for this user state message.
			if (message.GetType() != typeof(global::Belsavel.WorldEvent.UserWorldEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.WorldEvent.UserWorldEventMessage), message.GetType());
		}

		private static global::Belsavel.WorldEvent.UserWorldEventMessage Read(global::Belsavel.WorldEvent.UserWorldEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.WorldEvent.UserWorldEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Fields from the input are consumed but not kept.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.WorldEvent.UserWorldEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// WorldEventItemRewardMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.WorldEvent.WorldEventItemRewardMessage message, ProtoWriter writer)
		{
			// No field of the item reward is serialized; only the runtime type is checked.
			if (message.GetType() != typeof(global::Belsavel.WorldEvent.WorldEventItemRewardMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.WorldEvent.WorldEventItemRewardMessage), message.GetType());
		}

		private static global::Belsavel.WorldEvent.WorldEventItemRewardMessage Read(global::Belsavel.WorldEvent.WorldEventItemRewardMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.WorldEvent.WorldEventItemRewardMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Each field read here is skipped by its wire type and then dropped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.WorldEvent.WorldEventItemRewardMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// WorldEventMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.WorldEvent.WorldEventMessage message, ProtoWriter writer)
		{
			// The exact-type check is the whole Write; the output is empty.
			if (message.GetType() != typeof(global::Belsavel.WorldEvent.WorldEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.WorldEvent.WorldEventMessage), message.GetType());
		}

		private static global::Belsavel.WorldEvent.WorldEventMessage Read(global::Belsavel.WorldEvent.WorldEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.WorldEvent.WorldEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Any number of fields is accepted and ignored, and a caller-supplied instance
					// is returned as it came in.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.WorldEvent.WorldEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// ReactExperienceRewardsNoticeMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage message, ProtoWriter writer)
		{
			// This notice serializes to nothing beyond the caller's own header and length, when it
			// is nested.
			if (message.GetType() != typeof(global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage), message.GetType());
		}

		private static global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage Read(global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Decoding discards all fields, so the returned notice has constructor values.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of UserTutorialProgressDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Tutorials.UserTutorialProgressDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The exact-type check runs after the hook, as in the replay event dictionaries.
			if (message.GetType() != typeof(global::Belsavel.Tutorials.UserTutorialProgressDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.UserTutorialProgressDictionaryMessage), message.GetType());

			// Keys go out as unpacked varints under header 0x08, so tutorial keys {1, 4} become 08
			// 01 08 04.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Values are UserTutorialProgressMessage records under header 0x12. That type writes
			// nothing, so each value costs 12 00, and keys {1, 4} with two values total eight
			// bytes.
			global::Belsavel.Tutorials.UserTutorialProgressMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Tutorials.UserTutorialProgressMessage item in valuesValue)
				{
					// Null progress entries are left out and are therefore absent after decoding.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		private static global::Belsavel.Tutorials.UserTutorialProgressDictionaryMessage Read(global::Belsavel.Tutorials.UserTutorialProgressDictionaryMessage message, ProtoReader reader)
		{
			int num;
			// Decoding order does not matter: keys and values may arrive in either order, and each
			// run replaces its own array.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Tutorials.UserTutorialProgressDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Packed keys are accepted here too, so 0A 02 01 04 decodes to keys
							// {1, 4}.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.Tutorials.UserTutorialProgressMessage> list = new System.Collections.Generic.List<global::Belsavel.Tutorials.UserTutorialProgressMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each value becomes a new UserTutorialProgressMessage, which
								// keeps no data from the record.
								global::Belsavel.Tutorials.UserTutorialProgressMessage item = Read((global::Belsavel.Tutorials.UserTutorialProgressMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Tutorials.UserTutorialProgressMessage[] values = new global::Belsavel.Tutorials.UserTutorialProgressMessage[list.Count];
							list.CopyTo(values, 0);
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// Empty input still gives a registered instance for the after-read hook.
			if (message == null)
			{
				message = new global::Belsavel.Tutorials.UserTutorialProgressDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// Field 1 holds the elements of TutorialListMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Tutorials.TutorialListMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Tutorials.TutorialListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialListMessage), message.GetType());

			// Tutorials are written as field 1 records (0x0A), and each record's body is that
			// tutorial's own encoding: its id first, then its steps.
			global::Belsavel.Tutorials.TutorialMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Tutorials.TutorialMessage item in valuesValue)
				{
					// A null tutorial is left out, so the positions of later tutorials shift down
					// after a round trip.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		private static global::Belsavel.Tutorials.TutorialListMessage Read(global::Belsavel.Tutorials.TutorialListMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Tutorials.TutorialListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<global::Belsavel.Tutorials.TutorialMessage> list = new System.Collections.Generic.List<global::Belsavel.Tutorials.TutorialMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each record decodes to a new TutorialMessage with its tutorialId
								// and steps.
								global::Belsavel.Tutorials.TutorialMessage item = Read((global::Belsavel.Tutorials.TutorialMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Tutorials.TutorialMessage[] values = new global::Belsavel.Tutorials.TutorialMessage[list.Count];
							list.CopyTo(values, 0);
							// The run replaces values; the list has no hook.
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Tutorials.TutorialListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// TutorialActionCellInfoMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Tutorials.TutorialActionCellInfoMessage message, ProtoWriter writer)
		{
			// Only the type check runs, so this cell info always serializes to zero bytes.
			if (message.GetType() != typeof(global::Belsavel.Tutorials.TutorialActionCellInfoMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialActionCellInfoMessage), message.GetType());
		}

		private static global::Belsavel.Tutorials.TutorialActionCellInfoMessage Read(global::Belsavel.Tutorials.TutorialActionCellInfoMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Tutorials.TutorialActionCellInfoMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Incoming fields are consumed and thrown away.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Tutorials.TutorialActionCellInfoMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// TutorialActionCraftInfoMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Tutorials.TutorialActionCraftInfoMessage message, ProtoWriter writer)
		{
			// Like the cell info, the craft info writes nothing after the exact-type check.
			if (message.GetType() != typeof(global::Belsavel.Tutorials.TutorialActionCraftInfoMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialActionCraftInfoMessage), message.GetType());
		}

		private static global::Belsavel.Tutorials.TutorialActionCraftInfoMessage Read(global::Belsavel.Tutorials.TutorialActionCraftInfoMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Tutorials.TutorialActionCraftInfoMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// The returned craft info holds no decoded data.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Tutorials.TutorialActionCraftInfoMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Four optional strings and one flag that is always written.
		/// </summary>
		private static void Write(global::Belsavel.Tutorials.TutorialActionDialogInfoMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Tutorials.TutorialActionDialogInfoMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialActionDialogInfoMessage), message.GetType());

			// header, body, prefabName and characterImage are fields 1 to 4, with headers 0x0A,
			// 0x12, 0x1A and 0x22. Each is written only when non-null, as a UTF-8 length followed
			// by the bytes.
			string headerValue = message.header;
			if (headerValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(headerValue, writer);
			}

			string bodyValue = message.body;
			if (bodyValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(bodyValue, writer);
			}

			string prefabNameValue = message.prefabName;
			if (prefabNameValue != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(prefabNameValue, writer);
			}

			string characterImageValue = message.characterImage;
			if (characterImageValue != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(characterImageValue, writer);
			}

			// backButtonDismissable is always written, as 28 00 for false or 28 01 for true, so
			// even an instance with every string null costs two bytes.
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.backButtonDismissable, writer);
		}

		private static global::Belsavel.Tutorials.TutorialActionDialogInfoMessage Read(global::Belsavel.Tutorials.TutorialActionDialogInfoMessage message, ProtoReader reader)
		{
			// Each recognised field is assigned as it arrives, and fields absent from the input
			// keep the values the instance already had.
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Tutorials.TutorialActionDialogInfoMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.header = reader.ReadString();
						break;
					case 2:
						message.body = reader.ReadString();
						break;
					case 3:
						message.prefabName = reader.ReadString();
						break;
					case 4:
						message.characterImage = reader.ReadString();
						break;
					case 5:
						// The flag is read back from its varint, so 28 01 sets it to true.
						message.backButtonDismissable = reader.ReadBoolean();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Tutorials.TutorialActionDialogInfoMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// TutorialActionGameObjectInfoMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage message, ProtoWriter writer)
		{
			// The game object info writes no fields after its type check.
			if (message.GetType() != typeof(global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage), message.GetType());
		}

		private static global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage Read(global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// A decoded game object info keeps none of the input's fields.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// A tutorial action: an optional nested dialog record and an optional action type string.
		/// </summary>
		private static void Write(global::Belsavel.Tutorials.TutorialActionMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Tutorials.TutorialActionMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialActionMessage), message.GetType());

			// dialogInfo is written as a nested record with header 0x0A. A dialog with no strings
			// and the flag false has the body 28 00, so the whole record is 0A 02 28 00.
			global::Belsavel.Tutorials.TutorialActionDialogInfoMessage dialogInfoValue = message.dialogInfo;
			if (dialogInfoValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(dialogInfoValue, writer);
				Write(dialogInfoValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			// actionType follows as field 2 with header 0x12, and is left out when null.
			string actionTypeValue = message.actionType;
			if (actionTypeValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(actionTypeValue, writer);
			}
		}

		private static global::Belsavel.Tutorials.TutorialActionMessage Read(global::Belsavel.Tutorials.TutorialActionMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Tutorials.TutorialActionMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// A dialog record is merged into the existing dialogInfo when there is
							// one, so a dialog field absent from this record keeps its older
							// value.
							global::Belsavel.Tutorials.TutorialActionDialogInfoMessage value = Read(message.dialogInfo, reader);
							ProtoReader.EndSubItem(token, reader);
							// The dialog reader shown here never returns null, so dialogInfo is
							// always set once field 1 appears.
							if (value != null)
								message.dialogInfo = value;
						}
						break;
					case 2:
						// actionType is read as a string, and a repeated field 2 keeps the last
						// one.
						message.actionType = reader.ReadString();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Tutorials.TutorialActionMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// TutorialActionPositionInfoMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Tutorials.TutorialActionPositionInfoMessage message, ProtoWriter writer)
		{
			// The position info serializes to zero bytes after the exact-type check.
			if (message.GetType() != typeof(global::Belsavel.Tutorials.TutorialActionPositionInfoMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialActionPositionInfoMessage), message.GetType());
		}

		private static global::Belsavel.Tutorials.TutorialActionPositionInfoMessage Read(global::Belsavel.Tutorials.TutorialActionPositionInfoMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Tutorials.TutorialActionPositionInfoMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every field is skipped, so position data in the input is not kept.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Tutorials.TutorialActionPositionInfoMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// TutorialActionStateInfoMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Tutorials.TutorialActionStateInfoMessage message, ProtoWriter writer)
		{
			// The state info writes nothing after its type check.
			if (message.GetType() != typeof(global::Belsavel.Tutorials.TutorialActionStateInfoMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialActionStateInfoMessage), message.GetType());
		}

		private static global::Belsavel.Tutorials.TutorialActionStateInfoMessage Read(global::Belsavel.Tutorials.TutorialActionStateInfoMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Tutorials.TutorialActionStateInfoMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Fields are consumed without being stored.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Tutorials.TutorialActionStateInfoMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// TutorialCompletedChangeEventMessage: Fields 1 tutorialId, 2 ChangeEventMessage. Scalars are always written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage), message.GetType());

			// tutorialId is always written first, as field 1 (08), so tutorialId 12 gives 08 0C.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.tutorialId, writer);

			// The ChangeEventMessage goes in field 2 with header 0x12, through its own Write
			// overload in this class, and a null one is left out.
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage ChangeEventMessageValue = message.ChangeEventMessage;
			if (ChangeEventMessageValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(ChangeEventMessageValue, writer);
				Write(ChangeEventMessageValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage Read(global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.tutorialId = reader.ReadInt32();
						break;
					case 2:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// Field 2 is merged into any ChangeEventMessage already on the
							// instance, through that type's Read overload.
							global::Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(message.ChangeEventMessage, reader);
							ProtoReader.EndSubItem(token, reader);
							// The assignment is skipped when the nested Read returns null, which
							// keeps whatever ChangeEventMessage the instance held.
							if (value != null)
								message.ChangeEventMessage = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// TutorialMessage: Fields 1 tutorialId, 2 steps (one header per step).
		/// </summary>
		private static void Write(global::Belsavel.Tutorials.TutorialMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Tutorials.TutorialMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialMessage), message.GetType());

			// tutorialId is always written, so a tutorial with id 3 and no steps is just 08 03.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.tutorialId, writer);

			// Each non-null step becomes a field 2 record with header 0x12, holding that step's
			// id, delay and actions.
			global::Belsavel.Tutorials.TutorialStepMessage[] stepsValue = message.steps;
			if (stepsValue != null)
			{
				foreach (global::Belsavel.Tutorials.TutorialStepMessage item in stepsValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		private static global::Belsavel.Tutorials.TutorialMessage Read(global::Belsavel.Tutorials.TutorialMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Tutorials.TutorialMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.tutorialId = reader.ReadInt32();
						break;
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.Tutorials.TutorialStepMessage> list = new System.Collections.Generic.List<global::Belsavel.Tutorials.TutorialStepMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each step record becomes a new TutorialStepMessage.
								global::Belsavel.Tutorials.TutorialStepMessage item = Read((global::Belsavel.Tutorials.TutorialStepMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Tutorials.TutorialStepMessage[] values = new global::Belsavel.Tutorials.TutorialStepMessage[list.Count];
							list.CopyTo(values, 0);
							// steps is replaced by each run of field 2, not appended to, so only
							// the last contiguous run of steps is kept.
							message.steps = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Tutorials.TutorialMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// TutorialProgressUpdatedChangeEventMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage message, ProtoWriter writer)
		{
			// The progress update event writes nothing after the type check.
			if (message.GetType() != typeof(global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage), message.GetType());
		}

		private static global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage Read(global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every field of the progress update is skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// TutorialSkippedChangeEventMessage: Fields 1 tutorialId, 2 ChangeEventMessage. Scalars are always written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage), message.GetType());

			// The layout matches TutorialCompletedChangeEventMessage exactly, with tutorialId as
			// field 1 and ChangeEventMessage as field 2, so the bytes alone do not tell the two
			// apart.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.tutorialId, writer);

			global::Belsavel.Core.ChangeEvents.ChangeEventMessage ChangeEventMessageValue = message.ChangeEventMessage;
			if (ChangeEventMessageValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(ChangeEventMessageValue, writer);
				Write(ChangeEventMessageValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage Read(global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.tutorialId = reader.ReadInt32();
						break;
					case 2:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The nested ChangeEventMessage is merged into the existing one, as in
							// the completed event.
							global::Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(message.ChangeEventMessage, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.ChangeEventMessage = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// TutorialStepMessage: Fields 1 stepId, 2 delay (seconds), 3 actions (one header per action).
		/// </summary>
		private static void Write(global::Belsavel.Tutorials.TutorialStepMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Tutorials.TutorialStepMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialStepMessage), message.GetType());

			// stepId is always written, as a varint under header 0x08.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.stepId, writer);

			// delay is a 32-bit float in fixed four-byte little-endian form under header 0x15. A
			// delay of 1.5 is written as 15 00 00 C0 3F, and a delay of 0 still costs five bytes.
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.delay, writer);

			// Each non-null action becomes a field 3 record with header 0x1A, holding the action's
			// own encoding.
			global::Belsavel.Tutorials.TutorialActionMessage[] actionsValue = message.actions;
			if (actionsValue != null)
			{
				foreach (global::Belsavel.Tutorials.TutorialActionMessage item in actionsValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		private static global::Belsavel.Tutorials.TutorialStepMessage Read(global::Belsavel.Tutorials.TutorialStepMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Tutorials.TutorialStepMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.stepId = reader.ReadInt32();
						break;
					case 2:
						// ReadSingle reads the four-byte float back, so a value such as 1.5
						// round-trips exactly.
						message.delay = reader.ReadSingle();
						break;
					case 3:
						{
							System.Collections.Generic.List<global::Belsavel.Tutorials.TutorialActionMessage> list = new System.Collections.Generic.List<global::Belsavel.Tutorials.TutorialActionMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each action record decodes into a new TutorialActionMessage.
								global::Belsavel.Tutorials.TutorialActionMessage item = Read((global::Belsavel.Tutorials.TutorialActionMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Tutorials.TutorialActionMessage[] values = new global::Belsavel.Tutorials.TutorialActionMessage[list.Count];
							list.CopyTo(values, 0);
							// A run of field 3 replaces actions. A stepId or delay placed between
							// action records splits the run, and only the last run is kept.
							message.actions = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Tutorials.TutorialStepMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// UserTutorialProgressMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Tutorials.UserTutorialProgressMessage message, ProtoWriter writer)
		{
			// This is the value type of UserTutorialProgressDictionaryMessage, and because it
			// writes nothing, every dictionary value is just 12 00.
			if (message.GetType() != typeof(global::Belsavel.Tutorials.UserTutorialProgressMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.UserTutorialProgressMessage), message.GetType());
		}

		private static global::Belsavel.Tutorials.UserTutorialProgressMessage Read(global::Belsavel.Tutorials.UserTutorialProgressMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Tutorials.UserTutorialProgressMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Dictionary values decoded through this reader carry no progress data.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Tutorials.UserTutorialProgressMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of AppRequestInfoDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Social.AppRequestInfoDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The exact-type check runs after the hook.
			if (message.GetType() != typeof(global::Belsavel.Social.AppRequestInfoDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestInfoDictionaryMessage), message.GetType());

			// Keys are written as unpacked 0x08 varints, so keys {100} encode as 08 64.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Values are AppRequestInfoMessage records, and each is 12 00 because that type writes
			// no fields.
			global::Belsavel.Social.AppRequestInfoMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Social.AppRequestInfoMessage item in valuesValue)
				{
					// Null values are left out.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		private static global::Belsavel.Social.AppRequestInfoDictionaryMessage Read(global::Belsavel.Social.AppRequestInfoDictionaryMessage message, ProtoReader reader)
		{
			int num;
			// This is the same two-field decode as in the other keys/values dictionaries, and it
			// accepts either order.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Social.AppRequestInfoDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							if (reader.WireType == WireType.String)
							{
								// A packed block of keys is also accepted.
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.Social.AppRequestInfoMessage> list = new System.Collections.Generic.List<global::Belsavel.Social.AppRequestInfoMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each value becomes a new AppRequestInfoMessage that carries no
								// data from the record.
								global::Belsavel.Social.AppRequestInfoMessage item = Read((global::Belsavel.Social.AppRequestInfoMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Social.AppRequestInfoMessage[] values = new global::Belsavel.Social.AppRequestInfoMessage[list.Count];
							list.CopyTo(values, 0);
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// This always ends with a non-null instance for the after-read hook.
			if (message == null)
			{
				message = new global::Belsavel.Social.AppRequestInfoDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// AppRequestHistoryMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Social.AppRequestHistoryMessage message, ProtoWriter writer)
		{
			// The request history writes no fields after the type check.
			if (message.GetType() != typeof(global::Belsavel.Social.AppRequestHistoryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestHistoryMessage), message.GetType());
		}

		private static global::Belsavel.Social.AppRequestHistoryMessage Read(global::Belsavel.Social.AppRequestHistoryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Social.AppRequestHistoryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// The request history's incoming fields are skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Social.AppRequestHistoryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// AppRequestInfoGroupMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Social.AppRequestInfoGroupMessage message, ProtoWriter writer)
		{
			// The group message is checked for its exact type and then writes nothing.
			if (message.GetType() != typeof(global::Belsavel.Social.AppRequestInfoGroupMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestInfoGroupMessage), message.GetType());
		}

		private static global::Belsavel.Social.AppRequestInfoGroupMessage Read(global::Belsavel.Social.AppRequestInfoGroupMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Social.AppRequestInfoGroupMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// None of the group's input is kept.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Social.AppRequestInfoGroupMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// AppRequestInfoMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Social.AppRequestInfoMessage message, ProtoWriter writer)
		{
			// As the value type of AppRequestInfoDictionaryMessage, this empty Write is why each
			// dictionary value is two bytes.
			if (message.GetType() != typeof(global::Belsavel.Social.AppRequestInfoMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestInfoMessage), message.GetType());
		}

		private static global::Belsavel.Social.AppRequestInfoMessage Read(global::Belsavel.Social.AppRequestInfoMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Social.AppRequestInfoMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// A decoded dictionary value therefore has constructor values.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Social.AppRequestInfoMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// AppRequestLimitMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Social.AppRequestLimitMessage message, ProtoWriter writer)
		{
			// The limit message writes nothing after the exact-type check.
			if (message.GetType() != typeof(global::Belsavel.Social.AppRequestLimitMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestLimitMessage), message.GetType());
		}

		private static global::Belsavel.Social.AppRequestLimitMessage Read(global::Belsavel.Social.AppRequestLimitMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Social.AppRequestLimitMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Limit fields sent by a peer are read past and dropped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Social.AppRequestLimitMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// AppRequestUserInfoMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Social.AppRequestUserInfoMessage message, ProtoWriter writer)
		{
			// The user info writes zero bytes after its type check.
			if (message.GetType() != typeof(global::Belsavel.Social.AppRequestUserInfoMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestUserInfoMessage), message.GetType());
		}

		private static global::Belsavel.Social.AppRequestUserInfoMessage Read(global::Belsavel.Social.AppRequestUserInfoMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Social.AppRequestUserInfoMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// All of the user info's fields are skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Social.AppRequestUserInfoMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// CollectAndResendGiftChangeEventMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage message, ProtoWriter writer)
		{
			// The gift change event is written as an empty body.
			if (message.GetType() != typeof(global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage), message.GetType());
		}

		private static global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage Read(global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// The event's fields are consumed and discarded.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// FacebookUserInfoMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Social.FacebookUserInfoMessage message, ProtoWriter writer)
		{
			// This user info type writes nothing beyond the exact-type check.
			if (message.GetType() != typeof(global::Belsavel.Social.FacebookUserInfoMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.FacebookUserInfoMessage), message.GetType());
		}

		private static global::Belsavel.Social.FacebookUserInfoMessage Read(global::Belsavel.Social.FacebookUserInfoMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Social.FacebookUserInfoMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Its incoming fields are all stepped over, so none of them reach the
					// instance.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Social.FacebookUserInfoMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// A user summary with userId, name, fbuid and level as fields 1 to 4.
		/// </summary>
		private static void Write(global::Belsavel.Social.ForeignUserInfoMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Social.ForeignUserInfoMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.ForeignUserInfoMessage), message.GetType());

			// userId and level are always written, while name and fbuid are written only when
			// non-null.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.userId, writer);

			// name goes out as field 2 (0x12), with its UTF-8 length followed by the bytes.
			string nameValue = message.name;
			if (nameValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(nameValue, writer);
			}

			// fbuid is field 3 (0x1A) and is a string on the wire, not a number.
			string fbuidValue = message.fbuid;
			if (fbuidValue != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(fbuidValue, writer);
			}

			// level is field 4 (0x20) and comes last, so userId 5 with both strings null and level
			// 10 encodes as 08 05 20 0A.
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.level, writer);
		}

		private static global::Belsavel.Social.ForeignUserInfoMessage Read(global::Belsavel.Social.ForeignUserInfoMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Social.ForeignUserInfoMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.userId = reader.ReadInt32();
						break;
					case 2:
						// Strings are assigned as read, and a field missing from the input keeps
						// the instance's previous value.
						message.name = reader.ReadString();
						break;
					case 3:
						message.fbuid = reader.ReadString();
						break;
					case 4:
						message.level = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Social.ForeignUserInfoMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// IgnoreRequestChangeEventMessage: Fields 1 ChangeEventMessage, 2 requestIds. Scalars are always written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage), message.GetType());

			// Here ChangeEventMessage is field 1 (0x0A), not field 2 as in the tutorial change
			// events, so the number cannot be copied between these types.
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage ChangeEventMessageValue = message.ChangeEventMessage;
			if (ChangeEventMessageValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(ChangeEventMessageValue, writer);
				Write(ChangeEventMessageValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			// requestIds is a List<string>, and each non-null id is written as its own field 2
			// record under header 0x12.
			System.Collections.Generic.List<string> requestIdsValue = message.requestIds;
			if (requestIdsValue != null)
			{
				foreach (string item in requestIdsValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						ProtoWriter.WriteString(item, writer);
					}
				}
			}
		}

		private static global::Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage Read(global::Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The nested ChangeEventMessage is merged into the one the instance
							// already holds.
							global::Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(message.ChangeEventMessage, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.ChangeEventMessage = value;
						}
						break;
					case 2:
						{
							// Unlike the array fields elsewhere in this class, this list is reused
							// and appended to. An instance already holding two ids gains the
							// decoded ones, and a second run of field 2 adds to the first.
							System.Collections.Generic.List<string> list = message.requestIds;
							if (list == null)
							{
								list = new System.Collections.Generic.List<string>();
								message.requestIds = list;
							}
							int fieldNumber = reader.FieldNumber;
							do
							{
								// Each string in the run is added as it is read, and the loop
								// stops at the first header that is not field 2.
								list.Add(reader.ReadString());
							} while (reader.TryReadFieldHeader(fieldNumber));
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// SendGiftChangeEventMessage: Fields 1 ChangeEventMessage, 2 fbuids, 3 itemId. Scalars are always written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage), message.GetType());

			// The ChangeEventMessage comes first as field 1, then the fbuids as field 2 records,
			// then itemId as field 3.
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage ChangeEventMessageValue = message.ChangeEventMessage;
			if (ChangeEventMessageValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(ChangeEventMessageValue, writer);
				Write(ChangeEventMessageValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			// Each non-null fbuid is its own 0x12 record, and null entries are dropped.
			System.Collections.Generic.List<string> fbuidsValue = message.fbuids;
			if (fbuidsValue != null)
			{
				foreach (string item in fbuidsValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						ProtoWriter.WriteString(item, writer);
					}
				}
			}

			// itemId is always written under header 0x18, so itemId 42 gives 18 2A.
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.itemId, writer);
		}

		private static global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage Read(global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							global::Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(message.ChangeEventMessage, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.ChangeEventMessage = value;
						}
						break;
					case 2:
						{
							// fbuids is appended to when it already exists, so decoding the same
							// bytes twice into one instance doubles its entries.
							System.Collections.Generic.List<string> list = message.fbuids;
							if (list == null)
							{
								list = new System.Collections.Generic.List<string>();
								message.fbuids = list;
							}
							int fieldNumber = reader.FieldNumber;
							do
							{
								list.Add(reader.ReadString());
							} while (reader.TryReadFieldHeader(fieldNumber));
							break;
						}
					case 3:
						// itemId is overwritten when present and keeps its previous value when
						// absent.
						message.itemId = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// SendRequestChangeEventMessage: Fields 1 ChangeEventMessage, 2 fbuids, 3 itemId. Scalars are always written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage), message.GetType());

			// This has the same three-field layout as SendGiftChangeEventMessage, so the two
			// encode identically for equal contents.
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage ChangeEventMessageValue = message.ChangeEventMessage;
			if (ChangeEventMessageValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(ChangeEventMessageValue, writer);
				Write(ChangeEventMessageValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			// The fbuid strings are written as field 2 records, and nulls are left out.
			System.Collections.Generic.List<string> fbuidsValue = message.fbuids;
			if (fbuidsValue != null)
			{
				foreach (string item in fbuidsValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						ProtoWriter.WriteString(item, writer);
					}
				}
			}

			// itemId is always written, as field 3 under header 0x18.
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.itemId, writer);
		}

		private static global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage Read(global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							global::Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(message.ChangeEventMessage, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.ChangeEventMessage = value;
						}
						break;
					case 2:
						{
							// This appends to any existing fbuids list, as in the gift event.
							System.Collections.Generic.List<string> list = message.fbuids;
							if (list == null)
							{
								list = new System.Collections.Generic.List<string>();
								message.fbuids = list;
							}
							int fieldNumber = reader.FieldNumber;
							do
							{
								list.Add(reader.ReadString());
							} while (reader.TryReadFieldHeader(fieldNumber));
							break;
						}
					case 3:
						// itemId is a plain int32 varint, and the last occurrence wins.
						message.itemId = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// AnnouncementNoticeMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.DisplayNotice.AnnouncementNoticeMessage message, ProtoWriter writer)
		{
			// The announcement notice serializes to zero bytes.
			if (message.GetType() != typeof(global::Belsavel.DisplayNotice.AnnouncementNoticeMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.AnnouncementNoticeMessage), message.GetType());
		}

		private static global::Belsavel.DisplayNotice.AnnouncementNoticeMessage Read(global::Belsavel.DisplayNotice.AnnouncementNoticeMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DisplayNotice.AnnouncementNoticeMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// The announcement's fields are all skipped on read.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.DisplayNotice.AnnouncementNoticeMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// BundlePackNoticeMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.DisplayNotice.BundlePackNoticeMessage message, ProtoWriter writer)
		{
			// Only the type check runs for the bundle pack notice.
			if (message.GetType() != typeof(global::Belsavel.DisplayNotice.BundlePackNoticeMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.BundlePackNoticeMessage), message.GetType());
		}

		private static global::Belsavel.DisplayNotice.BundlePackNoticeMessage Read(global::Belsavel.DisplayNotice.BundlePackNoticeMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DisplayNotice.BundlePackNoticeMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Bundle pack fields are consumed but not stored.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.DisplayNotice.BundlePackNoticeMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// DailyBonusNoticeMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.DisplayNotice.DailyBonusNoticeMessage message, ProtoWriter writer)
		{
			// The daily bonus notice writes nothing after its type check.
			if (message.GetType() != typeof(global::Belsavel.DisplayNotice.DailyBonusNoticeMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.DailyBonusNoticeMessage), message.GetType());
		}

		private static global::Belsavel.DisplayNotice.DailyBonusNoticeMessage Read(global::Belsavel.DisplayNotice.DailyBonusNoticeMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DisplayNotice.DailyBonusNoticeMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// The daily bonus notice keeps none of the fields it reads.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.DisplayNotice.DailyBonusNoticeMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// DisplayNoticeMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.DisplayNotice.DisplayNoticeMessage message, ProtoWriter writer)
		{
			// This is an empty Write: an exact-type check and no fields.
			if (message.GetType() != typeof(global::Belsavel.DisplayNotice.DisplayNoticeMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.DisplayNoticeMessage), message.GetType());
		}

		private static global::Belsavel.DisplayNotice.DisplayNoticeMessage Read(global::Belsavel.DisplayNotice.DisplayNoticeMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DisplayNotice.DisplayNoticeMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// The decoded notice has constructor values, or is the caller's instance
					// unchanged.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.DisplayNotice.DisplayNoticeMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// DisplayNoticesMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.DisplayNotice.DisplayNoticesMessage message, ProtoWriter writer)
		{
			// Despite the plural name, nothing is written for this message, not even a list of
			// notices.
			if (message.GetType() != typeof(global::Belsavel.DisplayNotice.DisplayNoticesMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.DisplayNoticesMessage), message.GetType());
		}

		private static global::Belsavel.DisplayNotice.DisplayNoticesMessage Read(global::Belsavel.DisplayNotice.DisplayNoticesMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DisplayNotice.DisplayNoticesMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// All fields, including any repeated ones, are skipped one header at a time.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.DisplayNotice.DisplayNoticesMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// DynamicItemNoticeMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.DisplayNotice.DynamicItemNoticeMessage message, ProtoWriter writer)
		{
			// The dynamic item notice writes zero bytes.
			if (message.GetType() != typeof(global::Belsavel.DisplayNotice.DynamicItemNoticeMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.DynamicItemNoticeMessage), message.GetType());
		}

		private static global::Belsavel.DisplayNotice.DynamicItemNoticeMessage Read(global::Belsavel.DisplayNotice.DynamicItemNoticeMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Its input fields are read past without being assigned.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// FBLoginNoticeMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.DisplayNotice.FBLoginNoticeMessage message, ProtoWriter writer)
		{
			// This notice type writes nothing after the exact-type check.
			if (message.GetType() != typeof(global::Belsavel.DisplayNotice.FBLoginNoticeMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.FBLoginNoticeMessage), message.GetType());
		}

		private static global::Belsavel.DisplayNotice.FBLoginNoticeMessage Read(global::Belsavel.DisplayNotice.FBLoginNoticeMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DisplayNotice.FBLoginNoticeMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every field of this notice is discarded by wire type.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.DisplayNotice.FBLoginNoticeMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// MandatoryNoticeMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.DisplayNotice.MandatoryNoticeMessage message, ProtoWriter writer)
		{
			// The mandatory notice serializes to an empty body.
			if (message.GetType() != typeof(global::Belsavel.DisplayNotice.MandatoryNoticeMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.MandatoryNoticeMessage), message.GetType());
		}

		private static global::Belsavel.DisplayNotice.MandatoryNoticeMessage Read(global::Belsavel.DisplayNotice.MandatoryNoticeMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DisplayNotice.MandatoryNoticeMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// None of the mandatory notice's fields are retained.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.DisplayNotice.MandatoryNoticeMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// RateThisGameDeclinedChangeEventMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage message, ProtoWriter writer)
		{
			// The decline event writes zero bytes after the type check.
			if (message.GetType() != typeof(global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage), message.GetType());
		}

		private static global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage Read(global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// The decline event's fields are skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// RateThisGameNoticeMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.DisplayNotice.RateThisGameNoticeMessage message, ProtoWriter writer)
		{
			// This notice writes nothing beyond its exact-type check.
			if (message.GetType() != typeof(global::Belsavel.DisplayNotice.RateThisGameNoticeMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.RateThisGameNoticeMessage), message.GetType());
		}

		private static global::Belsavel.DisplayNotice.RateThisGameNoticeMessage Read(global::Belsavel.DisplayNotice.RateThisGameNoticeMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DisplayNotice.RateThisGameNoticeMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// All of this notice's fields are consumed and dropped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.DisplayNotice.RateThisGameNoticeMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// ValuePackNoticeMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.DisplayNotice.ValuePackNoticeMessage message, ProtoWriter writer)
		{
			// The value pack notice serializes to an empty body.
			if (message.GetType() != typeof(global::Belsavel.DisplayNotice.ValuePackNoticeMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.ValuePackNoticeMessage), message.GetType());
		}

		private static global::Belsavel.DisplayNotice.ValuePackNoticeMessage Read(global::Belsavel.DisplayNotice.ValuePackNoticeMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DisplayNotice.ValuePackNoticeMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Value pack fields are stepped over, and the instance is returned unchanged
					// or new.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.DisplayNotice.ValuePackNoticeMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The exact-type check runs after the hook.
			if (message.GetType() != typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage), message.GetType());

			// Keys are written unpacked under 0x08, one header per key.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Each value is a RewardedVideoAdsRewardPlacementToSequenceMessage record under 0x12,
			// whose body is its sequenceId as 08 followed by a varint. Key 3 mapping to sequenceId
			// 7 therefore encodes as 08 03 12 02 08 07.
			global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage item in valuesValue)
				{
					// Null values are not written.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		private static global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage Read(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage message, ProtoReader reader)
		{
			int num;
			// Decoding works as in the other keys/values types, with replacement of each array per
			// run.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							if (reader.WireType == WireType.String)
							{
								// Packed key blocks decode as well.
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage> list = new System.Collections.Generic.List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each value record becomes a new placement entry that holds its
								// sequenceId.
								global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage item = Read((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage[] values = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage[list.Count];
							list.CopyTo(values, 0);
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// The after-read hook runs on the instance whether or not any field was read.
			if (message == null)
			{
				message = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The exact-type check runs after the hook has filled the arrays.
			if (message.GetType() != typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage), message.GetType());

			// Keys are unpacked 0x08 varints.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Values are RewardedVideoAdsRewardSequenceMessage records under 0x12, each holding
			// sequenceId, cooldown and reward entries. A sequence with id 2, cooldown 60 and no
			// rewards has the body 08 02 10 3C, so its record is 12 04 08 02 10 3C.
			global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage item in valuesValue)
				{
					// Null sequences are left out.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		private static global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage Read(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							if (reader.WireType == WireType.String)
							{
								// A packed block of keys is read until its bytes run out.
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage> list = new System.Collections.Generic.List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each record decodes into a new sequence, whose rewards list is
								// built by appending.
								global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage item = Read((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage[] values = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage[list.Count];
							list.CopyTo(values, 0);
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// Input with no fields still yields an instance for the after-read hook.
			if (message == null)
			{
				message = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of UserRewardedVideoAdsRewardSequenceDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The exact-type check runs after the hook.
			if (message.GetType() != typeof(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage), message.GetType());

			// Keys are written as unpacked field 1 varints.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Values are UserRewardedVideoAdsRewardSequenceDataMessage records, whose body is
			// startTimestamp and lastSequenceIndex, both always written. An entry with both at
			// zero is therefore 12 04 08 00 10 00.
			global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage item in valuesValue)
				{
					// Null entries are left out.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		private static global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage Read(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							if (reader.WireType == WireType.String)
							{
								// Packed keys are accepted.
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage> list = new System.Collections.Generic.List<global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each record becomes a new data entry holding the two ints.
								global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage item = Read((global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage[] values = new global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage[list.Count];
							list.CopyTo(values, 0);
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// The instance exists before the after-read hook runs, even for empty input.
			if (message == null)
			{
				message = new global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// A settings message with three strings, two ints, a list of limiters and two nested
		/// keys/values dictionaries, as fields 1 to 8.
		/// </summary>
		private static void Write(global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage), message.GetType());

			// appId, clientSecurityToken and userId are optional strings, fields 1 to 3 under
			// headers 0x0A, 0x12 and 0x1A. userId is a string here, unlike the int32 userId of the
			// other messages.
			string appIdValue = message.appId;
			if (appIdValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(appIdValue, writer);
			}

			string clientSecurityTokenValue = message.clientSecurityToken;
			if (clientSecurityTokenValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(clientSecurityTokenValue, writer);
			}

			string userIdValue = message.userId;
			if (userIdValue != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(userIdValue, writer);
			}

			// bucketId and conditionGroupId are always written, as varints under 0x20 and 0x28.
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.bucketId, writer);

			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.conditionGroupId, writer);

			// Each non-null limiter becomes a field 6 record (0x32), so a limiter of 30 seconds is
			// 32 02 08 1E.
			System.Collections.Generic.List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage> limiterValue = message.limiter;
			if (limiterValue != null)
			{
				foreach (global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage item in limiterValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}

			// placements is field 7 (0x3A). Its nested Write runs the dictionary's before-write
			// hook, so that hook fires every time the config is written.
			global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage placementsValue = message.placements;
			if (placementsValue != null)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(placementsValue, writer);
				Write(placementsValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			// sequences is field 8, header 0x42, and its hook behaves the same way.
			global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage sequencesValue = message.sequences;
			if (sequencesValue != null)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(sequencesValue, writer);
				Write(sequencesValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage Read(global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage message, ProtoReader reader)
		{
			// Strings and ints are assigned as read, while the list and the two dictionaries
			// follow their own merge rules below.
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.appId = reader.ReadString();
						break;
					case 2:
						message.clientSecurityToken = reader.ReadString();
						break;
					case 3:
						message.userId = reader.ReadString();
						break;
					case 4:
						message.bucketId = reader.ReadInt32();
						break;
					case 5:
						message.conditionGroupId = reader.ReadInt32();
						break;
					case 6:
						{
							// limiter is appended to. Decoding into a config that already has
							// limiters adds to them, and two separate runs of field 6 both
							// contribute.
							System.Collections.Generic.List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage> list = message.limiter;
							if (list == null)
							{
								list = new System.Collections.Generic.List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage>();
								message.limiter = list;
							}
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each limiter record decodes into a new
								// RewardedVideoAdsLimiterMessage.
								global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage item = Read((global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							break;
						}
					case 7:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// placements is merged into the existing dictionary object. That
							// reader replaces the keys and values arrays it sees and runs its
							// after-read hook once per field 7 record.
							global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage value = Read(message.placements, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.placements = value;
						}
						break;
					case 8:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The same applies to sequences: a second field 8 record replaces the
							// arrays again and runs the hook again.
							global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage value = Read(message.sequences, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.sequences = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			// A config with no fields at all still comes back as a new, registered instance.
			if (message == null)
			{
				message = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		private static void Write(global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage), message.GetType());

			// seconds is always written, so a limiter with seconds at zero is 08 00.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.seconds, writer);
		}

		private static global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage Read(global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// seconds is overwritten by each field 1 that arrives.
						message.seconds = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		private static void Write(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage), message.GetType());

			// sequenceId is the only field and is always written, so sequenceId 7 gives 08 07.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.sequenceId, writer);
		}

		private static global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage Read(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// A missing field 1 leaves sequenceId as it was.
						message.sequenceId = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		private static void Write(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage), message.GetType());

			// sequenceId and sequenceIndex are always written, under 0x08 and 0x10.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.sequenceId, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.sequenceIndex, writer);

			// rewardType is the only string, field 3 (0x1A), and is left out when null.
			string rewardTypeValue = message.rewardType;
			if (rewardTypeValue != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(rewardTypeValue, writer);
			}

			// rewardId and quantity are always written under 0x20 and 0x28, so a quantity of 250
			// costs 28 FA 01.
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.rewardId, writer);

			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.quantity, writer);

			// currencyRewardGroup is field 6 (0x32), a nested GameCurrencyAmountGroupMessage
			// written by its own overload, and a null one is left out.
			global::Belsavel.Currency.GameCurrencyAmountGroupMessage currencyRewardGroupValue = message.currencyRewardGroup;
			if (currencyRewardGroupValue != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(currencyRewardGroupValue, writer);
				Write(currencyRewardGroupValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage Read(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.sequenceId = reader.ReadInt32();
						break;
					case 2:
						message.sequenceIndex = reader.ReadInt32();
						break;
					case 3:
						message.rewardType = reader.ReadString();
						break;
					case 4:
						message.rewardId = reader.ReadInt32();
						break;
					case 5:
						message.quantity = reader.ReadInt32();
						break;
					case 6:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// This merges into any existing currency group and assigns only when
							// the nested Read returns non-null.
							global::Belsavel.Currency.GameCurrencyAmountGroupMessage value = Read(message.currencyRewardGroup, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.currencyRewardGroup = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		private static void Write(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage), message.GetType());

			// sequenceId and cooldown are always written, and cooldown is a plain int32 varint.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.sequenceId, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.cooldown, writer);

			// Each non-null reward entry becomes a field 3 record (0x1A). An entry with sequenceId
			// 2, sequenceIndex 0, rewardId 5, quantity 1 and nulls elsewhere has the body 08 02 10
			// 00 20 05 28 01.
			System.Collections.Generic.List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage> rewardsValue = message.rewards;
			if (rewardsValue != null)
			{
				foreach (global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage item in rewardsValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		private static global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage Read(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.sequenceId = reader.ReadInt32();
						break;
					case 2:
						message.cooldown = reader.ReadInt32();
						break;
					case 3:
						{
							// rewards is appended to rather than replaced, so decoding into a
							// reused sequence accumulates entries.
							System.Collections.Generic.List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage> list = message.rewards;
							if (list == null)
							{
								list = new System.Collections.Generic.List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage>();
								message.rewards = list;
							}
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each entry record decodes into a new
								// RewardedVideoAdsRewardSequenceEntryMessage.
								global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage item = Read((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// RewardedVideoAdsUserViewsMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage message, ProtoWriter writer)
		{
			// The user views message writes nothing after its type check.
			if (message.GetType() != typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage), message.GetType());
		}

		private static global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage Read(global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// View data sent by a peer is skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		private static void Write(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage), message.GetType());

			// startTimestamp is an int32 varint under 0x08 and is always written.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.startTimestamp, writer);

			// lastSequenceIndex follows under 0x10 and is also always written.
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.lastSequenceIndex, writer);
		}

		private static global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage Read(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// A missing field leaves the value the instance already had.
						message.startTimestamp = reader.ReadInt32();
						break;
					case 2:
						message.lastSequenceIndex = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// PromotionAdDialogItemMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Ads.PromotionAdDialogItemMessage message, ProtoWriter writer)
		{
			// The dialog item serializes to zero bytes.
			if (message.GetType() != typeof(global::Belsavel.Ads.PromotionAdDialogItemMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdDialogItemMessage), message.GetType());
		}

		private static global::Belsavel.Ads.PromotionAdDialogItemMessage Read(global::Belsavel.Ads.PromotionAdDialogItemMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Ads.PromotionAdDialogItemMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// The dialog item's fields are discarded.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Ads.PromotionAdDialogItemMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// PromotionAdDialogMessage: Fields 1 appHandler, 2 installUrl, 3 portraitImageUrl, 4 landscapeImageUrl. Null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Ads.PromotionAdDialogMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Ads.PromotionAdDialogMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdDialogMessage), message.GetType());

			// All four fields are optional strings, so an instance with every field null writes
			// nothing.
			string appHandlerValue = message.appHandler;
			if (appHandlerValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(appHandlerValue, writer);
			}

			string installUrlValue = message.installUrl;
			if (installUrlValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(installUrlValue, writer);
			}

			string portraitImageUrlValue = message.portraitImageUrl;
			if (portraitImageUrlValue != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(portraitImageUrlValue, writer);
			}

			// landscapeImageUrl is the last field, field 4 under header 0x22.
			string landscapeImageUrlValue = message.landscapeImageUrl;
			if (landscapeImageUrlValue != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(landscapeImageUrlValue, writer);
			}
		}

		private static global::Belsavel.Ads.PromotionAdDialogMessage Read(global::Belsavel.Ads.PromotionAdDialogMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Ads.PromotionAdDialogMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// Each string is overwritten when present and kept when absent.
						message.appHandler = reader.ReadString();
						break;
					case 2:
						message.installUrl = reader.ReadString();
						break;
					case 3:
						message.portraitImageUrl = reader.ReadString();
						break;
					case 4:
						message.landscapeImageUrl = reader.ReadString();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Ads.PromotionAdDialogMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// PromotionAdIconItemMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Ads.PromotionAdIconItemMessage message, ProtoWriter writer)
		{
			// The icon item writes nothing after the exact-type check.
			if (message.GetType() != typeof(global::Belsavel.Ads.PromotionAdIconItemMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdIconItemMessage), message.GetType());
		}

		private static global::Belsavel.Ads.PromotionAdIconItemMessage Read(global::Belsavel.Ads.PromotionAdIconItemMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Ads.PromotionAdIconItemMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Icon item fields are consumed without being stored.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Ads.PromotionAdIconItemMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// PromotionAdIconMessage: Fields 1 imageUrl, 2 dialog. Null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Ads.PromotionAdIconMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Ads.PromotionAdIconMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdIconMessage), message.GetType());

			// imageUrl comes first, as field 1 (0x0A).
			string imageUrlValue = message.imageUrl;
			if (imageUrlValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(imageUrlValue, writer);
			}

			// dialog is field 2 (0x12), a nested PromotionAdDialogMessage. With only installUrl
			// set to "x" its body is 12 01 78, so the record is 12 03 12 01 78.
			global::Belsavel.Ads.PromotionAdDialogMessage dialogValue = message.dialog;
			if (dialogValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(dialogValue, writer);
				Write(dialogValue, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
		}

		private static global::Belsavel.Ads.PromotionAdIconMessage Read(global::Belsavel.Ads.PromotionAdIconMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Ads.PromotionAdIconMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.imageUrl = reader.ReadString();
						break;
					case 2:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// A dialog record is merged into the existing dialog: each string
							// present in the record overwrites, and absent ones stay.
							global::Belsavel.Ads.PromotionAdDialogMessage value = Read(message.dialog, reader);
							ProtoReader.EndSubItem(token, reader);
							// The dialog reader shown never returns null, so dialog is always set
							// once field 2 appears.
							if (value != null)
								message.dialog = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Ads.PromotionAdIconMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// PromotionAdMenuItemMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Ads.PromotionAdMenuItemMessage message, ProtoWriter writer)
		{
			// The menu item writes no fields.
			if (message.GetType() != typeof(global::Belsavel.Ads.PromotionAdMenuItemMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdMenuItemMessage), message.GetType());
		}

		private static global::Belsavel.Ads.PromotionAdMenuItemMessage Read(global::Belsavel.Ads.PromotionAdMenuItemMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Ads.PromotionAdMenuItemMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Menu item fields are skipped on read.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Ads.PromotionAdMenuItemMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// PromotionAdMenuMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Ads.PromotionAdMenuMessage message, ProtoWriter writer)
		{
			// The menu message serializes to an empty body.
			if (message.GetType() != typeof(global::Belsavel.Ads.PromotionAdMenuMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdMenuMessage), message.GetType());
		}

		private static global::Belsavel.Ads.PromotionAdMenuMessage Read(global::Belsavel.Ads.PromotionAdMenuMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Ads.PromotionAdMenuMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// The menu's fields are stepped over and dropped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Ads.PromotionAdMenuMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// PromotionAdsMessage: Fields 1 icon. Null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Ads.PromotionAdsMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Ads.PromotionAdsMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdsMessage), message.GetType());

			// icon is the only field, a nested record under 0x0A, and an icon with no fields set
			// still writes 0A 00.
			global::Belsavel.Ads.PromotionAdIconMessage iconValue = message.icon;
			if (iconValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token1 = ProtoWriter.StartSubItem(iconValue, writer);
				Write(iconValue, writer);
				ProtoWriter.EndSubItem(token1, writer);
			}
		}

		private static global::Belsavel.Ads.PromotionAdsMessage Read(global::Belsavel.Ads.PromotionAdsMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Ads.PromotionAdsMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// This merges into an existing icon, which in turn merges its dialog.
							global::Belsavel.Ads.PromotionAdIconMessage value = Read(message.icon, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.icon = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Ads.PromotionAdsMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// A dialog timing sample with name, shownCount, avgTime and maxTime as fields 1 to 4.
		/// </summary>
		private static void Write(global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage), message.GetType());

			// name is optional, while the three numbers are always written.
			string nameValue = message.name;
			if (nameValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(nameValue, writer);
			}

			// shownCount is an int32 varint under 0x10.
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.shownCount, writer);

			// avgTime and maxTime are 64-bit varints under 0x18 and 0x20, so a value of 1500 costs
			// DC 0B after its header.
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt64(message.avgTime, writer);

			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt64(message.maxTime, writer);
		}

		private static global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage Read(global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.name = reader.ReadString();
						break;
					case 2:
						message.shownCount = reader.ReadInt32();
						break;
					case 3:
						// ReadInt64 reads the full 64-bit varint, so values beyond the int32 range
						// round-trip.
						message.avgTime = reader.ReadInt64();
						break;
					case 4:
						message.maxTime = reader.ReadInt64();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		private static void Write(global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage), message.GetType());

			// bytesDownloaded is an int32 varint and is always written.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.bytesDownloaded, writer);

			// filesDownloaded strings go out as field 2 records (0x12), and failedDownloads below
			// as field 3 (0x1A); nulls in either list are dropped.
			System.Collections.Generic.List<string> filesDownloadedValue = message.filesDownloaded;
			if (filesDownloadedValue != null)
			{
				foreach (string item in filesDownloadedValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						ProtoWriter.WriteString(item, writer);
					}
				}
			}

			System.Collections.Generic.List<string> failedDownloadsValue = message.failedDownloads;
			if (failedDownloadsValue != null)
			{
				foreach (string item in failedDownloadsValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
						ProtoWriter.WriteString(item, writer);
					}
				}
			}
		}

		private static global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage Read(global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.bytesDownloaded = reader.ReadInt32();
						break;
					case 2:
						{
							// Both lists are appended to, so decoding into a reused instance adds
							// to the names it already holds.
							System.Collections.Generic.List<string> list = message.filesDownloaded;
							if (list == null)
							{
								list = new System.Collections.Generic.List<string>();
								message.filesDownloaded = list;
							}
							int fieldNumber = reader.FieldNumber;
							do
							{
								list.Add(reader.ReadString());
							} while (reader.TryReadFieldHeader(fieldNumber));
							break;
						}
					case 3:
						{
							// failedDownloads follows the same append rule, separately from
							// filesDownloaded.
							System.Collections.Generic.List<string> list = message.failedDownloads;
							if (list == null)
							{
								list = new System.Collections.Generic.List<string>();
								message.failedDownloads = list;
							}
							int fieldNumber = reader.FieldNumber;
							do
							{
								list.Add(reader.ReadString());
							} while (reader.TryReadFieldHeader(fieldNumber));
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		private static void Write(global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage), message.GetType());

			// All five values are 32-bit floats in fixed four-byte form, under headers 0x0D, 0x15,
			// 0x1D, 0x25 and 0x2D, so the message is always 25 bytes. An fpsAvg of 60 is written
			// as 0D 00 00 70 42.
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.fpsAvg, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.fpsMin, writer);

			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.fpsStdDeviation, writer);

			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
			// drawCallCount and batchCount are floats as well, not integers, so they take the same
			// fixed five bytes each.
			ProtoWriter.WriteSingle(message.drawCallCount, writer);

			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.batchCount, writer);
		}

		private static global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage Read(global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.fpsAvg = reader.ReadSingle();
						break;
					case 2:
						message.fpsMin = reader.ReadSingle();
						break;
					case 3:
						message.fpsStdDeviation = reader.ReadSingle();
						break;
					case 4:
						// drawCallCount is read back as a float, matching how it was written.
						message.drawCallCount = reader.ReadSingle();
						break;
					case 5:
						message.batchCount = reader.ReadSingle();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		private static void Write(global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage), message.GetType());

			// identifier and subcategory are optional strings, fields 1 and 5.
			string identifierValue = message.identifier;
			if (identifierValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(identifierValue, writer);
			}

			// loadTimeMS is a 64-bit varint under 0x10, so 1500 is written as 10 DC 0B.
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt64(message.loadTimeMS, writer);

			// timedOut and isFirstLaunch are always written as one-byte bools, under 0x18 and
			// 0x20.
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.timedOut, writer);

			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.isFirstLaunch, writer);

			string subcategoryValue = message.subcategory;
			if (subcategoryValue != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(subcategoryValue, writer);
			}
		}

		private static global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage Read(global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.identifier = reader.ReadString();
						break;
					case 2:
						// loadTimeMS is read as a 64-bit varint, and the last occurrence wins.
						message.loadTimeMS = reader.ReadInt64();
						break;
					case 3:
						message.timedOut = reader.ReadBoolean();
						break;
					case 4:
						message.isFirstLaunch = reader.ReadBoolean();
						break;
					case 5:
						message.subcategory = reader.ReadString();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		private static void Write(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage), message.GetType());

			// Six int32 counters, fields 1 to 6 under headers 0x08 to 0x30, all always written, so
			// an instance with every counter at zero is twelve bytes.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.gameObjects, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.activeGameObjects, writer);

			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.visibleVertices, writer);

			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.visibleRenderers, writer);

			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.visibleMaterials, writer);

			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.visibleShaders, writer);
		}

		private static global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage Read(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// Each counter is overwritten by its field when present and kept
						// otherwise.
						message.gameObjects = reader.ReadInt32();
						break;
					case 2:
						message.activeGameObjects = reader.ReadInt32();
						break;
					case 3:
						message.visibleVertices = reader.ReadInt32();
						break;
					case 4:
						message.visibleRenderers = reader.ReadInt32();
						break;
					case 5:
						message.visibleMaterials = reader.ReadInt32();
						break;
					case 6:
						message.visibleShaders = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// PerformanceTrackingChangeEventMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage message, ProtoWriter writer)
		{
			// The tracking change event writes nothing after its type check.
			if (message.GetType() != typeof(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage), message.GetType());
		}

		private static global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage Read(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Its fields are consumed and dropped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		private static void Write(global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage), message.GetType());

			// stalls is an int32 varint, and the three figures after it are fixed four-byte
			// floats.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.stalls, writer);

			// stallsAvg, stallsMax and stallsStdDeviation use headers 0x15, 0x1D and 0x25, five
			// bytes each.
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.stallsAvg, writer);

			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.stallsMax, writer);

			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.stallsStdDeviation, writer);
		}

		private static global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage Read(global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// stalls is read as an int32 varint, and the float fields follow through
						// ReadSingle.
						message.stalls = reader.ReadInt32();
						break;
					case 2:
						message.stallsAvg = reader.ReadSingle();
						break;
					case 3:
						message.stallsMax = reader.ReadSingle();
						break;
					case 4:
						message.stallsStdDeviation = reader.ReadSingle();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// PerformanceTestMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Test.PerformanceTestMessage message, ProtoWriter writer)
		{
			// The performance test message serializes to zero bytes.
			if (message.GetType() != typeof(global::Belsavel.Test.PerformanceTestMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Test.PerformanceTestMessage), message.GetType());
		}

		private static global::Belsavel.Test.PerformanceTestMessage Read(global::Belsavel.Test.PerformanceTestMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Test.PerformanceTestMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Test fields are stepped over and not stored.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Test.PerformanceTestMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// PerformanceTestResultsMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Test.PerformanceTestResultsMessage message, ProtoWriter writer)
		{
			// The test results message writes nothing after its exact-type check.
			if (message.GetType() != typeof(global::Belsavel.Test.PerformanceTestResultsMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Test.PerformanceTestResultsMessage), message.GetType());
		}

		private static global::Belsavel.Test.PerformanceTestResultsMessage Read(global::Belsavel.Test.PerformanceTestResultsMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Test.PerformanceTestResultsMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// None of the results' fields are kept.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Test.PerformanceTestResultsMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// ObjectLoggerResultsMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Test.ObjectLoggerResultsMessage message, ProtoWriter writer)
		{
			// The logger results message serializes to an empty body.
			if (message.GetType() != typeof(global::Belsavel.Test.ObjectLoggerResultsMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Test.ObjectLoggerResultsMessage), message.GetType());
		}

		private static global::Belsavel.Test.ObjectLoggerResultsMessage Read(global::Belsavel.Test.ObjectLoggerResultsMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Test.ObjectLoggerResultsMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every field is skipped, so the returned instance holds no decoded data.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Test.ObjectLoggerResultsMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}
	}
}
