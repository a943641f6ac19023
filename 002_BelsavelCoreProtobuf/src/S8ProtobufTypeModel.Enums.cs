/*
 * Hand-written protobuf-net serializers for three list messages and five enums, kept as one part
 * of a partial TypeModel class. Each message Write checks that the object is exactly the declared
 * type. It then emits every repeated element as a length-delimited sub-message, with StartSubItem
 * and EndSubItem around a call to the matching Write overload. Each message Read loops over field
 * headers until the reader returns 0, creates the target lazily and appends what it reads, so data
 * already in a passed-in instance is kept. Each enum pair maps members to fixed varint numbers,
 * and both directions throw on a value they do not know.
 */
using System;
using System.Collections.Generic;
using Belsavel.CellBoard;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.Initialization;
using Belsavel.Items;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Tournament;

namespace Belsavel.Core.Protobuf
{
	public sealed partial class S8ProtobufTypeModel : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Serializes the list as repeated field 1, one header per element with no packing. A null
		/// list writes nothing at all, so it reads back as an instance whose list was never
		/// assigned.
		/// </summary>
		private static void Write(UserTournamentRewardListMessage value, ProtoBuf.ProtoWriter writer)
		{
			// Only the exact class is accepted. A derived instance would carry fields this
			// serializer does not know, so ThrowUnexpectedSubtype rejects it rather than silently
			// dropping them.
			if (value.GetType() != typeof(UserTournamentRewardListMessage))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(UserTournamentRewardListMessage), value.GetType());
			}
			List<UserTournamentRewardMessage> values = value.values;
			if (values != null)
			{
				int i = 0;
				while (i < values.Count)
				{
					UserTournamentRewardMessage userTournamentRewardMessage = values[i];
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					// The token from StartSubItem must be handed back to EndSubItem after the
					// nested Write. The pair brackets the nested bytes so the writer can fill in
					// the length prefix of field 1.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(userTournamentRewardMessage, writer);
					S8ProtobufTypeModel.Write(userTournamentRewardMessage, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					i++;
				}
			}
		}

		/// <summary>
		/// The value parameter may be null or an existing instance to merge into. The method
		/// returns whichever object it filled, which is a new one when value was null.
		/// </summary>
		private static UserTournamentRewardListMessage Read(UserTournamentRewardListMessage value, ProtoBuf.ProtoReader reader)
		{
			int num;
			// ReadFieldHeader yields 0 at the end of the current message or sub-item, which is the
			// only way the loop ends.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					// Even an unknown field forces the instance to exist. NoteObject is called
					// right after construction, before anything nested is read, so the reader
					// knows the object from its first use.
					if (value == null)
					{
						value = new UserTournamentRewardListMessage();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// Unrecognised field numbers are skipped, not rejected, so newer senders with
					// extra fields still read.
					reader.SkipField();
				}
				else
				{
					if (value == null)
					{
						value = new UserTournamentRewardListMessage();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// The existing list is appended to in place rather than replaced. Reading into
					// an instance that already holds two rewards and finding three more on the
					// wire leaves five.
					List<UserTournamentRewardMessage> existing = value.values;
					List<UserTournamentRewardMessage> values = existing;
					if (values == null)
					{
						values = new List<UserTournamentRewardMessage>();
					}
					int fieldNumber = reader.FieldNumber;
					// TryReadFieldHeader consumes the next header only when it repeats the same
					// field number, so a run of consecutive elements is read in one pass. If
					// another field interrupts the run, the outer loop comes back here and appends
					// again.
					do
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// Passing null makes the element reader build a fresh object for each
						// element instead of merging into one.
						UserTournamentRewardMessage item = S8ProtobufTypeModel.Read((UserTournamentRewardMessage)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						values.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					// The field is assigned only when a new list had to be created, because an
					// existing list already holds the added items.
					if (values != existing)
					{
						value.values = values;
					}
				}
			}
			// An empty message still produces a fresh instance, so callers never get null back
			// from this method.
			if (value == null)
			{
				value = new UserTournamentRewardListMessage();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}

		/// <summary>
		/// Writes the array as repeated field 1. Null slots are skipped, so an array of three with
		/// one null reads back as two elements.
		/// </summary>
		private static void Write(WaitingTipListMessage value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(WaitingTipListMessage))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WaitingTipListMessage), value.GetType());
			}
			WaitingTipMessage[] waitingTips = value.waitingTips;
			if (waitingTips != null)
			{
				WaitingTipMessage[] array = waitingTips;
				for (int i = 0; i < array.Length; i++)
				{
					WaitingTipMessage waitingTipMessage = array[i];
					if (waitingTipMessage != null)
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(waitingTipMessage, writer);
						S8ProtobufTypeModel.Write(waitingTipMessage, writer);
						ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads repeated field 1 into an array. Arrays cannot grow, so each run of elements is
		/// gathered in a List first and then joined onto whatever array the instance already had.
		/// </summary>
		private static WaitingTipListMessage Read(WaitingTipListMessage value, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (value == null)
					{
						value = new WaitingTipListMessage();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.SkipField();
				}
				else
				{
					if (value == null)
					{
						value = new WaitingTipListMessage();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					WaitingTipMessage[] existing = value.waitingTips;
					List<WaitingTipMessage> list = new List<WaitingTipMessage>();
					int fieldNumber = reader.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						WaitingTipMessage item = S8ProtobufTypeModel.Read((WaitingTipMessage)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					// A null array counts as zero length, so the first run simply becomes the
					// whole array.
					int existingLength;
					if (existing == null)
					{
						existingLength = 0;
					}
					else
					{
						existingLength = existing.Length;
					}
					// The new array holds the old items first and the new ones after them. With 2
					// existing tips and 3 read, it has length 5, the old ones in slots 0 to 1 and
					// the new ones in slots 2 to 4.
					WaitingTipMessage[] array = new WaitingTipMessage[existingLength + list.Count];
					if (existingLength != 0)
					{
						existing.CopyTo(array, 0);
					}
					list.CopyTo(array, existingLength);
					// The field always receives a new array, even when nothing was there before.
					value.waitingTips = array;
				}
			}
			if (value == null)
			{
				value = new WaitingTipListMessage();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}

		/// <summary>
		/// Writes three repeated sub-message fields in a fixed order: bingoStandardWinPatterns as
		/// 1, collectionWinPatterns as 2 and groupedCollectionWinPatterns as 3. In each array, null
		/// entries and a null array are skipped.
		/// </summary>
		private static void Write(WinPatternListMessage value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(WinPatternListMessage))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WinPatternListMessage), value.GetType());
			}
			WinPatternMessage[] bingoStandardWinPatterns = value.bingoStandardWinPatterns;
			// One token variable is reused across all three loops. That works because each token
			// is ended before the next StartSubItem is called.
			ProtoBuf.SubItemToken token;
			if (bingoStandardWinPatterns != null)
			{
				WinPatternMessage[] array = bingoStandardWinPatterns;
				for (int i = 0; i < array.Length; i++)
				{
					WinPatternMessage winPatternMessage = array[i];
					if (winPatternMessage != null)
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
						token = ProtoBuf.ProtoWriter.StartSubItem(winPatternMessage, writer);
						S8ProtobufTypeModel.Write(winPatternMessage, writer);
						ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
			WinPatternMessage[] collectionWinPatterns = value.collectionWinPatterns;
			if (collectionWinPatterns != null)
			{
				WinPatternMessage[] array2 = collectionWinPatterns;
				for (int j = 0; j < array2.Length; j++)
				{
					WinPatternMessage winPatternMessage2 = array2[j];
					if (winPatternMessage2 != null)
					{
						// Field 2 holds the same element type as field 1. Only the field number
						// tells the reader which array an element belongs to.
						ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
						token = ProtoBuf.ProtoWriter.StartSubItem(winPatternMessage2, writer);
						S8ProtobufTypeModel.Write(winPatternMessage2, writer);
						ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
			GroupedWinPatternsMessage[] groupedCollectionWinPatterns = value.groupedCollectionWinPatterns;
			if (groupedCollectionWinPatterns != null)
			{
				GroupedWinPatternsMessage[] array3 = groupedCollectionWinPatterns;
				for (int k = 0; k < array3.Length; k++)
				{
					GroupedWinPatternsMessage groupedWinPatternsMessage = array3[k];
					if (groupedWinPatternsMessage != null)
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
						token = ProtoBuf.ProtoWriter.StartSubItem(groupedWinPatternsMessage, writer);
						S8ProtobufTypeModel.Write(groupedWinPatternsMessage, writer);
						ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Dispatches by field number through nested checks: 1 for standard patterns, 2 for
		/// collection patterns, 3 for grouped patterns, anything else skipped. Fields may arrive in
		/// any order or interleaved, because every run is appended to its own array.
		/// </summary>
		private static WinPatternListMessage Read(WinPatternListMessage value, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (value == null)
							{
								value = new WinPatternListMessage();
								ProtoBuf.ProtoReader.NoteObject(value, reader);
							}
							reader.SkipField();
						}
						else
						{
							if (value == null)
							{
								value = new WinPatternListMessage();
								ProtoBuf.ProtoReader.NoteObject(value, reader);
							}
							// The same append-by-copy pattern as for field 1. If grouped patterns
							// arrive in two separate runs of 1 and 2 items, the array grows to 1
							// and then to 3.
							GroupedWinPatternsMessage[] existing = value.groupedCollectionWinPatterns;
							List<GroupedWinPatternsMessage> list = new List<GroupedWinPatternsMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
								GroupedWinPatternsMessage item = S8ProtobufTypeModel.Read((GroupedWinPatternsMessage)null, reader);
								ProtoBuf.ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							}
							while (reader.TryReadFieldHeader(fieldNumber));
							int existingLength;
							if (existing == null)
							{
								existingLength = 0;
							}
							else
							{
								existingLength = existing.Length;
							}
							// The array is sized to old length plus new count, and the items
							// already in the array are copied ahead of the new ones.
							GroupedWinPatternsMessage[] array = new GroupedWinPatternsMessage[existingLength + list.Count];
							if (existingLength != 0)
							{
								existing.CopyTo(array, 0);
							}
							list.CopyTo(array, existingLength);
							value.groupedCollectionWinPatterns = array;
						}
					}
					else
					{
						if (value == null)
						{
							value = new WinPatternListMessage();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// Field 2 fills collectionWinPatterns, separately from field 1, though
						// both decode WinPatternMessage.
						WinPatternMessage[] existing = value.collectionWinPatterns;
						List<WinPatternMessage> list = new List<WinPatternMessage>();
						int fieldNumber = reader.FieldNumber;
						do
						{
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							WinPatternMessage item = S8ProtobufTypeModel.Read((WinPatternMessage)null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
						int existingLength;
						if (existing == null)
						{
							existingLength = 0;
						}
						else
						{
							existingLength = existing.Length;
						}
						// As with the other fields, the existing entries keep their positions and
						// the newly read run follows them.
						WinPatternMessage[] array2 = new WinPatternMessage[existingLength + list.Count];
						if (existingLength != 0)
						{
							existing.CopyTo(array2, 0);
						}
						list.CopyTo(array2, existingLength);
						value.collectionWinPatterns = array2;
					}
				}
				else
				{
					if (value == null)
					{
						value = new WinPatternListMessage();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					WinPatternMessage[] existing = value.bingoStandardWinPatterns;
					List<WinPatternMessage> list = new List<WinPatternMessage>();
					int fieldNumber = reader.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						WinPatternMessage item = S8ProtobufTypeModel.Read((WinPatternMessage)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					int existingLength;
					if (existing == null)
					{
						existingLength = 0;
					}
					else
					{
						existingLength = existing.Length;
					}
					WinPatternMessage[] array3 = new WinPatternMessage[existingLength + list.Count];
					if (existingLength != 0)
					{
						existing.CopyTo(array3, 0);
					}
					list.CopyTo(array3, existingLength);
					value.bingoStandardWinPatterns = array3;
				}
			}
			if (value == null)
			{
				value = new WinPatternListMessage();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}

		/// <summary>
		/// Writes the enum wrapped as field 1 with varint wire type, mapping Horizontal to 0,
		/// Vertical to 1 and None to 2. The header is written before the value check, so an unknown
		/// value throws after the header is already out.
		/// </summary>
		private static void Write(WallOrientation value, ProtoBuf.ProtoWriter writer)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			if (value != WallOrientation.Horizontal)
			{
				if (value != WallOrientation.Vertical)
				{
					if (value != WallOrientation.None)
					{
						ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
					}
					else
					{
						ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					}
				}
				else
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				}
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			}
		}

		/// <summary>
		/// The value parameter is ignored. The result depends only on the number read.
		/// </summary>
		private static WallOrientation Read(WallOrientation value, ProtoBuf.ProtoReader reader)
		{
			// The value is read directly with no field-header loop, so the reader must already be
			// positioned at the varint.
			int num = reader.ReadInt32();
			switch (num)
			{
			case 0:
				return WallOrientation.Horizontal;
			case 1:
				return WallOrientation.Vertical;
			case 2:
				return WallOrientation.None;
			default:
				// ThrowEnumException throws, so the return after the switch only gives the
				// compiler a path that ends in a value.
				reader.ThrowEnumException(typeof(WallOrientation), num);
				break;
			}
			return WallOrientation.Horizontal;
		}

		/// <summary>
		/// Maps the members in declared order to 0 through 6: UNKNOWN 0, DEV 1, BETA 2, DOGFOOD 3,
		/// STAGING 4, QA 5, PROD 6. Read must use the same table, so a change on one side needs the
		/// matching change on the other.
		/// </summary>
		private static void Write(BuildEnvironment value, ProtoBuf.ProtoWriter writer)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			if (value != BuildEnvironment.UNKNOWN)
			{
				if (value != BuildEnvironment.DEV)
				{
					if (value != BuildEnvironment.BETA)
					{
						if (value != BuildEnvironment.DOGFOOD)
						{
							if (value != BuildEnvironment.STAGING)
							{
								if (value != BuildEnvironment.QA)
								{
									if (value != BuildEnvironment.PROD)
									{
										ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
									}
									else
									{
										ProtoBuf.ProtoWriter.WriteInt32(6, writer);
									}
								}
								else
								{
									ProtoBuf.ProtoWriter.WriteInt32(5, writer);
								}
							}
							else
							{
								ProtoBuf.ProtoWriter.WriteInt32(4, writer);
							}
						}
						else
						{
							ProtoBuf.ProtoWriter.WriteInt32(3, writer);
						}
					}
					else
					{
						ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					}
				}
				else
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				}
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			}
		}

		private static BuildEnvironment Read(BuildEnvironment value, ProtoBuf.ProtoReader reader)
		{
			// A wire value of 7 or more, or any negative one, reaches the default case and throws
			// instead of producing an undefined enum value.
			int num = reader.ReadInt32();
			switch (num)
			{
			case 0:
				return BuildEnvironment.UNKNOWN;
			case 1:
				return BuildEnvironment.DEV;
			case 2:
				return BuildEnvironment.BETA;
			case 3:
				return BuildEnvironment.DOGFOOD;
			case 4:
				return BuildEnvironment.STAGING;
			case 5:
				return BuildEnvironment.QA;
			case 6:
				return BuildEnvironment.PROD;
			default:
				reader.ThrowEnumException(typeof(BuildEnvironment), num);
				break;
			}
			return BuildEnvironment.UNKNOWN;
		}

		private static void Write(ErrorMessage.ErrorType value, ProtoBuf.ProtoWriter writer)
		{
			// Like the other enum writers, this emits a field 1 varint header first and then the
			// mapped number.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			// The mapping is Generic 0, Unauthorized 1, MaintenanceMode 2, UnknownFieldsError 3 (the
			// change-event sync error). Any other value throws on both write and read.
			if (value != ErrorMessage.ErrorType.Generic)
			{
				if (value != ErrorMessage.ErrorType.Unauthorized)
				{
					if (value != ErrorMessage.ErrorType.MaintenanceMode)
					{
						if (value != ErrorMessage.ErrorType.UnknownFieldsError)
							ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
						else
							ProtoBuf.ProtoWriter.WriteInt32(3, writer);
					}
					else
					{
						ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					}
				}
				else
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				}
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			}
		}

		private static ErrorMessage.ErrorType Read(ErrorMessage.ErrorType value, ProtoBuf.ProtoReader reader)
		{
			// This is the inverse of the writer above. Only the numbers 0 to 3 decode.
			int num = reader.ReadInt32();
			switch (num)
			{
			case 0:
				return ErrorMessage.ErrorType.Generic;
			case 1:
				return ErrorMessage.ErrorType.Unauthorized;
			case 2:
				return ErrorMessage.ErrorType.MaintenanceMode;
			case 3:
				return ErrorMessage.ErrorType.UnknownFieldsError;
			default:
				reader.ThrowEnumException(typeof(ErrorMessage.ErrorType), num);
				break;
			}
			return ErrorMessage.ErrorType.Generic;
		}

		/// <summary>
		/// Maps each reward type to a fixed wire number through an explicit switch rather than the
		/// enum's own values, so the wire numbers stay put even if the members are reordered. The
		/// numbers 10 and 11 are not used by any member.
		/// </summary>
		private static void Write(RewardItemMessage.ItemRewardType value, ProtoBuf.ProtoWriter writer)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			switch (value)
			{
			case RewardItemMessage.ItemRewardType.RESOURCE:
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			case RewardItemMessage.ItemRewardType.ONE_TIME_USE:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case RewardItemMessage.ItemRewardType.PLACEABLE:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			case RewardItemMessage.ItemRewardType.TAPJOY:
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			case RewardItemMessage.ItemRewardType.ENERGY:
				ProtoBuf.ProtoWriter.WriteInt32(4, writer);
				break;
			case RewardItemMessage.ItemRewardType.SUBFEATURE:
				ProtoBuf.ProtoWriter.WriteInt32(5, writer);
				break;
			case RewardItemMessage.ItemRewardType.PRESTIGE:
				ProtoBuf.ProtoWriter.WriteInt32(6, writer);
				break;
			case RewardItemMessage.ItemRewardType.CUSTOM:
				ProtoBuf.ProtoWriter.WriteInt32(7, writer);
				break;
			case RewardItemMessage.ItemRewardType.UNKNOWN:
				ProtoBuf.ProtoWriter.WriteInt32(8, writer);
				break;
			case RewardItemMessage.ItemRewardType.ENERGY_MAX:
				ProtoBuf.ProtoWriter.WriteInt32(9, writer);
				break;
			// The mapping jumps from 9 to 12 here. XP is written as 12, and every later member
			// follows on from there up to EXPOSED_POINTS at 25.
			case RewardItemMessage.ItemRewardType.XP:
				ProtoBuf.ProtoWriter.WriteInt32(12, writer);
				break;
			case RewardItemMessage.ItemRewardType.PERMISSIBLE:
				ProtoBuf.ProtoWriter.WriteInt32(13, writer);
				break;
			case RewardItemMessage.ItemRewardType.XP_UPGRADE:
				ProtoBuf.ProtoWriter.WriteInt32(14, writer);
				break;
			case RewardItemMessage.ItemRewardType.UNLIMITED:
				ProtoBuf.ProtoWriter.WriteInt32(15, writer);
				break;
			case RewardItemMessage.ItemRewardType.IGG:
				ProtoBuf.ProtoWriter.WriteInt32(16, writer);
				break;
			case RewardItemMessage.ItemRewardType.PARTY_BALLOON_POINTS:
				ProtoBuf.ProtoWriter.WriteInt32(17, writer);
				break;
			case RewardItemMessage.ItemRewardType.RAID_BOARD_BOSS_POINTS:
				ProtoBuf.ProtoWriter.WriteInt32(18, writer);
				break;
			case RewardItemMessage.ItemRewardType.DAILY_BINGO:
				ProtoBuf.ProtoWriter.WriteInt32(19, writer);
				break;
			case RewardItemMessage.ItemRewardType.BINGO_COIN:
				ProtoBuf.ProtoWriter.WriteInt32(20, writer);
				break;
			case RewardItemMessage.ItemRewardType.HT_POINTS:
				ProtoBuf.ProtoWriter.WriteInt32(21, writer);
				break;
			case RewardItemMessage.ItemRewardType.TOURNAMENT_POINTS:
				ProtoBuf.ProtoWriter.WriteInt32(22, writer);
				break;
			case RewardItemMessage.ItemRewardType.DERBY366:
				ProtoBuf.ProtoWriter.WriteInt32(23, writer);
				break;
			case RewardItemMessage.ItemRewardType.PHOTO_MATCH_PURCHASE:
				ProtoBuf.ProtoWriter.WriteInt32(24, writer);
				break;
			case RewardItemMessage.ItemRewardType.EXPOSED_POINTS:
				ProtoBuf.ProtoWriter.WriteInt32(25, writer);
				break;
			// Any enum value outside the listed members, such as one produced by an integer cast,
			// throws here rather than being written as its raw number.
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				break;
			}
		}

		/// <summary>
		/// This is the inverse of the writer above. A wire value of 10 or 11, or anything above 25,
		/// falls to the default case and throws.
		/// </summary>
		private static RewardItemMessage.ItemRewardType Read(RewardItemMessage.ItemRewardType value, ProtoBuf.ProtoReader reader)
		{
			int num = reader.ReadInt32();
			switch (num)
			{
			case 0:
				return RewardItemMessage.ItemRewardType.RESOURCE;
			case 1:
				return RewardItemMessage.ItemRewardType.ONE_TIME_USE;
			case 2:
				return RewardItemMessage.ItemRewardType.PLACEABLE;
			case 3:
				return RewardItemMessage.ItemRewardType.TAPJOY;
			case 4:
				return RewardItemMessage.ItemRewardType.ENERGY;
			case 5:
				return RewardItemMessage.ItemRewardType.SUBFEATURE;
			case 6:
				return RewardItemMessage.ItemRewardType.PRESTIGE;
			case 7:
				return RewardItemMessage.ItemRewardType.CUSTOM;
			case 8:
				return RewardItemMessage.ItemRewardType.UNKNOWN;
			case 9:
				return RewardItemMessage.ItemRewardType.ENERGY_MAX;
			case 12:
				return RewardItemMessage.ItemRewardType.XP;
			case 13:
				return RewardItemMessage.ItemRewardType.PERMISSIBLE;
			case 14:
				return RewardItemMessage.ItemRewardType.XP_UPGRADE;
			case 15:
				return RewardItemMessage.ItemRewardType.UNLIMITED;
			case 16:
				return RewardItemMessage.ItemRewardType.IGG;
			case 17:
				return RewardItemMessage.ItemRewardType.PARTY_BALLOON_POINTS;
			case 18:
				return RewardItemMessage.ItemRewardType.RAID_BOARD_BOSS_POINTS;
			case 19:
				return RewardItemMessage.ItemRewardType.DAILY_BINGO;
			case 20:
				return RewardItemMessage.ItemRewardType.BINGO_COIN;
			case 21:
				return RewardItemMessage.ItemRewardType.HT_POINTS;
			case 22:
				return RewardItemMessage.ItemRewardType.TOURNAMENT_POINTS;
			case 23:
				return RewardItemMessage.ItemRewardType.DERBY366;
			case 24:
				return RewardItemMessage.ItemRewardType.PHOTO_MATCH_PURCHASE;
			case 25:
				return RewardItemMessage.ItemRewardType.EXPOSED_POINTS;
			default:
				reader.ThrowEnumException(typeof(RewardItemMessage.ItemRewardType), num);
				break;
			}
			// ThrowEnumException never returns, so RESOURCE here is only a formal return path.
			return RewardItemMessage.ItemRewardType.RESOURCE;
		}

		/// <summary>
		/// Writes the quality as field 1 with varint wire type: LOW 0, MEDIUM 1, HIGH 2,
		/// EXPERIMENTAL 3. Any other value throws.
		/// </summary>
		private static void Write(AssetQuality value, ProtoBuf.ProtoWriter writer)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			if (value != AssetQuality.LOW)
			{
				if (value != AssetQuality.MEDIUM)
				{
					if (value != AssetQuality.HIGH)
					{
						if (value != AssetQuality.EXPERIMENTAL)
						{
							ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
						}
						else
						{
							ProtoBuf.ProtoWriter.WriteInt32(3, writer);
						}
					}
					else
					{
						ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					}
				}
				else
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				}
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			}
		}

		/// <summary>
		/// Decodes 0 to 3 back into the four qualities. Any other number throws, and LOW after the
		/// switch only completes the return path.
		/// </summary>
		private static AssetQuality Read(AssetQuality value, ProtoBuf.ProtoReader reader)
		{
			int num = reader.ReadInt32();
			switch (num)
			{
			case 0:
				return AssetQuality.LOW;
			case 1:
				return AssetQuality.MEDIUM;
			case 2:
				return AssetQuality.HIGH;
			case 3:
				return AssetQuality.EXPERIMENTAL;
			default:
				reader.ThrowEnumException(typeof(AssetQuality), num);
				break;
			}
			return AssetQuality.LOW;
		}
	}
}
