/*
 * Converts the game's feature messages to and from protobuf wire format with protobuf-net's
 * low-level ProtoWriter and ProtoReader. Each message type has its own static Write and Read
 * overload, and C# overload resolution on the static type chooses which one runs. Write emits
 * every field as a header followed by its value and nests sub-messages between StartSubItem and
 * EndSubItem. Read loops over headers until the reader reports 0, branches on the field number and
 * skips numbers it does not know. Keyed collections travel as parallel repeated key and value
 * fields: BeforeProtbufSerialize must run before the fields are written and
 * AfterProtobufDeserialize after the last field is read. Read merges into an instance passed in,
 * otherwise creates one on the first header, and never returns null.
 */
namespace Belsavel.Core.Protobuf
{
	using ProtoBuf;
	using ProtoBuf.Meta;

	/// <summary>
	/// Read and Write for the feature messages (Currency, CurrencyShop, Shop, BundlePacks, EndGameBundles, Energy, Market, Crafting, GlobalCraftQueue, DecorationNodes, UserStat, Levels, Gate, LimitedTimeSpaces, EntityComponentSystem, UI).
	/// </summary>
	public sealed partial class S8ProtobufTypeModel : TypeModel
	{
		/// <summary>
		/// Field 1 holds the keys, field 2 the values of GameCurrencyExchangeRateList, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Currency.GameCurrencyExchangeRateList message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The exact-type test runs after BeforeProtbufSerialize, so the hook has already
			// touched a subclass instance by the time ThrowUnexpectedSubtype rejects it; because
			// the throw comes first, none of this message's fields are written for a subtype.
			if (message.GetType() != typeof(global::Belsavel.Currency.GameCurrencyExchangeRateList))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Currency.GameCurrencyExchangeRateList), message.GetType());

			// keys is read into a local only after the hook has filled it. A null array writes
			// nothing for field 1, so the receiver finds no keys at all rather than an empty list.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					// Every key carries its own header, (1 << 3) | 0 = 8. Keys {3, 7} therefore go
					// out as 08 03 08 07 rather than as one packed block, and a key of 0 is still
					// written because no default value is skipped.
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					// Under standard protobuf int32 encoding a negative key is sign-extended to a
					// ten-byte varint, so -1 costs ten bytes where 3 costs one.
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// values is read after keys, so on the wire every key comes before every value. Read
			// pairs them again only through AfterProtobufDeserialize, not through any
			// interleaving.
			global::Belsavel.Currency.GameCurrencyExchangeRateMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Currency.GameCurrencyExchangeRateMessage item in valuesValue)
				{
					// A null element is skipped with no header, so it is simply absent after a
					// round trip and the values array comes back one entry shorter.
					if (item != null)
					{
						// The header for a length-delimited field 2 is (2 << 3) | 2 = 18, written
						// as byte 0x12, and the element's length follows it.
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						// StartSubItem and EndSubItem must enclose exactly the nested Write, so
						// that the length prefix EndSubItem settles covers only this element's
						// fields.
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// This resolves to the GameCurrencyExchangeRateMessage overload, which
						// writes no fields, so every value shows up on the wire as the two bytes
						// 12 00.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Fills the list from the reader's current bounds: field 1 becomes keys, field 2 becomes
		/// values, other numbers are skipped, and AfterProtobufDeserialize runs last even when the
		/// body is empty.
		/// </summary>
		private static global::Belsavel.Currency.GameCurrencyExchangeRateList Read(global::Belsavel.Currency.GameCurrencyExchangeRateList message, ProtoReader reader)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of this message's bounds, which is either the
			// end of the stream or the end of the enclosing sub-item, and that ends the loop.
			// Valid field numbers are always positive.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				// The instance is created only once a header shows there is data. A
				// caller-supplied instance is therefore merged into, never replaced.
				if (message == null)
				{
					message = new global::Belsavel.Currency.GameCurrencyExchangeRateList();
					// NoteObject registers the new instance with the reader before any field is
					// read, so reference tracking can resolve it while nested items are still
					// being read.
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Keys are accepted in both encodings. Wire type String means a packed
							// block such as 0A 02 03 07 (field 1, length 2), which yields {3, 7};
							// any other wire type means one header per key, which is what Write
							// produces.
							if (reader.WireType == WireType.String)
							{
								// The packed block is opened as a sub-item so that its length
								// prefix bounds the inner loop.
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// HasSubValue is given Variant so that each element inside the
								// block is read as a varint. It returns false once the block's
								// length is used up, so an empty block 0A 00 yields an empty keys
								// array.
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// The field number is captured so that TryReadFieldHeader consumes
								// the next header only when it repeats field 1 and leaves any
								// other header for the outer loop.
								int fieldNumber = reader.FieldNumber;
								do
								{
									// The first key is read with no header check because the outer
									// loop has already consumed its header.
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							// The list is copied into an array of exactly the read count, so two
							// keys give an int[2].
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// keys is replaced outright by this run rather than appended to. Write
							// emits all keys contiguously, so a single run gathers them all.
							message.keys = values;
							break;
						}
					case 2:
						{
							// Values are accepted only unpacked: each element is its own
							// length-delimited sub-message under header 18.
							System.Collections.Generic.List<global::Belsavel.Currency.GameCurrencyExchangeRateMessage> list = new System.Collections.Generic.List<global::Belsavel.Currency.GameCurrencyExchangeRateMessage>();
							// The loop continues only while the next header is field 2 again, so
							// the run of values ends at the first header with any other number.
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// A null seed makes the element Read build a new instance. That
								// Read never returns null, so every entry in the list is an
								// object, empty or not.
								global::Belsavel.Currency.GameCurrencyExchangeRateMessage item = Read((global::Belsavel.Currency.GameCurrencyExchangeRateMessage)null, reader);
								// EndSubItem follows the element Read so the reader steps past the
								// element's full length, including any fields inside that were
								// skipped.
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Currency.GameCurrencyExchangeRateMessage[] values = new global::Belsavel.Currency.GameCurrencyExchangeRateMessage[list.Count];
							list.CopyTo(values, 0);
							// Like keys, values is replaced by this run's array. A sender that
							// wrote two values gets a two-element array.
							message.values = values;
							break;
						}
					default:
						// An unknown field number is skipped according to its wire type, so fields
						// from a newer sender pass through without error and are dropped.
						reader.SkipField();
						break;
				}
			}
			// An empty body never entered the loop, so the instance is created here. A zero-length
			// sub-item therefore still yields a non-null list and a call to the rebuild hook.
			if (message == null)
			{
				message = new global::Belsavel.Currency.GameCurrencyExchangeRateList();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			// When a non-null message was passed in, this is that same instance with its fields
			// updated.
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of IntToCostMessageDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Currency.IntToCostMessageDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The subtype test comes after the hook, as in every keyed type here. A derived
			// instance is rejected before field 1 is written, but its keys and values have already
			// been filled.
			if (message.GetType() != typeof(global::Belsavel.Currency.IntToCostMessageDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Currency.IntToCostMessageDictionaryMessage), message.GetType());

			// keys and values are written as two separate runs. Keys {1, 2} with two costs give 08
			// 01 08 02 and then two field-2 elements.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					// Header 8 is field 1 with varint wire type. Each key costs one byte of header
					// plus its varint length, so key 300 takes 08 AC 02.
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			global::Belsavel.Currency.CostMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				// A null CostMessage is dropped without a header, and only the non-null costs
				// reach the stream.
				foreach (global::Belsavel.Currency.CostMessage item in valuesValue)
				{
					if (item != null)
					{
						// Each cost opens with header 0x12 and a length. The element's length
						// depends on what the CostMessage overload writes for it.
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// The CostMessage overload writes favorCost on every call, so every
						// element here has at least two content bytes (08 and a varint) and is
						// never empty.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Mirrors the write side: int keys in either encoding, CostMessage values unpacked, then
		/// AfterProtobufDeserialize rebuilds the dictionary once both arrays are set.
		/// </summary>
		private static global::Belsavel.Currency.IntToCostMessageDictionaryMessage Read(global::Belsavel.Currency.IntToCostMessageDictionaryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Currency.IntToCostMessageDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// A sender that packs keys uses wire type String, header 0x0A, and
							// this branch reads them all within that one block's length.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// Without packing, every key comes with its own header 08, and
								// TryReadFieldHeader(1) chains the run until a different header
								// appears.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							// The exact-size array becomes keys, and any keys array the target
							// instance held before is discarded.
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							message.keys = values;
							break;
						}
					case 2:
						{
							// A new list is started on each field-2 run; the array built from it
							// replaces values wholesale.
							System.Collections.Generic.List<global::Belsavel.Currency.CostMessage> list = new System.Collections.Generic.List<global::Belsavel.Currency.CostMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// The CostMessage Read builds each cost from scratch because the
								// seed is null, so costs are never merged with earlier ones.
								global::Belsavel.Currency.CostMessage item = Read((global::Belsavel.Currency.CostMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Currency.CostMessage[] values = new global::Belsavel.Currency.CostMessage[list.Count];
							list.CopyTo(values, 0);
							// values now holds one CostMessage per field-2 element, in stream
							// order, ready for the rebuild hook to pair with keys by position.
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// An empty body still produces an instance, so the rebuild hook below always has an
			// object to act on.
			if (message == null)
			{
				message = new global::Belsavel.Currency.IntToCostMessageDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			// The returned instance has both arrays set only if the stream held both fields; a
			// missing field leaves that array as it was before the call.
			return message;
		}

		/// <summary>
		/// Field 1 holds the elements of GameCurrencyListMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Currency.GameCurrencyListMessage message, ProtoWriter writer)
		{
			// The list has no rebuild hook, so only the exact-type test runs before the elements
			// are written.
			if (message.GetType() != typeof(global::Belsavel.Currency.GameCurrencyListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Currency.GameCurrencyListMessage), message.GetType());

			// values is the only field. A null array writes nothing, and the receiver then creates
			// an empty list whose values is left unassigned by Read.
			global::Belsavel.Currency.GameCurrencyMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Currency.GameCurrencyMessage item in valuesValue)
				{
					if (item != null)
					{
						// The element header is (1 << 3) | 2 = 10, byte 0x0A. Each
						// GameCurrencyMessage is a length-delimited block.
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// The GameCurrencyMessage overload writes displayImage and name only when
						// they are non-null, so an element with both null is the two bytes 0A 00.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads a run of field-1 sub-messages into a new values array and skips every other field
		/// number.
		/// </summary>
		private static global::Belsavel.Currency.GameCurrencyListMessage Read(global::Belsavel.Currency.GameCurrencyListMessage message, ProtoReader reader)
		{
			int num;
			// The loop ends when ReadFieldHeader yields 0, at the end of this list's length or of
			// the stream.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Currency.GameCurrencyListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// A new list is built for each run of field 1, so values reflects only
							// that run.
							System.Collections.Generic.List<global::Belsavel.Currency.GameCurrencyMessage> list = new System.Collections.Generic.List<global::Belsavel.Currency.GameCurrencyMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each currency is read into a new instance from a null seed, then
								// bounded by its own sub-item token.
								global::Belsavel.Currency.GameCurrencyMessage item = Read((global::Belsavel.Currency.GameCurrencyMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Currency.GameCurrencyMessage[] values = new global::Belsavel.Currency.GameCurrencyMessage[list.Count];
							list.CopyTo(values, 0);
							// Two elements on the wire give a GameCurrencyMessage[2], in the order
							// they were written.
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// A zero-length list body gives an instance whose values remains at its initial state.
			if (message == null)
			{
				message = new global::Belsavel.Currency.GameCurrencyListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the elements of UserGameCurrencyCapListMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Currency.UserGameCurrencyCapListMessage message, ProtoWriter writer)
		{
			// The subtype check protects the fixed field layout, since only the fields of exactly
			// this type are written below.
			if (message.GetType() != typeof(global::Belsavel.Currency.UserGameCurrencyCapListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Currency.UserGameCurrencyCapListMessage), message.GetType());

			// A null values array contributes no bytes, so the whole list encodes as an empty
			// body.
			global::Belsavel.Currency.UserGameCurrencyCapMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Currency.UserGameCurrencyCapMessage item in valuesValue)
				{
					if (item != null)
					{
						// Header 0x0A opens each element; null elements are left out.
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// UserGameCurrencyCapMessage's overload writes no fields, so each element
						// is exactly 0A 00 and three caps cost six bytes.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Collects each field-1 element into values; anything else is skipped.
		/// </summary>
		private static global::Belsavel.Currency.UserGameCurrencyCapListMessage Read(global::Belsavel.Currency.UserGameCurrencyCapListMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Currency.UserGameCurrencyCapListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// values is assigned from a list that is new for this run, so earlier
							// contents are not kept.
							System.Collections.Generic.List<global::Belsavel.Currency.UserGameCurrencyCapMessage> list = new System.Collections.Generic.List<global::Belsavel.Currency.UserGameCurrencyCapMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each cap Read sees only its own sub-item bounds and returns an
								// instance with no fields set.
								global::Belsavel.Currency.UserGameCurrencyCapMessage item = Read((global::Belsavel.Currency.UserGameCurrencyCapMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Currency.UserGameCurrencyCapMessage[] values = new global::Belsavel.Currency.UserGameCurrencyCapMessage[list.Count];
							list.CopyTo(values, 0);
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// Reached with a null message only when the stream had no headers within this list's
			// bounds.
			if (message == null)
			{
				message = new global::Belsavel.Currency.UserGameCurrencyCapListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes favorCost as field 1 and the optional currency amount group as field 2.
		/// </summary>
		private static void Write(global::Belsavel.Currency.CostMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Currency.CostMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Currency.CostMessage), message.GetType());

			// favorCost is written even at zero: header 08 and value 00, so a zero cost still
			// takes two bytes.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.favorCost, writer);

			// The group is optional. When it is null nothing is written for field 2, and on read
			// the group then stays whatever the target instance held.
			global::Belsavel.Currency.GameCurrencyAmountGroupMessage currencyAmountGroupValue = message.currencyAmountGroup;
			if (currencyAmountGroupValue != null)
			{
				// Field 2 uses header (2 << 3) | 2 = 18, and the group's own fields are written
				// inside its length prefix.
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(currencyAmountGroupValue, writer);
				// The nested Write emits the amounts and requireAll, so a group with no amounts
				// still encodes requireAll as 10 00.
				Write(currencyAmountGroupValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		/// <summary>
		/// Merges favorCost and currencyAmountGroup into message, creating the message at the first
		/// header.
		/// </summary>
		private static global::Belsavel.Currency.CostMessage Read(global::Belsavel.Currency.CostMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Currency.CostMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// If field 1 appears twice, the later value overwrites the earlier one.
						message.favorCost = reader.ReadInt32();
						break;
					case 2:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The existing group is passed as the seed, so a second field 2 in the
							// stream merges into the group from the first rather than replacing
							// it.
							global::Belsavel.Currency.GameCurrencyAmountGroupMessage value = Read(message.currencyAmountGroup, reader);
							ProtoReader.EndSubItem(token, reader);
							// The nested Read never returns null, so this assignment happens
							// whenever field 2 was present.
							if (value != null)
								message.currencyAmountGroup = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				// A zero-length cost gives favorCost at its initial value and no group.
				message = new global::Belsavel.Currency.CostMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes the repeated amounts as field 1, then requireAll as field 2.
		/// </summary>
		private static void Write(global::Belsavel.Currency.GameCurrencyAmountGroupMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Currency.GameCurrencyAmountGroupMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Currency.GameCurrencyAmountGroupMessage), message.GetType());

			// The amounts come first, so on the wire requireAll always follows the last amount.
			global::Belsavel.Currency.GameCurrencyAmountMessage[] currencyAmountsValue = message.currencyAmounts;
			if (currencyAmountsValue != null)
			{
				foreach (global::Belsavel.Currency.GameCurrencyAmountMessage item in currencyAmountsValue)
				{
					// Null amounts are dropped, so a group of [a, null, b] comes back as [a, b].
					if (item != null)
					{
						// Each amount is a length-delimited block under header 0x0A.
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// The amount overload writes both currencyId and amount on every call, so
						// each element is at least 0A 04 08 xx 10 yy.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}

			// requireAll is written even when false: header (2 << 3) | 0 = 16 gives 10 00 for
			// false and 10 01 for true.
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.requireAll, writer);
		}

		/// <summary>
		/// Reads amounts in unpacked form and requireAll as a varint bool; unknown fields are
		/// skipped.
		/// </summary>
		private static global::Belsavel.Currency.GameCurrencyAmountGroupMessage Read(global::Belsavel.Currency.GameCurrencyAmountGroupMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Currency.GameCurrencyAmountGroupMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// A new list is started for the run; the amounts array below replaces
							// any earlier one.
							System.Collections.Generic.List<global::Belsavel.Currency.GameCurrencyAmountMessage> list = new System.Collections.Generic.List<global::Belsavel.Currency.GameCurrencyAmountMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each amount is read from a null seed inside its own sub-item
								// bounds.
								global::Belsavel.Currency.GameCurrencyAmountMessage item = Read((global::Belsavel.Currency.GameCurrencyAmountMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Currency.GameCurrencyAmountMessage[] values = new global::Belsavel.Currency.GameCurrencyAmountMessage[list.Count];
							list.CopyTo(values, 0);
							// The array length equals the number of field-1 elements in the run,
							// for example 3 amounts give a GameCurrencyAmountMessage[3].
							message.currencyAmounts = values;
							break;
						}
					case 2:
						// A later field 2 overwrites an earlier one.
						message.requireAll = reader.ReadBoolean();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Currency.GameCurrencyAmountGroupMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes currencyId as int32 field 1 and amount as int64 field 2, both always present.
		/// </summary>
		private static void Write(global::Belsavel.Currency.GameCurrencyAmountMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Currency.GameCurrencyAmountMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Currency.GameCurrencyAmountMessage), message.GetType());

			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			// currencyId is written even when it is 0, so the receiver sees it explicitly.
			ProtoWriter.WriteInt32(message.currencyId, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			// amount is a 64-bit varint, so 1,000,000 becomes the three bytes C0 84 3D after
			// header 0x10.
			ProtoWriter.WriteInt64(message.amount, writer);
		}

		/// <summary>
		/// Reads the id and amount, keeping the last value of each if a field repeats.
		/// </summary>
		private static global::Belsavel.Currency.GameCurrencyAmountMessage Read(global::Belsavel.Currency.GameCurrencyAmountMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Currency.GameCurrencyAmountMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.currencyId = reader.ReadInt32();
						break;
					case 2:
						// Field 2 is read as 64-bit to match WriteInt64 on the write side.
						message.amount = reader.ReadInt64();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Currency.GameCurrencyAmountMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// An empty body gives an instance with currencyId and amount at their initial values.
			return message;
		}

		/// <summary>
		/// GameCurrencyExchangeRateMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Currency.GameCurrencyExchangeRateMessage message, ProtoWriter writer)
		{
			// The type check is the whole body, so this overload contributes no field bytes;
			// nested, the element is only its header and a zero length.
			if (message.GetType() != typeof(global::Belsavel.Currency.GameCurrencyExchangeRateMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Currency.GameCurrencyExchangeRateMessage), message.GetType());
		}

		/// <summary>
		/// Returns a fresh or merged instance after advancing past everything within its bounds.
		/// </summary>
		private static global::Belsavel.Currency.GameCurrencyExchangeRateMessage Read(global::Belsavel.Currency.GameCurrencyExchangeRateMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Currency.GameCurrencyExchangeRateMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// The switch has only a default, so every header, whatever its number or wire
					// type, passes through SkipField until the bounds end.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Currency.GameCurrencyExchangeRateMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes displayImage as field 1 and name as field 2, both length-delimited strings.
		/// </summary>
		private static void Write(global::Belsavel.Currency.GameCurrencyMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Currency.GameCurrencyMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Currency.GameCurrencyMessage), message.GetType());

			string displayImageValue = message.displayImage;
			// A null displayImage is omitted, but an empty string still writes 0A 00, so null and
			// empty differ on the wire.
			if (displayImageValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(displayImageValue, writer);
			}
			// name follows under header 0x12 and is omitted the same way when null.
			string nameValue = message.name;
			if (nameValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(nameValue, writer);
			}
		}

		/// <summary>
		/// Reads the two strings; a field missing from the stream keeps whatever the target
		/// instance had.
		/// </summary>
		private static global::Belsavel.Currency.GameCurrencyMessage Read(global::Belsavel.Currency.GameCurrencyMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Currency.GameCurrencyMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// Field 1 is read as a length-prefixed UTF-8 string, matching WriteString
						// on the write side.
						message.displayImage = reader.ReadString();
						break;
					case 2:
						// A repeated field 2 keeps the last name read.
						message.name = reader.ReadString();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Currency.GameCurrencyMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// UserGameCurrencyCapMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Currency.UserGameCurrencyCapMessage message, ProtoWriter writer)
		{
			// Only the exact-type test runs, so a valid instance adds no field bytes.
			if (message.GetType() != typeof(global::Belsavel.Currency.UserGameCurrencyCapMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Currency.UserGameCurrencyCapMessage), message.GetType());
		}

		/// <summary>
		/// Advances past the cap's bounds and returns an instance with no fields set from the
		/// stream.
		/// </summary>
		private static global::Belsavel.Currency.UserGameCurrencyCapMessage Read(global::Belsavel.Currency.UserGameCurrencyCapMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Currency.UserGameCurrencyCapMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every header is skipped, so a sender's cap data is consumed without being
					// stored.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Currency.UserGameCurrencyCapMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of GrantsItemForIapMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.CurrencyShop.GrantsItemForIapMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The check follows the hook, so a subclass has its keys and values filled and is then
			// rejected before any field is written.
			if (message.GetType() != typeof(global::Belsavel.CurrencyShop.GrantsItemForIapMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CurrencyShop.GrantsItemForIapMessage), message.GetType());

			// Keys here are strings, unlike the int keys of the other keyed types in this class.
			string[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (string item in keysValue)
				{
					// A null key string is dropped with no header; each non-null key goes out as
					// 0A, its length, then its UTF-8 bytes.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						ProtoWriter.WriteString(item, writer);
					}
				}
			}

			// values are int32s written one header apiece under (2 << 3) | 0 = 16.
			int[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (int item in valuesValue)
				{
					// Value 5 becomes 10 05; zero values are still written.
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
		}

		/// <summary>
		/// Reads string keys and int values into arrays, then rebuilds through
		/// AfterProtobufDeserialize.
		/// </summary>
		private static global::Belsavel.CurrencyShop.GrantsItemForIapMessage Read(global::Belsavel.CurrencyShop.GrantsItemForIapMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.CurrencyShop.GrantsItemForIapMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// Strings have no packed form, so keys are read only as a run of
							// separate field-1 headers.
							System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								// Each ReadString consumes one length-prefixed key, and
								// TryReadFieldHeader(1) continues the run.
								list.Add(reader.ReadString());
							} while (reader.TryReadFieldHeader(fieldNumber));
							string[] values = new string[list.Count];
							list.CopyTo(values, 0);
							// The key array replaces any existing one and is sized to the run: two
							// keys give a string[2].
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// values accept a packed block, header 0x12 with a length, or one
							// header 0x10 per value.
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
									// In the unpacked form the first value's header was consumed
									// by the outer loop, so reading starts straight at the value.
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// values is replaced by this run's array and paired with keys only
							// when the rebuild hook runs.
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
				message = new global::Belsavel.CurrencyShop.GrantsItemForIapMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of CoinPackageDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The hook has run before this check, so keys and values already reflect the
			// dictionary's current contents.
			if (message.GetType() != typeof(global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage), message.GetType());

			// Int keys go out as a run of 08-prefixed varints.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Each value is a CoinPackageMessage that, nested, is just a header and a zero length.
			global::Belsavel.CurrencyShop.CoinPackageMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.CurrencyShop.CoinPackageMessage item in valuesValue)
				{
					// A null package is skipped, so it has no element on the wire.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// The CoinPackageMessage overload writes no fields, so each package is 12
						// 00.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads keys in either encoding and packages unpacked, then rebuilds the dictionary.
		/// </summary>
		private static global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage Read(global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Packed keys arrive under header 0x0A, and all values in the block go
							// into the list.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// Unpacked keys are chained with TryReadFieldHeader until a header
								// other than field 1 appears.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// keys is replaced, not merged, with what this run read.
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.CurrencyShop.CoinPackageMessage> list = new System.Collections.Generic.List<global::Belsavel.CurrencyShop.CoinPackageMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each package comes back as a new instance with no fields set.
								global::Belsavel.CurrencyShop.CoinPackageMessage item = Read((global::Belsavel.CurrencyShop.CoinPackageMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.CurrencyShop.CoinPackageMessage[] values = new global::Belsavel.CurrencyShop.CoinPackageMessage[list.Count];
							list.CopyTo(values, 0);
							// The package array is in wire order, so key i and package i
							// correspond only as the writer emitted them.
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// An empty dictionary body still yields an instance for the rebuild hook.
			if (message == null)
			{
				message = new global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// CoinPackageMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.CurrencyShop.CoinPackageMessage message, ProtoWriter writer)
		{
			// The check alone makes up the body, so nothing about the package's contents reaches
			// the stream.
			if (message.GetType() != typeof(global::Belsavel.CurrencyShop.CoinPackageMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CurrencyShop.CoinPackageMessage), message.GetType());
		}

		/// <summary>
		/// Returns an instance after consuming the package's bounds.
		/// </summary>
		private static global::Belsavel.CurrencyShop.CoinPackageMessage Read(global::Belsavel.CurrencyShop.CoinPackageMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.CurrencyShop.CoinPackageMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// SkipField consumes each field by its wire type, so varint, fixed and
					// length-delimited data all pass safely past the instance.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.CurrencyShop.CoinPackageMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of StoreProductTypeToMapMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Shop.StoreProductTypeToMapMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// As in the other keyed types, the rejection of a subclass comes only after its hook
			// has run.
			if (message.GetType() != typeof(global::Belsavel.Shop.StoreProductTypeToMapMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Shop.StoreProductTypeToMapMessage), message.GetType());

			// Product-type keys are int32s written one header each under 08.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Values are StoreProductMessage instances, each framed as a length-delimited element.
			global::Belsavel.Shop.StoreProductMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Shop.StoreProductMessage item in valuesValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// The StoreProductMessage overload writes no fields, so each element is 12
						// 00.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads int keys in either encoding and the product elements, then calls the rebuild hook.
		/// </summary>
		private static global::Belsavel.Shop.StoreProductTypeToMapMessage Read(global::Belsavel.Shop.StoreProductTypeToMapMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Shop.StoreProductTypeToMapMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Packed and unpacked keys are both accepted, so a sender that packs
							// {1, 2} as 0A 02 01 02 reads the same as 08 01 08 02.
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
							// keys is assigned from this run only.
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.Shop.StoreProductMessage> list = new System.Collections.Generic.List<global::Belsavel.Shop.StoreProductMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each product is built from a null seed and holds no fields
								// afterwards.
								global::Belsavel.Shop.StoreProductMessage item = Read((global::Belsavel.Shop.StoreProductMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Shop.StoreProductMessage[] values = new global::Belsavel.Shop.StoreProductMessage[list.Count];
							list.CopyTo(values, 0);
							// The values array is replaced, and the rebuild hook below pairs it
							// with keys.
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
				message = new global::Belsavel.Shop.StoreProductTypeToMapMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// AmazonMarketTransactionMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Shop.AmazonMarketTransactionMessage message, ProtoWriter writer)
		{
			// The test rejects a subclass; otherwise nothing is written.
			if (message.GetType() != typeof(global::Belsavel.Shop.AmazonMarketTransactionMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Shop.AmazonMarketTransactionMessage), message.GetType());
		}

		/// <summary>
		/// Advances through the transaction's bounds and returns an instance with no fields set
		/// from the stream.
		/// </summary>
		private static global::Belsavel.Shop.AmazonMarketTransactionMessage Read(global::Belsavel.Shop.AmazonMarketTransactionMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Shop.AmazonMarketTransactionMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every field number falls to default and is skipped, so transaction data is
					// consumed, not stored.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Shop.AmazonMarketTransactionMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// AppleStoreTransactionMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Shop.AppleStoreTransactionMessage message, ProtoWriter writer)
		{
			// With only this check in the body, an Apple transaction serializes to no field bytes.
			if (message.GetType() != typeof(global::Belsavel.Shop.AppleStoreTransactionMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Shop.AppleStoreTransactionMessage), message.GetType());
		}

		/// <summary>
		/// Reads up to the end of its bounds and builds or reuses the instance.
		/// </summary>
		private static global::Belsavel.Shop.AppleStoreTransactionMessage Read(global::Belsavel.Shop.AppleStoreTransactionMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Shop.AppleStoreTransactionMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Whatever fields the sender included are skipped one by one by wire type.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Shop.AppleStoreTransactionMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// CachedTransactionMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Shop.CachedTransactionMessage message, ProtoWriter writer)
		{
			// The exact-type check is the only thing done, so the element body is empty on the
			// wire.
			if (message.GetType() != typeof(global::Belsavel.Shop.CachedTransactionMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Shop.CachedTransactionMessage), message.GetType());
		}

		/// <summary>
		/// Builds the instance on the first header or at the end if there were none.
		/// </summary>
		private static global::Belsavel.Shop.CachedTransactionMessage Read(global::Belsavel.Shop.CachedTransactionMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Shop.CachedTransactionMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// All numbers are skipped, so only the instance's identity is carried by a
					// read.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Shop.CachedTransactionMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// GooglePlayTransactionMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Shop.GooglePlayTransactionMessage message, ProtoWriter writer)
		{
			// Only the subtype check runs; no fields are written.
			if (message.GetType() != typeof(global::Belsavel.Shop.GooglePlayTransactionMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Shop.GooglePlayTransactionMessage), message.GetType());
		}

		/// <summary>
		/// Reads the transaction's bounds and returns a non-null instance.
		/// </summary>
		private static global::Belsavel.Shop.GooglePlayTransactionMessage Read(global::Belsavel.Shop.GooglePlayTransactionMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Shop.GooglePlayTransactionMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Default is the only case, so even field 1 is skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Shop.GooglePlayTransactionMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// StoreProductMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Shop.StoreProductMessage message, ProtoWriter writer)
		{
			// Write produces no field bytes for a valid product.
			if (message.GetType() != typeof(global::Belsavel.Shop.StoreProductMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Shop.StoreProductMessage), message.GetType());
		}

		/// <summary>
		/// Advances past the product's bounds; the result has no fields set from the stream.
		/// </summary>
		private static global::Belsavel.Shop.StoreProductMessage Read(global::Belsavel.Shop.StoreProductMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Shop.StoreProductMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every header is passed to SkipField, so product data in the stream is
					// dropped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Shop.StoreProductMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// StoreTransactionResponseMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Shop.StoreTransactionResponseMessage message, ProtoWriter writer)
		{
			// A valid response contributes no bytes beyond any header written by its container.
			if (message.GetType() != typeof(global::Belsavel.Shop.StoreTransactionResponseMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Shop.StoreTransactionResponseMessage), message.GetType());
		}

		/// <summary>
		/// Consumes the response's bounds and returns an instance.
		/// </summary>
		private static global::Belsavel.Shop.StoreTransactionResponseMessage Read(global::Belsavel.Shop.StoreTransactionResponseMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Shop.StoreTransactionResponseMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// All response fields are skipped by wire type.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Shop.StoreTransactionResponseMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the elements of CachedTransactionListMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Shop.CachedTransactionListMessage message, ProtoWriter writer)
		{
			// The list writes its elements only after confirming the exact type.
			if (message.GetType() != typeof(global::Belsavel.Shop.CachedTransactionListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Shop.CachedTransactionListMessage), message.GetType());

			// values is the single repeated field; a null array leaves the list body empty.
			global::Belsavel.Shop.CachedTransactionMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Shop.CachedTransactionMessage item in valuesValue)
				{
					if (item != null)
					{
						// Each cached transaction is a 0A element, and since the transaction
						// overload writes no fields, each costs two bytes, 0A 00.
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads a field-1 run of cached transactions into a new array.
		/// </summary>
		private static global::Belsavel.Shop.CachedTransactionListMessage Read(global::Belsavel.Shop.CachedTransactionListMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Shop.CachedTransactionListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// A new list per run means values holds only the latest run.
							System.Collections.Generic.List<global::Belsavel.Shop.CachedTransactionMessage> list = new System.Collections.Generic.List<global::Belsavel.Shop.CachedTransactionMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each transaction is read from a null seed within its own bounds.
								global::Belsavel.Shop.CachedTransactionMessage item = Read((global::Belsavel.Shop.CachedTransactionMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Shop.CachedTransactionMessage[] values = new global::Belsavel.Shop.CachedTransactionMessage[list.Count];
							list.CopyTo(values, 0);
							// Three elements on the wire give a CachedTransactionMessage[3].
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// An empty list body still gives a non-null list with values unassigned by this Read.
			if (message == null)
			{
				message = new global::Belsavel.Shop.CachedTransactionListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the elements of StoreProductListMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Shop.StoreProductListMessage message, ProtoWriter writer)
		{
			// Only exactly StoreProductListMessage is written; a subclass throws before any
			// element.
			if (message.GetType() != typeof(global::Belsavel.Shop.StoreProductListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Shop.StoreProductListMessage), message.GetType());

			// A null values array writes nothing, so the list then has zero length on the wire.
			global::Belsavel.Shop.StoreProductMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Shop.StoreProductMessage item in valuesValue)
				{
					if (item != null)
					{
						// Each product element is 0A followed by its length, which is 0 because
						// the product overload writes no fields.
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Collects field-1 products into values and skips everything else.
		/// </summary>
		private static global::Belsavel.Shop.StoreProductListMessage Read(global::Belsavel.Shop.StoreProductListMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Shop.StoreProductListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// values is built fresh from the run and not merged with earlier
							// products.
							System.Collections.Generic.List<global::Belsavel.Shop.StoreProductMessage> list = new System.Collections.Generic.List<global::Belsavel.Shop.StoreProductMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each product is read from a null seed inside its own sub-item.
								global::Belsavel.Shop.StoreProductMessage item = Read((global::Belsavel.Shop.StoreProductMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Shop.StoreProductMessage[] values = new global::Belsavel.Shop.StoreProductMessage[list.Count];
							list.CopyTo(values, 0);
							// The array keeps the products in the order they appeared.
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
				message = new global::Belsavel.Shop.StoreProductListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of BundlePacksDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.BundlePacks.BundlePacksDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The check follows BeforeProtbufSerialize, so keys and values are already filled when
			// a subclass is rejected.
			if (message.GetType() != typeof(global::Belsavel.BundlePacks.BundlePacksDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.BundlePacks.BundlePacksDictionaryMessage), message.GetType());

			// Bundle ids are written as separate 08-prefixed int32 varints.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Each BundlePackMessage value carries all of its scalar fields, so these elements are
			// the largest in this class.
			global::Belsavel.BundlePacks.BundlePackMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.BundlePacks.BundlePackMessage item in valuesValue)
				{
					// A null bundle pack is skipped with no header.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// The BundlePackMessage overload writes ten scalar fields on every call
						// plus whichever of criteria, displayInfo and content are non-null.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads bundle ids and packs, then rebuilds the dictionary from the two arrays.
		/// </summary>
		private static global::Belsavel.BundlePacks.BundlePacksDictionaryMessage Read(global::Belsavel.BundlePacks.BundlePacksDictionaryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.BundlePacks.BundlePacksDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// A packed block of ids is accepted as well as the one-header-per-id
							// form that Write uses.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// The run continues while the next header repeats field 1.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// keys is replaced by this run's ids.
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.BundlePacks.BundlePackMessage> list = new System.Collections.Generic.List<global::Belsavel.BundlePacks.BundlePackMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each pack is read from a null seed, so nested criteria and
								// content start empty for every element.
								global::Belsavel.BundlePacks.BundlePackMessage item = Read((global::Belsavel.BundlePacks.BundlePackMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.BundlePacks.BundlePackMessage[] values = new global::Belsavel.BundlePacks.BundlePackMessage[list.Count];
							list.CopyTo(values, 0);
							// The values array holds the packs in stream order, ready for the
							// rebuild hook.
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// An empty body still gives an instance, and the rebuild hook still runs.
			if (message == null)
			{
				message = new global::Belsavel.BundlePacks.BundlePacksDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// Field 1 holds the elements of UserBundlePackOfferCountListMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.BundlePacks.UserBundlePackOfferCountListMessage message, ProtoWriter writer)
		{
			// The list has no hook, so the type check is the first step.
			if (message.GetType() != typeof(global::Belsavel.BundlePacks.UserBundlePackOfferCountListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.BundlePacks.UserBundlePackOfferCountListMessage), message.GetType());

			// Offer counts form the only repeated field.
			global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage item in valuesValue)
				{
					if (item != null)
					{
						// Each count is framed under 0x0A.
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// The count overload writes bundleId and offerCount on every call, so each
						// element is at least 0A 04 08 xx 10 yy.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads field-1 offer counts into a new array.
		/// </summary>
		private static global::Belsavel.BundlePacks.UserBundlePackOfferCountListMessage Read(global::Belsavel.BundlePacks.UserBundlePackOfferCountListMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.BundlePacks.UserBundlePackOfferCountListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// A new list per run; a second run replaces the first.
							System.Collections.Generic.List<global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage> list = new System.Collections.Generic.List<global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each offer count comes from its own bounded Read with a null
								// seed.
								global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage item = Read((global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage[] values = new global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage[list.Count];
							list.CopyTo(values, 0);
							// values is set to the array of counts read, in wire order.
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
				message = new global::Belsavel.BundlePacks.UserBundlePackOfferCountListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes itemId as field 1 and quantity as field 2, both int32 and always present.
		/// </summary>
		private static void Write(global::Belsavel.BundlePacks.BundlePackContentMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.BundlePacks.BundlePackContentMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.BundlePacks.BundlePackContentMessage), message.GetType());

			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			// itemId is written even when 0.
			ProtoWriter.WriteInt32(message.itemId, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			// quantity uses header 0x10; a quantity of 2 encodes as 10 02.
			ProtoWriter.WriteInt32(message.quantity, writer);
		}

		/// <summary>
		/// Reads itemId and quantity, keeping the last value if either repeats.
		/// </summary>
		private static global::Belsavel.BundlePacks.BundlePackContentMessage Read(global::Belsavel.BundlePacks.BundlePackContentMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.BundlePacks.BundlePackContentMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.itemId = reader.ReadInt32();
						break;
					case 2:
						message.quantity = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.BundlePacks.BundlePackContentMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// An empty body gives an instance with both fields at their initial values.
			return message;
		}

		/// <summary>
		/// Writes two flags, a repeated id list, a seconds count and an optional nested requirement
		/// map.
		/// </summary>
		private static void Write(global::Belsavel.BundlePacks.BundlePackCriteriaMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.BundlePacks.BundlePackCriteriaMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.BundlePacks.BundlePackCriteriaMessage), message.GetType());

			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			// Payer is written even when false, as 08 00.
			ProtoWriter.WriteBoolean(message.Payer, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			// NonPayer follows under header 0x10 and is also always written.
			ProtoWriter.WriteBoolean(message.NonPayer, writer);

			// previousPurchaseIds is optional; a null array writes nothing for field 3.
			int[] previousPurchaseIdsValue = message.previousPurchaseIds;
			if (previousPurchaseIdsValue != null)
			{
				foreach (int item in previousPurchaseIdsValue)
				{
					// Each id gets header (3 << 3) | 0 = 24, byte 0x18, so ids {4, 9} become 18 04
					// 18 09.
					ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			// Header (4 << 3) | 0 = 32, byte 0x20; the seconds count is written even when zero.
			ProtoWriter.WriteInt32(message.numberOfSecondsSinceLastPurchase, writer);

			// The requirement map is of the global IntToIntDictionaryMessage type and is written
			// through its own overload.
			global::IntToIntDictionaryMessage offerCountRequirementsValue = message.offerCountRequirements;
			if (offerCountRequirementsValue != null)
			{
				// Field 5 length-delimited gives header (5 << 3) | 2 = 42, byte 0x2A.
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(offerCountRequirementsValue, writer);
				Write(offerCountRequirementsValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		/// <summary>
		/// Reads the criteria fields; the nested map is merged into any existing instance.
		/// </summary>
		private static global::Belsavel.BundlePacks.BundlePackCriteriaMessage Read(global::Belsavel.BundlePacks.BundlePackCriteriaMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.BundlePacks.BundlePackCriteriaMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// Flags are read as varint bools; a later occurrence overwrites an earlier
						// one.
						message.Payer = reader.ReadBoolean();
						break;
					case 2:
						message.NonPayer = reader.ReadBoolean();
						break;
					case 3:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Previous purchase ids accept a packed block under header (3 << 3) |
							// 2 = 26, byte 0x1A, as well as the unpacked form.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// Unpacked ids are chained while the next header is field 3 again.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// The id array replaces any earlier one and is sized to the ids read.
							message.previousPurchaseIds = values;
							break;
						}
					case 4:
						// The seconds count is a plain int32 varint.
						message.numberOfSecondsSinceLastPurchase = reader.ReadInt32();
						break;
					case 5:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The existing map is the seed, so a repeated field 5 merges into it
							// rather than replacing it.
							global::IntToIntDictionaryMessage value = Read(message.offerCountRequirements, reader);
							ProtoReader.EndSubItem(token, reader);
							// The nested Read is expected to return an instance, in which case the
							// map is assigned.
							if (value != null)
								message.offerCountRequirements = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.BundlePacks.BundlePackCriteriaMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// The criteria returned is non-null even for an empty body.
			return message;
		}

		/// <summary>
		/// Writes title, featured item ids, oldProduct, discount, hideTimer and the label shown in
		/// place of the timer.
		/// </summary>
		private static void Write(global::Belsavel.BundlePacks.BundlePackDisplayInfoMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.BundlePacks.BundlePackDisplayInfoMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.BundlePacks.BundlePackDisplayInfoMessage), message.GetType());

			// A null title writes nothing; an empty title writes 0A 00.
			string titleValue = message.title;
			if (titleValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(titleValue, writer);
			}

			// featuredItemIds is a List rather than an array, and it is written one header per id
			// like the arrays.
			System.Collections.Generic.List<int> featuredItemIdsValue = message.featuredItemIds;
			if (featuredItemIdsValue != null)
			{
				foreach (int item in featuredItemIdsValue)
				{
					// Each id gets header 0x10, so ids {11, 12} become 10 0B 10 0C.
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// oldProduct is a string under header (3 << 3) | 2 = 26, omitted when null.
			string oldProductValue = message.oldProduct;
			if (oldProductValue != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(oldProductValue, writer);
			}

			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			// discount uses header 0x20 and is written even when zero.
			ProtoWriter.WriteInt32(message.discount, writer);

			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			// hideTimer uses header (5 << 3) | 0 = 40, byte 0x28, and false is still written.
			ProtoWriter.WriteBoolean(message.hideTimer, writer);

			// labelInPlaceOfTimer is field 6, header (6 << 3) | 2 = 50, omitted when null.
			string labelInPlaceOfTimerValue = message.labelInPlaceOfTimer;
			if (labelInPlaceOfTimerValue != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(labelInPlaceOfTimerValue, writer);
			}
		}

		/// <summary>
		/// Reads the display fields; featured ids are appended to the existing list rather than
		/// replacing it.
		/// </summary>
		private static global::Belsavel.BundlePacks.BundlePackDisplayInfoMessage Read(global::Belsavel.BundlePacks.BundlePackDisplayInfoMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.BundlePacks.BundlePackDisplayInfoMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.title = reader.ReadString();
						break;
					case 2:
						{
							// Unlike the array fields, the existing list is reused, so ids already
							// in a caller-supplied instance stay and the read ids follow them.
							System.Collections.Generic.List<int> list = message.featuredItemIds;
							if (list == null)
							{
								// A list is created only when none exists, so an instance that
								// never sees field 2 keeps a null featuredItemIds.
								list = new System.Collections.Generic.List<int>();
								message.featuredItemIds = list;
							}
							// Packed ids arrive under header 0x12 and unpacked ones under 0x10;
							// both append to the same list.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// Each further field-2 header extends the list, and even separate
								// runs of field 2 all accumulate in it.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							break;
						}
					case 3:
						// oldProduct and the other scalars keep the last value read.
						message.oldProduct = reader.ReadString();
						break;
					case 4:
						message.discount = reader.ReadInt32();
						break;
					case 5:
						message.hideTimer = reader.ReadBoolean();
						break;
					case 6:
						// A missing label leaves labelInPlaceOfTimer as it was on the target
						// instance.
						message.labelInPlaceOfTimer = reader.ReadString();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.BundlePacks.BundlePackDisplayInfoMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// A zero-length body gives an instance whose featuredItemIds is left unassigned by
			// this Read.
			return message;
		}

		/// <summary>
		/// Writes a bundle pack's ten scalar fields on every call, then criteria, displayInfo and
		/// content only when they are present.
		/// </summary>
		private static void Write(global::Belsavel.BundlePacks.BundlePackMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.BundlePacks.BundlePackMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.BundlePacks.BundlePackMessage), message.GetType());

			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			// bundleId is field 1 and is written even when zero.
			ProtoWriter.WriteInt32(message.bundleId, writer);

			string productIdValue = message.productId;
			// productId is the only scalar here that can be omitted, and it is omitted when null.
			if (productIdValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(productIdValue, writer);
			}

			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			// priority, flags and the rest follow in field-number order, each with its own varint
			// header.
			ProtoWriter.WriteInt32(message.priority, writer);

			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.flags, writer);

			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			// startTime is written as an int64 varint under header 0x28.
			ProtoWriter.WriteInt64(message.startTime, writer);

			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			// endTime uses header (6 << 3) | 0 = 48, byte 0x30.
			ProtoWriter.WriteInt64(message.endTime, writer);

			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			// duration is int32 while cooldown below is int64, and each must be read back with the
			// matching width.
			ProtoWriter.WriteInt32(message.duration, writer);

			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			// cooldown uses header 0x40.
			ProtoWriter.WriteInt64(message.cooldown, writer);

			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			// minLevel uses header 0x48.
			ProtoWriter.WriteInt32(message.minLevel, writer);

			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			// maxLevel is field 10, header (10 << 3) | 0 = 80, byte 0x50.
			ProtoWriter.WriteInt32(message.maxLevel, writer);

			global::Belsavel.BundlePacks.BundlePackCriteriaMessage criteriaValue = message.criteria;
			if (criteriaValue != null)
			{
				// criteria is field 11, header (11 << 3) | 2 = 90, byte 0x5A.
				ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(criteriaValue, writer);
				Write(criteriaValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			global::Belsavel.BundlePacks.BundlePackDisplayInfoMessage displayInfoValue = message.displayInfo;
			if (displayInfoValue != null)
			{
				// displayInfo is field 12, header (12 << 3) | 2 = 98, byte 0x62.
				ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(displayInfoValue, writer);
				Write(displayInfoValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			// content is a List whose elements are written as repeated field 13.
			System.Collections.Generic.List<global::Belsavel.BundlePacks.BundlePackContentMessage> contentValue = message.content;
			if (contentValue != null)
			{
				foreach (global::Belsavel.BundlePacks.BundlePackContentMessage item in contentValue)
				{
					if (item != null)
					{
						// Each content element gets header (13 << 3) | 2 = 106, byte 0x6A, and
						// null elements are skipped.
						ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// The content overload writes itemId and quantity on every call.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads every pack field, merging criteria and displayInfo into existing instances and
		/// appending content to any existing list.
		/// </summary>
		private static global::Belsavel.BundlePacks.BundlePackMessage Read(global::Belsavel.BundlePacks.BundlePackMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.BundlePacks.BundlePackMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.bundleId = reader.ReadInt32();
						break;
					case 2:
						// productId stays as it was when field 2 is absent.
						message.productId = reader.ReadString();
						break;
					case 3:
						message.priority = reader.ReadInt32();
						break;
					case 4:
						message.flags = reader.ReadInt32();
						break;
					case 5:
						// startTime is read as 64-bit to match WriteInt64.
						message.startTime = reader.ReadInt64();
						break;
					case 6:
						message.endTime = reader.ReadInt64();
						break;
					case 7:
						// duration is read as 32-bit, matching its WriteInt32.
						message.duration = reader.ReadInt32();
						break;
					case 8:
						// cooldown is read as 64-bit, matching its WriteInt64.
						message.cooldown = reader.ReadInt64();
						break;
					case 9:
						message.minLevel = reader.ReadInt32();
						break;
					case 10:
						message.maxLevel = reader.ReadInt32();
						break;
					case 11:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The existing criteria seeds the nested Read, so its
							// previousPurchaseIds array is replaced while its map is merged.
							global::Belsavel.BundlePacks.BundlePackCriteriaMessage value = Read(message.criteria, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.criteria = value;
						}
						break;
					case 12:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// displayInfo is merged the same way, so featured ids already on the
							// seed instance are kept and new ones appended.
							global::Belsavel.BundlePacks.BundlePackDisplayInfoMessage value = Read(message.displayInfo, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.displayInfo = value;
						}
						break;
					case 13:
						{
							// content is reused, not replaced, so elements already on a
							// caller-supplied pack remain ahead of those read here.
							System.Collections.Generic.List<global::Belsavel.BundlePacks.BundlePackContentMessage> list = message.content;
							if (list == null)
							{
								// A content list is created only when field 13 actually appears.
								list = new System.Collections.Generic.List<global::Belsavel.BundlePacks.BundlePackContentMessage>();
								message.content = list;
							}
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each content element is read fresh from a null seed.
								global::Belsavel.BundlePacks.BundlePackContentMessage item = Read((global::Belsavel.BundlePacks.BundlePackContentMessage)null, reader);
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
				message = new global::Belsavel.BundlePacks.BundlePackMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// A field-less body yields a pack with every scalar at its initial value and no nested
			// parts.
			return message;
		}

		/// <summary>
		/// Writes the nested bundle dictionary, the user's current pack, and the no-payment
		/// cooldown.
		/// </summary>
		private static void Write(global::Belsavel.BundlePacks.BundlePacksInfoMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.BundlePacks.BundlePacksInfoMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.BundlePacks.BundlePacksInfoMessage), message.GetType());

			// The nested dictionary's Write runs BeforeProtbufSerialize on it first, so the
			// dictionary must be in a consistent state before this message is written.
			global::Belsavel.BundlePacks.BundlePacksDictionaryMessage bundlePacksValue = message.bundlePacks;
			if (bundlePacksValue != null)
			{
				// Header 0x0A opens the dictionary, and its whole encoding, keys and packs, sits
				// inside this length.
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(bundlePacksValue, writer);
				Write(bundlePacksValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			// userBundlePack is optional; a null one writes nothing for field 2.
			global::Belsavel.BundlePacks.UserBundlePackMessage userBundlePackValue = message.userBundlePack;
			if (userBundlePackValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(userBundlePackValue, writer);
				Write(userBundlePackValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			// The cooldown is written as int32 under header 0x18 even when zero.
			ProtoWriter.WriteInt32(message.repeatableBundlePackNoPaymentCooldown, writer);
		}

		/// <summary>
		/// Reads the info message; both nested messages are merged into existing instances when
		/// present.
		/// </summary>
		private static global::Belsavel.BundlePacks.BundlePacksInfoMessage Read(global::Belsavel.BundlePacks.BundlePacksInfoMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.BundlePacks.BundlePacksInfoMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The nested dictionary Read runs AfterProtobufDeserialize before
							// returning, so the dictionary is already rebuilt when it is assigned
							// here.
							global::Belsavel.BundlePacks.BundlePacksDictionaryMessage value = Read(message.bundlePacks, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.bundlePacks = value;
						}
						break;
					case 2:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The existing user pack seeds the nested Read, so fields the stream
							// leaves out keep their current values.
							global::Belsavel.BundlePacks.UserBundlePackMessage value = Read(message.userBundlePack, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.userBundlePack = value;
						}
						break;
					case 3:
						// A later field 3 overwrites an earlier one.
						message.repeatableBundlePackNoPaymentCooldown = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.BundlePacks.BundlePacksInfoMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// The result is non-null even when the info body was empty.
			return message;
		}

		/// <summary>
		/// Writes bundleId, endTime and bundleFlags, all always present.
		/// </summary>
		private static void Write(global::Belsavel.BundlePacks.UserBundlePackMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.BundlePacks.UserBundlePackMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.BundlePacks.UserBundlePackMessage), message.GetType());

			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.bundleId, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			// endTime is an int64 varint under header 0x10.
			ProtoWriter.WriteInt64(message.endTime, writer);

			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			// bundleFlags uses header 0x18 and is written even when zero.
			ProtoWriter.WriteInt32(message.bundleFlags, writer);
		}

		/// <summary>
		/// Reads the three fields; each keeps the last value if it repeats.
		/// </summary>
		private static global::Belsavel.BundlePacks.UserBundlePackMessage Read(global::Belsavel.BundlePacks.UserBundlePackMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.BundlePacks.UserBundlePackMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.bundleId = reader.ReadInt32();
						break;
					case 2:
						// endTime is read as 64-bit to match its writer.
						message.endTime = reader.ReadInt64();
						break;
					case 3:
						message.bundleFlags = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.BundlePacks.UserBundlePackMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// A field-less body gives an instance with all three fields at their initial values.
			return message;
		}

		/// <summary>
		/// Writes bundleId and offerCount, both int32 and both always present.
		/// </summary>
		private static void Write(global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage), message.GetType());

			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.bundleId, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			// offerCount 3 encodes as 10 03.
			ProtoWriter.WriteInt32(message.offerCount, writer);
		}

		/// <summary>
		/// Reads the id and count, ignoring unknown fields.
		/// </summary>
		private static global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage Read(global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.bundleId = reader.ReadInt32();
						break;
					case 2:
						message.offerCount = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Returned non-null even for a zero-length element.
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of EndGameBundleDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The hook has already run when a subclass is rejected here.
			if (message.GetType() != typeof(global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage), message.GetType());

			// End-game bundle keys go out as separate int32 varints under header 08.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Each value is an EndGameBundleInfoMessage, whose overload writes no fields.
			global::Belsavel.EndGameBundles.EndGameBundleInfoMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.EndGameBundles.EndGameBundleInfoMessage item in valuesValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// Each element therefore encodes as 12 00.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads keys and info values, then rebuilds the dictionary.
		/// </summary>
		private static global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage Read(global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Keys accept the packed form as well as the unpacked form Write
							// produces.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// Unpacked keys are chained while the header repeats field 1.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// keys is replaced by this run.
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.EndGameBundles.EndGameBundleInfoMessage> list = new System.Collections.Generic.List<global::Belsavel.EndGameBundles.EndGameBundleInfoMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each info is read from a null seed and has no fields set from
								// the stream.
								global::Belsavel.EndGameBundles.EndGameBundleInfoMessage item = Read((global::Belsavel.EndGameBundles.EndGameBundleInfoMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.EndGameBundles.EndGameBundleInfoMessage[] values = new global::Belsavel.EndGameBundles.EndGameBundleInfoMessage[list.Count];
							list.CopyTo(values, 0);
							// values has as many entries as field-2 elements read.
							message.values = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// The rebuild hook below runs even when the body was empty.
			if (message == null)
			{
				message = new global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// EndGameBundleInfoMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.EndGameBundles.EndGameBundleInfoMessage message, ProtoWriter writer)
		{
			// Only the exact-type test runs; nothing else is written.
			if (message.GetType() != typeof(global::Belsavel.EndGameBundles.EndGameBundleInfoMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.EndGameBundles.EndGameBundleInfoMessage), message.GetType());
		}

		/// <summary>
		/// Consumes the info element's bounds and returns an instance.
		/// </summary>
		private static global::Belsavel.EndGameBundles.EndGameBundleInfoMessage Read(global::Belsavel.EndGameBundles.EndGameBundleInfoMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.EndGameBundles.EndGameBundleInfoMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every field is skipped, so info data is not stored.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.EndGameBundles.EndGameBundleInfoMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of OutOfEnergyPromotionDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Energy.OutOfEnergyPromotionDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The check comes after BeforeProtbufSerialize, so the hook has already run on a
			// subclass instance by the time it is rejected.
			if (message.GetType() != typeof(global::Belsavel.Energy.OutOfEnergyPromotionDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Energy.OutOfEnergyPromotionDictionaryMessage), message.GetType());

			// Promotion keys are written as int32 varints, one header 08 per key.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Each promotion value is written through an overload that adds no fields.
			global::Belsavel.Energy.OutOfEnergyPromotionMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Energy.OutOfEnergyPromotionMessage item in valuesValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// Each promotion is therefore the two bytes 12 00.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads promotion keys and values, then calls the rebuild hook.
		/// </summary>
		private static global::Belsavel.Energy.OutOfEnergyPromotionDictionaryMessage Read(global::Belsavel.Energy.OutOfEnergyPromotionDictionaryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Energy.OutOfEnergyPromotionDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// A packed block of keys under header 0x0A is read within its own
							// length.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// Unpacked keys are read until the next header is not field 1.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// keys is assigned this run's array, replacing any prior one.
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.Energy.OutOfEnergyPromotionMessage> list = new System.Collections.Generic.List<global::Belsavel.Energy.OutOfEnergyPromotionMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each promotion is created fresh and holds no fields.
								global::Belsavel.Energy.OutOfEnergyPromotionMessage item = Read((global::Belsavel.Energy.OutOfEnergyPromotionMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Energy.OutOfEnergyPromotionMessage[] values = new global::Belsavel.Energy.OutOfEnergyPromotionMessage[list.Count];
							list.CopyTo(values, 0);
							// values is assigned in stream order.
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
				message = new global::Belsavel.Energy.OutOfEnergyPromotionDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// OutOfEnergyPromotionMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Energy.OutOfEnergyPromotionMessage message, ProtoWriter writer)
		{
			// A valid promotion writes no field bytes.
			if (message.GetType() != typeof(global::Belsavel.Energy.OutOfEnergyPromotionMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Energy.OutOfEnergyPromotionMessage), message.GetType());
		}

		/// <summary>
		/// Returns the promotion after skipping through its bounds.
		/// </summary>
		private static global::Belsavel.Energy.OutOfEnergyPromotionMessage Read(global::Belsavel.Energy.OutOfEnergyPromotionMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Energy.OutOfEnergyPromotionMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Default is the only case, so all promotion fields are discarded.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Energy.OutOfEnergyPromotionMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of CategorySlotDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Market.CategorySlotDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The hook runs before the check, as in every keyed type here.
			if (message.GetType() != typeof(global::Belsavel.Market.CategorySlotDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Market.CategorySlotDictionaryMessage), message.GetType());

			// Category keys are written one per header under 08.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Each slot value is an empty CategorySlotMessage element.
			global::Belsavel.Market.CategorySlotMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Market.CategorySlotMessage item in valuesValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// The slot overload writes no fields, so each element is 12 00.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads category keys and slots, then rebuilds the dictionary.
		/// </summary>
		private static global::Belsavel.Market.CategorySlotDictionaryMessage Read(global::Belsavel.Market.CategorySlotDictionaryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Market.CategorySlotDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Keys are read in either packed or unpacked form.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// The unpacked run ends at the first header that is not field 1.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// keys is replaced wholesale.
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.Market.CategorySlotMessage> list = new System.Collections.Generic.List<global::Belsavel.Market.CategorySlotMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each slot is built from a null seed.
								global::Belsavel.Market.CategorySlotMessage item = Read((global::Belsavel.Market.CategorySlotMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Market.CategorySlotMessage[] values = new global::Belsavel.Market.CategorySlotMessage[list.Count];
							list.CopyTo(values, 0);
							// values holds the slots in wire order.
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
				message = new global::Belsavel.Market.CategorySlotDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// CategorySlotMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Market.CategorySlotMessage message, ProtoWriter writer)
		{
			// The exact-type check is the whole body.
			if (message.GetType() != typeof(global::Belsavel.Market.CategorySlotMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Market.CategorySlotMessage), message.GetType());
		}

		/// <summary>
		/// Skips to the end of the slot's bounds and returns an instance.
		/// </summary>
		private static global::Belsavel.Market.CategorySlotMessage Read(global::Belsavel.Market.CategorySlotMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Market.CategorySlotMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// No field is kept; every header is skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Market.CategorySlotMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// CategorySubcategoryPairMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Market.CategorySubcategoryPairMessage message, ProtoWriter writer)
		{
			// A valid pair writes nothing beyond its container's header.
			if (message.GetType() != typeof(global::Belsavel.Market.CategorySubcategoryPairMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Market.CategorySubcategoryPairMessage), message.GetType());
		}

		/// <summary>
		/// Consumes the pair's bounds and returns an instance.
		/// </summary>
		private static global::Belsavel.Market.CategorySubcategoryPairMessage Read(global::Belsavel.Market.CategorySubcategoryPairMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Market.CategorySubcategoryPairMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every field number falls through to SkipField.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Market.CategorySubcategoryPairMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of CraftDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Crafting.CraftDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The check follows the hook, so keys and values are filled even for a subclass that
			// is then rejected.
			if (message.GetType() != typeof(global::Belsavel.Crafting.CraftDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Crafting.CraftDictionaryMessage), message.GetType());

			// Craft ids go out under header 08, one per key.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Each value is a CraftMessage with real fields, unlike most dictionaries in this
			// class.
			global::Belsavel.Crafting.CraftMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Crafting.CraftMessage item in valuesValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// The CraftMessage overload writes craftId and maturity on every call plus
						// product and fertilizeCost when present.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads craft ids and crafts, then rebuilds the dictionary.
		/// </summary>
		private static global::Belsavel.Crafting.CraftDictionaryMessage Read(global::Belsavel.Crafting.CraftDictionaryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Crafting.CraftDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// A packed id block is accepted as well as unpacked ids.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// The run continues while the header stays field 1.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// keys takes this run's ids, replacing older ones.
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.Crafting.CraftMessage> list = new System.Collections.Generic.List<global::Belsavel.Crafting.CraftMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each craft is read from a null seed, so its product and cost are
								// built fresh.
								global::Belsavel.Crafting.CraftMessage item = Read((global::Belsavel.Crafting.CraftMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Crafting.CraftMessage[] values = new global::Belsavel.Crafting.CraftMessage[list.Count];
							list.CopyTo(values, 0);
							// values is set to the crafts in stream order.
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
				message = new global::Belsavel.Crafting.CraftDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// Writes craftId, the optional product, maturity and the optional fertilize cost.
		/// </summary>
		private static void Write(global::Belsavel.Crafting.CraftMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Crafting.CraftMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Crafting.CraftMessage), message.GetType());

			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			// craftId is always written, even when zero.
			ProtoWriter.WriteInt32(message.craftId, writer);

			// A null product writes nothing for field 2.
			global::Belsavel.Crafting.CraftProductMessage productValue = message.product;
			if (productValue != null)
			{
				// The product is a length-delimited element under 0x12 holding only its itemId.
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(productValue, writer);
				Write(productValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			// maturity uses header 0x18 and is written even when zero.
			ProtoWriter.WriteInt32(message.maturity, writer);

			// fertilizeCost reuses the CostMessage overload, so the same cost layout appears here
			// as in the currency dictionaries.
			global::Belsavel.Currency.CostMessage fertilizeCostValue = message.fertilizeCost;
			if (fertilizeCostValue != null)
			{
				// Field 4 length-delimited gives header (4 << 3) | 2 = 34, byte 0x22.
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(fertilizeCostValue, writer);
				Write(fertilizeCostValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		/// <summary>
		/// Reads a craft; product and fertilizeCost are merged into any existing instances.
		/// </summary>
		private static global::Belsavel.Crafting.CraftMessage Read(global::Belsavel.Crafting.CraftMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Crafting.CraftMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.craftId = reader.ReadInt32();
						break;
					case 2:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The existing product is the seed, so a repeated field 2 updates it
							// in place.
							global::Belsavel.Crafting.CraftProductMessage value = Read(message.product, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.product = value;
						}
						break;
					case 3:
						message.maturity = reader.ReadInt32();
						break;
					case 4:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The existing cost seeds the nested Read, so its favorCost is
							// overwritten and its group merged.
							global::Belsavel.Currency.CostMessage value = Read(message.fertilizeCost, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.fertilizeCost = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Crafting.CraftMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// An empty craft body gives an instance with no product or cost.
			return message;
		}

		/// <summary>
		/// CraftPartMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Crafting.CraftPartMessage message, ProtoWriter writer)
		{
			// The check is all a craft part writes.
			if (message.GetType() != typeof(global::Belsavel.Crafting.CraftPartMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Crafting.CraftPartMessage), message.GetType());
		}

		/// <summary>
		/// Skips through the part's bounds and returns an instance.
		/// </summary>
		private static global::Belsavel.Crafting.CraftPartMessage Read(global::Belsavel.Crafting.CraftPartMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Crafting.CraftPartMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every part field is skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Crafting.CraftPartMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes only itemId, as field 1, always present.
		/// </summary>
		private static void Write(global::Belsavel.Crafting.CraftProductMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Crafting.CraftProductMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Crafting.CraftProductMessage), message.GetType());

			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			// itemId 42 encodes as 08 2A.
			ProtoWriter.WriteInt32(message.itemId, writer);
		}

		/// <summary>
		/// Reads itemId and skips any other field.
		/// </summary>
		private static global::Belsavel.Crafting.CraftProductMessage Read(global::Belsavel.Crafting.CraftProductMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Crafting.CraftProductMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.itemId = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Crafting.CraftProductMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// A zero-length product gives an instance with itemId at its initial value.
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of GlobalCraftQueueDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The hook runs first, then the subtype test.
			if (message.GetType() != typeof(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage), message.GetType());

			// Queue keys are written one per 08 header.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Each queue value carries its id, name, slots, crafts and unlock cost.
			global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage item in valuesValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// The queue overload writes six scalars every time, plus name, crafts and
						// cost when present.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads queue keys and definitions, then rebuilds the dictionary.
		/// </summary>
		private static global::Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage Read(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Packed and unpacked keys are both accepted.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// The unpacked run is chained with TryReadFieldHeader(1).
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// keys is replaced by this run.
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage> list = new System.Collections.Generic.List<global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each definition is read from a null seed.
								global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage item = Read((global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage[] values = new global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage[list.Count];
							list.CopyTo(values, 0);
							// values is set in wire order.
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
				message = new global::Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of UserGlobalCraftQueueDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The user queue dictionary's hook has already run when this test rejects a subclass.
			if (message.GetType() != typeof(global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage), message.GetType());

			// User queue keys go out under header 08.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Each value is a user queue state with its queued crafts.
			global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage item in valuesValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// The user queue overload writes three scalars on every call and then one
						// field-4 element per queued craft.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads user queue keys and states, then rebuilds the dictionary.
		/// </summary>
		private static global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage Read(global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Keys in packed form arrive under 0x0A and are read within the
							// block's length.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// Unpacked keys end at the first header with another field number.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// keys takes this run's array.
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage> list = new System.Collections.Generic.List<global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each state is read from a null seed, so QueuedCrafts starts
								// empty and collects only this element's crafts.
								global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage item = Read((global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage[] values = new global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage[list.Count];
							list.CopyTo(values, 0);
							// values is replaced by this run's states.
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
				message = new global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// EnqueueGlobalCraftChangeEventMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage message, ProtoWriter writer)
		{
			// Only the subtype check runs for this event.
			if (message.GetType() != typeof(global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage), message.GetType());
		}

		/// <summary>
		/// Consumes the event's bounds and returns an instance.
		/// </summary>
		private static global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage Read(global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every event field is skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// FertilizeGlobalCraftChangeEventMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage message, ProtoWriter writer)
		{
			// The event writes nothing after the check.
			if (message.GetType() != typeof(global::Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage), message.GetType());
		}

		/// <summary>
		/// Returns the event after skipping its content.
		/// </summary>
		private static global::Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage Read(global::Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// All numbers reach default and are skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes a queue definition: id, name, category, subcategory, slot limits, craft ids and
		/// the slot unlock cost.
		/// </summary>
		private static void Write(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage), message.GetType());

			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			// id is written even when zero.
			ProtoWriter.WriteInt32(message.id, writer);

			// name is omitted when null and written under 0x12 otherwise.
			string nameValue = message.name;
			if (nameValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(nameValue, writer);
			}

			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			// category and subcategory are plain int32 varints under 0x18 and 0x20.
			ProtoWriter.WriteInt32(message.category, writer);

			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.subcategory, writer);

			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			// initialQueueSlots uses header (5 << 3) | 0 = 40, byte 0x28.
			ProtoWriter.WriteInt32(message.initialQueueSlots, writer);

			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			// maxQueueSlots uses header 0x30; nothing here checks it against initialQueueSlots.
			ProtoWriter.WriteInt32(message.maxQueueSlots, writer);

			// crafts is an optional id array; a null array writes nothing for field 7.
			int[] craftsValue = message.crafts;
			if (craftsValue != null)
			{
				foreach (int item in craftsValue)
				{
					// Each craft id gets header (7 << 3) | 0 = 56, byte 0x38, so ids {1, 2} become
					// 38 01 38 02.
					ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// The unlock cost is optional and uses the shared CostMessage layout.
			global::Belsavel.Currency.CostMessage queueSlotUnlockCostValue = message.queueSlotUnlockCost;
			if (queueSlotUnlockCostValue != null)
			{
				// Field 8 length-delimited gives header (8 << 3) | 2 = 66, byte 0x42.
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(queueSlotUnlockCostValue, writer);
				Write(queueSlotUnlockCostValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		/// <summary>
		/// Reads a queue definition; the unlock cost merges into any existing instance.
		/// </summary>
		private static global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage Read(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.id = reader.ReadInt32();
						break;
					case 2:
						// A missing name leaves the current name untouched.
						message.name = reader.ReadString();
						break;
					case 3:
						message.category = reader.ReadInt32();
						break;
					case 4:
						message.subcategory = reader.ReadInt32();
						break;
					case 5:
						message.initialQueueSlots = reader.ReadInt32();
						break;
					case 6:
						message.maxQueueSlots = reader.ReadInt32();
						break;
					case 7:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Craft ids accept a packed block under header (7 << 3) | 2 = 58, byte
							// 0x3A.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// Unpacked craft ids are chained while the header repeats field 7.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// crafts is replaced by this run's ids.
							message.crafts = values;
							break;
						}
					case 8:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The existing cost seeds the nested Read, so its fields are updated
							// in place.
							global::Belsavel.Currency.CostMessage value = Read(message.queueSlotUnlockCost, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.queueSlotUnlockCost = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// A field-less body gives a definition with every field at its initial value.
			return message;
		}

		/// <summary>
		/// StoreGlobalCraftChangeEventMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage message, ProtoWriter writer)
		{
			// This event type writes nothing beyond the check.
			if (message.GetType() != typeof(global::Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage), message.GetType());
		}

		/// <summary>
		/// Consumes the event's bounds and returns an instance.
		/// </summary>
		private static global::Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage Read(global::Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every field is skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// UnlockGlobalCraftSlotChangeEventMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage message, ProtoWriter writer)
		{
			// Only the exact-type test runs.
			if (message.GetType() != typeof(global::Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage), message.GetType());
		}

		/// <summary>
		/// Returns the event after skipping through its bounds.
		/// </summary>
		private static global::Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage Read(global::Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// No field is kept.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes a user's queue state: queue id, unlocked slot count, start time and the queued
		/// crafts.
		/// </summary>
		private static void Write(global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage), message.GetType());

			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			// craftQueueId is written even when zero.
			ProtoWriter.WriteInt32(message.craftQueueId, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			// unlockedSlots uses header 0x10.
			ProtoWriter.WriteInt32(message.unlockedSlots, writer);

			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			// startTime is an int64 varint under header 0x18.
			ProtoWriter.WriteInt64(message.startTime, writer);

			// QueuedCrafts is a List, written as repeated field 4.
			System.Collections.Generic.List<global::Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage> QueuedCraftsValue = message.QueuedCrafts;
			if (QueuedCraftsValue != null)
			{
				foreach (global::Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage item in QueuedCraftsValue)
				{
					if (item != null)
					{
						// Each queued craft gets header (4 << 3) | 2 = 34, byte 0x22, and null
						// entries are dropped.
						ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// The state overload writes craftId and _state on every call.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads the queue state; queued crafts are appended to any existing list.
		/// </summary>
		private static global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage Read(global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.craftQueueId = reader.ReadInt32();
						break;
					case 2:
						message.unlockedSlots = reader.ReadInt32();
						break;
					case 3:
						// startTime is read as 64-bit to match its writer.
						message.startTime = reader.ReadInt64();
						break;
					case 4:
						{
							// The existing list is reused, so crafts already on a caller-supplied
							// instance stay ahead of those read here.
							System.Collections.Generic.List<global::Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage> list = message.QueuedCrafts;
							if (list == null)
							{
								// The list is created only when field 4 appears and none exists
								// yet.
								list = new System.Collections.Generic.List<global::Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage>();
								message.QueuedCrafts = list;
							}
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each craft state is read from a null seed.
								global::Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage item = Read((global::Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage)null, reader);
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
				message = new global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// An empty body leaves QueuedCrafts unassigned by this Read.
			return message;
		}

		/// <summary>
		/// Writes craftId and _state, both int32 and always present.
		/// </summary>
		private static void Write(global::Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage), message.GetType());

			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.craftId, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			// _state is written as a raw int32 under header 0x10; a state of 1 is 10 01.
			ProtoWriter.WriteInt32(message._state, writer);
		}

		/// <summary>
		/// Reads the craft id and state, ignoring unknown fields.
		/// </summary>
		private static global::Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage Read(global::Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.craftId = reader.ReadInt32();
						break;
					case 2:
						// _state is stored exactly as read, with no check of its range.
						message._state = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// A zero-length element gives an instance with both fields at their initial values.
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of UserDefinedNodesMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.DecorationNodes.UserDefinedNodesMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The hook runs before the check, as in the other keyed types.
			if (message.GetType() != typeof(global::Belsavel.DecorationNodes.UserDefinedNodesMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DecorationNodes.UserDefinedNodesMessage), message.GetType());

			// Node keys are written one per 08 header.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Each node value is a UserDefinedNodeMessage with no written fields.
			global::Belsavel.DecorationNodes.UserDefinedNodeMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.DecorationNodes.UserDefinedNodeMessage item in valuesValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// So each node element is 12 00.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads node keys and values, then rebuilds the dictionary.
		/// </summary>
		private static global::Belsavel.DecorationNodes.UserDefinedNodesMessage Read(global::Belsavel.DecorationNodes.UserDefinedNodesMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DecorationNodes.UserDefinedNodesMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Keys are accepted packed or unpacked.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// The unpacked key run stops at the first other header.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// keys is replaced wholesale.
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.DecorationNodes.UserDefinedNodeMessage> list = new System.Collections.Generic.List<global::Belsavel.DecorationNodes.UserDefinedNodeMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each node is created fresh from a null seed.
								global::Belsavel.DecorationNodes.UserDefinedNodeMessage item = Read((global::Belsavel.DecorationNodes.UserDefinedNodeMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.DecorationNodes.UserDefinedNodeMessage[] values = new global::Belsavel.DecorationNodes.UserDefinedNodeMessage[list.Count];
							list.CopyTo(values, 0);
							// values holds the nodes in stream order.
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
				message = new global::Belsavel.DecorationNodes.UserDefinedNodesMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// Field 1 holds the elements of DecorationNodeListMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.DecorationNodes.DecorationNodeListMessage message, ProtoWriter writer)
		{
			// The list checks its type before writing any element.
			if (message.GetType() != typeof(global::Belsavel.DecorationNodes.DecorationNodeListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DecorationNodes.DecorationNodeListMessage), message.GetType());

			// The node array is the list's only field.
			global::Belsavel.DecorationNodes.DecorationNodeMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.DecorationNodes.DecorationNodeMessage item in valuesValue)
				{
					if (item != null)
					{
						// Each node element opens with 0x0A and, since the node overload writes
						// nothing, has length 0.
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads field-1 nodes into a new array.
		/// </summary>
		private static global::Belsavel.DecorationNodes.DecorationNodeListMessage Read(global::Belsavel.DecorationNodes.DecorationNodeListMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DecorationNodes.DecorationNodeListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// A new list per run, so values holds only this run's nodes.
							System.Collections.Generic.List<global::Belsavel.DecorationNodes.DecorationNodeMessage> list = new System.Collections.Generic.List<global::Belsavel.DecorationNodes.DecorationNodeMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each node is read within its own sub-item bounds.
								global::Belsavel.DecorationNodes.DecorationNodeMessage item = Read((global::Belsavel.DecorationNodes.DecorationNodeMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.DecorationNodes.DecorationNodeMessage[] values = new global::Belsavel.DecorationNodes.DecorationNodeMessage[list.Count];
							list.CopyTo(values, 0);
							// The array size equals the number of node elements read.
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
				message = new global::Belsavel.DecorationNodes.DecorationNodeListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the elements of DecorationNodeTypeListMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage message, ProtoWriter writer)
		{
			// Only exactly DecorationNodeTypeListMessage is written.
			if (message.GetType() != typeof(global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage), message.GetType());

			// A null values array leaves the list body empty.
			global::Belsavel.DecorationNodes.DecorationNodeTypeMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.DecorationNodes.DecorationNodeTypeMessage item in valuesValue)
				{
					if (item != null)
					{
						// Each type element is 0A 00 because the type overload writes no fields.
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads field-1 node types into a new array.
		/// </summary>
		private static global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage Read(global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// The list starts empty for each run.
							System.Collections.Generic.List<global::Belsavel.DecorationNodes.DecorationNodeTypeMessage> list = new System.Collections.Generic.List<global::Belsavel.DecorationNodes.DecorationNodeTypeMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each type is read from a null seed.
								global::Belsavel.DecorationNodes.DecorationNodeTypeMessage item = Read((global::Belsavel.DecorationNodes.DecorationNodeTypeMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.DecorationNodes.DecorationNodeTypeMessage[] values = new global::Belsavel.DecorationNodes.DecorationNodeTypeMessage[list.Count];
							list.CopyTo(values, 0);
							// values is replaced by the types read.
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
				message = new global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// DecorationNodeMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.DecorationNodes.DecorationNodeMessage message, ProtoWriter writer)
		{
			// The check is the whole node write.
			if (message.GetType() != typeof(global::Belsavel.DecorationNodes.DecorationNodeMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DecorationNodes.DecorationNodeMessage), message.GetType());
		}

		/// <summary>
		/// Consumes the node's bounds and returns an instance.
		/// </summary>
		private static global::Belsavel.DecorationNodes.DecorationNodeMessage Read(global::Belsavel.DecorationNodes.DecorationNodeMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DecorationNodes.DecorationNodeMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every node field is skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.DecorationNodes.DecorationNodeMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// DecorationNodeTypeEntryMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage message, ProtoWriter writer)
		{
			// An entry writes nothing after the check.
			if (message.GetType() != typeof(global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage), message.GetType());
		}

		/// <summary>
		/// Returns the entry after skipping its content.
		/// </summary>
		private static global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage Read(global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// No entry field is stored.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// DecorationNodeTypeMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.DecorationNodes.DecorationNodeTypeMessage message, ProtoWriter writer)
		{
			// The type message writes no fields.
			if (message.GetType() != typeof(global::Belsavel.DecorationNodes.DecorationNodeTypeMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DecorationNodes.DecorationNodeTypeMessage), message.GetType());
		}

		/// <summary>
		/// Consumes the type's bounds and returns an instance.
		/// </summary>
		private static global::Belsavel.DecorationNodes.DecorationNodeTypeMessage Read(global::Belsavel.DecorationNodes.DecorationNodeTypeMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DecorationNodes.DecorationNodeTypeMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// All fields are skipped by wire type.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.DecorationNodes.DecorationNodeTypeMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// UserDefinedNodeMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.DecorationNodes.UserDefinedNodeMessage message, ProtoWriter writer)
		{
			// Only the subtype check runs.
			if (message.GetType() != typeof(global::Belsavel.DecorationNodes.UserDefinedNodeMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DecorationNodes.UserDefinedNodeMessage), message.GetType());
		}

		/// <summary>
		/// Returns the node after advancing past its bounds.
		/// </summary>
		private static global::Belsavel.DecorationNodes.UserDefinedNodeMessage Read(global::Belsavel.DecorationNodes.UserDefinedNodeMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.DecorationNodes.UserDefinedNodeMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every field falls to default.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.DecorationNodes.UserDefinedNodeMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of SharedUserStatDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.UserStat.SharedUserStatDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The outer hook runs here first; each inner subkey dictionary runs its own hook
			// later, inside its nested Write.
			if (message.GetType() != typeof(global::Belsavel.UserStat.SharedUserStatDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.UserStat.SharedUserStatDictionaryMessage), message.GetType());

			// Stat keys go out one per 08 header.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// The values are themselves keyed dictionaries, so this message nests two levels of
			// key and value runs.
			global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage item in valuesValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// The nested Write calls the inner BeforeProtbufSerialize before writing
						// that dictionary's keys and longs.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads stat keys and nested subkey dictionaries, then rebuilds the outer dictionary.
		/// </summary>
		private static global::Belsavel.UserStat.SharedUserStatDictionaryMessage Read(global::Belsavel.UserStat.SharedUserStatDictionaryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.UserStat.SharedUserStatDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Stat keys are accepted packed or unpacked.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// The unpacked key run is chained with TryReadFieldHeader(1).
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// keys is replaced by this run.
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage> list = new System.Collections.Generic.List<global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each inner dictionary's Read calls its own
								// AfterProtobufDeserialize before returning, so inner dictionaries
								// are rebuilt before the outer hook runs.
								global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage item = Read((global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage[] values = new global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage[list.Count];
							list.CopyTo(values, 0);
							// values holds the rebuilt inner dictionaries in wire order.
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
				message = new global::Belsavel.UserStat.SharedUserStatDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of UserStatSubkeyDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The inner dictionary's hook has filled its arrays before this test.
			if (message.GetType() != typeof(global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage), message.GetType());

			// Subkeys go out as int32 varints under header 08.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// The values are long, not message, so they are written inline as varints.
			long[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (long item in valuesValue)
				{
					// Each value gets header 0x10 and an int64 varint, so 300 becomes 10 AC 02.
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt64(item, writer);
				}
			}
		}

		/// <summary>
		/// Reads int subkeys and long values, both in either packed or unpacked form, then
		/// rebuilds.
		/// </summary>
		private static global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage Read(global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Packed subkeys arrive under 0x0A.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// Unpacked subkeys continue while field 1 repeats.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// keys is replaced by this run.
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<long> list = new System.Collections.Generic.List<long>();
							// Packed longs arrive under header 0x12, so 12 02 05 06 gives {5, 6}.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// HasSubValue with Variant makes each packed long a varint read by
								// ReadInt64.
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt64());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								int fieldNumber = reader.FieldNumber;
								do
								{
									// Unpacked longs follow their own 0x10 headers, the form Write
									// produces.
									list.Add(reader.ReadInt64());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							long[] values = new long[list.Count];
							list.CopyTo(values, 0);
							// values is replaced by an exact-size long array.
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
				message = new global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of LevelsLeaderboardFriendMapMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Levels.LevelsLeaderboardFriendMapMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The hook has run before a subclass is rejected here.
			if (message.GetType() != typeof(global::Belsavel.Levels.LevelsLeaderboardFriendMapMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Levels.LevelsLeaderboardFriendMapMessage), message.GetType());

			// Friend map keys are written under header 08.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Each friend value is an element whose overload writes no fields.
			global::Belsavel.Levels.LevelsLeaderboardFriendMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Levels.LevelsLeaderboardFriendMessage item in valuesValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// So each friend element is 12 00.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads the friend map's keys and values, then rebuilds it.
		/// </summary>
		private static global::Belsavel.Levels.LevelsLeaderboardFriendMapMessage Read(global::Belsavel.Levels.LevelsLeaderboardFriendMapMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Levels.LevelsLeaderboardFriendMapMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Keys in packed or unpacked form are both read.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// The unpacked run ends at the first different header.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// keys is replaced.
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.Levels.LevelsLeaderboardFriendMessage> list = new System.Collections.Generic.List<global::Belsavel.Levels.LevelsLeaderboardFriendMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each friend is built from a null seed.
								global::Belsavel.Levels.LevelsLeaderboardFriendMessage item = Read((global::Belsavel.Levels.LevelsLeaderboardFriendMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Levels.LevelsLeaderboardFriendMessage[] values = new global::Belsavel.Levels.LevelsLeaderboardFriendMessage[list.Count];
							list.CopyTo(values, 0);
							// values holds the friends in wire order.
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
				message = new global::Belsavel.Levels.LevelsLeaderboardFriendMapMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of LevelsLeaderboardLevelMapMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Levels.LevelsLeaderboardLevelMapMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The check follows the hook.
			if (message.GetType() != typeof(global::Belsavel.Levels.LevelsLeaderboardLevelMapMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Levels.LevelsLeaderboardLevelMapMessage), message.GetType());

			// Level map keys are written one per 08 header.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Each level value is an empty element.
			global::Belsavel.Levels.LevelsLeaderboardLevelMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Levels.LevelsLeaderboardLevelMessage item in valuesValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// So each level element is 12 00.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads the level map's keys and values, then rebuilds it.
		/// </summary>
		private static global::Belsavel.Levels.LevelsLeaderboardLevelMapMessage Read(global::Belsavel.Levels.LevelsLeaderboardLevelMapMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Levels.LevelsLeaderboardLevelMapMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Keys are read packed or unpacked.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// Unpacked keys chain while field 1 repeats.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// keys takes this run's array.
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.Levels.LevelsLeaderboardLevelMessage> list = new System.Collections.Generic.List<global::Belsavel.Levels.LevelsLeaderboardLevelMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each level is created fresh.
								global::Belsavel.Levels.LevelsLeaderboardLevelMessage item = Read((global::Belsavel.Levels.LevelsLeaderboardLevelMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Levels.LevelsLeaderboardLevelMessage[] values = new global::Belsavel.Levels.LevelsLeaderboardLevelMessage[list.Count];
							list.CopyTo(values, 0);
							// values is set in wire order.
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
				message = new global::Belsavel.Levels.LevelsLeaderboardLevelMapMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of LevelDataDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Levels.LevelDataDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The hook has already filled keys and values when this test runs.
			if (message.GetType() != typeof(global::Belsavel.Levels.LevelDataDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Levels.LevelDataDictionaryMessage), message.GetType());

			// Level data keys go out under header 08.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Each LevelDataMessage value writes no fields.
			global::Belsavel.Levels.LevelDataMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Levels.LevelDataMessage item in valuesValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// So each element is 12 00.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads level data keys and values, then rebuilds the dictionary.
		/// </summary>
		private static global::Belsavel.Levels.LevelDataDictionaryMessage Read(global::Belsavel.Levels.LevelDataDictionaryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Levels.LevelDataDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Keys are accepted in both encodings.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// The unpacked run stops at the first other header.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// keys is replaced wholesale.
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.Levels.LevelDataMessage> list = new System.Collections.Generic.List<global::Belsavel.Levels.LevelDataMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each level data element is read from a null seed.
								global::Belsavel.Levels.LevelDataMessage item = Read((global::Belsavel.Levels.LevelDataMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Levels.LevelDataMessage[] values = new global::Belsavel.Levels.LevelDataMessage[list.Count];
							list.CopyTo(values, 0);
							// values holds one entry per field-2 element.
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
				message = new global::Belsavel.Levels.LevelDataDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// Field 1 holds the keys, field 2 the values of LevelProgressDictionaryMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Levels.LevelProgressDictionaryMessage message, ProtoWriter writer)
		{
			// Fills keys and values from data before they are written.
			message.BeforeProtbufSerialize();

			// The hook runs before the subtype check.
			if (message.GetType() != typeof(global::Belsavel.Levels.LevelProgressDictionaryMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Levels.LevelProgressDictionaryMessage), message.GetType());

			// Progress keys are written one per 08 header.
			int[] keysValue = message.keys;
			if (keysValue != null)
			{
				foreach (int item in keysValue)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// Each progress value is an empty element.
			global::Belsavel.Levels.LevelProgressMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Levels.LevelProgressMessage item in valuesValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						// So each progress element is 12 00.
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads progress keys and values, then rebuilds the dictionary.
		/// </summary>
		private static global::Belsavel.Levels.LevelProgressDictionaryMessage Read(global::Belsavel.Levels.LevelProgressDictionaryMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Levels.LevelProgressDictionaryMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// Keys are read packed or unpacked.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// Unpacked keys continue while the header is field 1.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							// keys is replaced by this run.
							message.keys = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.Levels.LevelProgressMessage> list = new System.Collections.Generic.List<global::Belsavel.Levels.LevelProgressMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each progress element is created fresh.
								global::Belsavel.Levels.LevelProgressMessage item = Read((global::Belsavel.Levels.LevelProgressMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Levels.LevelProgressMessage[] values = new global::Belsavel.Levels.LevelProgressMessage[list.Count];
							list.CopyTo(values, 0);
							// values keeps the elements in wire order.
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
				message = new global::Belsavel.Levels.LevelProgressDictionaryMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Rebuilds data once every field has been read.
			message.AfterProtobufDeserialize();
			return message;
		}

		/// <summary>
		/// LevelDataMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Levels.LevelDataMessage message, ProtoWriter writer)
		{
			// Level data writes nothing after the check.
			if (message.GetType() != typeof(global::Belsavel.Levels.LevelDataMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Levels.LevelDataMessage), message.GetType());
		}

		/// <summary>
		/// Consumes the element's bounds and returns an instance.
		/// </summary>
		private static global::Belsavel.Levels.LevelDataMessage Read(global::Belsavel.Levels.LevelDataMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Levels.LevelDataMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// All fields are skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Levels.LevelDataMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// LevelProgressMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Levels.LevelProgressMessage message, ProtoWriter writer)
		{
			// The check is the whole progress write.
			if (message.GetType() != typeof(global::Belsavel.Levels.LevelProgressMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Levels.LevelProgressMessage), message.GetType());
		}

		/// <summary>
		/// Returns the progress after skipping its content.
		/// </summary>
		private static global::Belsavel.Levels.LevelProgressMessage Read(global::Belsavel.Levels.LevelProgressMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Levels.LevelProgressMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// No progress field is stored.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Levels.LevelProgressMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// LevelsLeaderboardFriendMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Levels.LevelsLeaderboardFriendMessage message, ProtoWriter writer)
		{
			// Only the subtype test runs for a friend entry.
			if (message.GetType() != typeof(global::Belsavel.Levels.LevelsLeaderboardFriendMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Levels.LevelsLeaderboardFriendMessage), message.GetType());
		}

		/// <summary>
		/// Consumes the friend's bounds and returns an instance.
		/// </summary>
		private static global::Belsavel.Levels.LevelsLeaderboardFriendMessage Read(global::Belsavel.Levels.LevelsLeaderboardFriendMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Levels.LevelsLeaderboardFriendMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every field is skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Levels.LevelsLeaderboardFriendMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// LevelsLeaderboardLevelMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Levels.LevelsLeaderboardLevelMessage message, ProtoWriter writer)
		{
			// A level entry writes no fields.
			if (message.GetType() != typeof(global::Belsavel.Levels.LevelsLeaderboardLevelMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Levels.LevelsLeaderboardLevelMessage), message.GetType());
		}

		/// <summary>
		/// Returns the entry after skipping through its bounds.
		/// </summary>
		private static global::Belsavel.Levels.LevelsLeaderboardLevelMessage Read(global::Belsavel.Levels.LevelsLeaderboardLevelMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Levels.LevelsLeaderboardLevelMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// All numbers fall to default.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Levels.LevelsLeaderboardLevelMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// LevelsLeaderboardMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Levels.LevelsLeaderboardMessage message, ProtoWriter writer)
		{
			// The leaderboard writes nothing after the check.
			if (message.GetType() != typeof(global::Belsavel.Levels.LevelsLeaderboardMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Levels.LevelsLeaderboardMessage), message.GetType());
		}

		/// <summary>
		/// Consumes the leaderboard's bounds and returns an instance.
		/// </summary>
		private static global::Belsavel.Levels.LevelsLeaderboardMessage Read(global::Belsavel.Levels.LevelsLeaderboardMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Levels.LevelsLeaderboardMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every leaderboard field is skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Levels.LevelsLeaderboardMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// UnlockAllLevelsMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Levels.UnlockAllLevelsMessage message, ProtoWriter writer)
		{
			// This message writes no fields.
			if (message.GetType() != typeof(global::Belsavel.Levels.UnlockAllLevelsMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Levels.UnlockAllLevelsMessage), message.GetType());
		}

		/// <summary>
		/// Returns the message after skipping its bounds.
		/// </summary>
		private static global::Belsavel.Levels.UnlockAllLevelsMessage Read(global::Belsavel.Levels.UnlockAllLevelsMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Levels.UnlockAllLevelsMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// No field is kept.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Levels.UnlockAllLevelsMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the elements of GateListMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Gate.GateListMessage message, ProtoWriter writer)
		{
			// The list writes elements only for exactly GateListMessage.
			if (message.GetType() != typeof(global::Belsavel.Gate.GateListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Gate.GateListMessage), message.GetType());

			// The gate array is the only field; a null array writes nothing.
			global::Belsavel.Gate.GateMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Gate.GateMessage item in valuesValue)
				{
					if (item != null)
					{
						// Each gate is 0A 00 because the gate overload writes no fields.
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads field-1 gates into a new array.
		/// </summary>
		private static global::Belsavel.Gate.GateListMessage Read(global::Belsavel.Gate.GateListMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Gate.GateListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// The list is new for each run.
							System.Collections.Generic.List<global::Belsavel.Gate.GateMessage> list = new System.Collections.Generic.List<global::Belsavel.Gate.GateMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each gate is read from a null seed.
								global::Belsavel.Gate.GateMessage item = Read((global::Belsavel.Gate.GateMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Gate.GateMessage[] values = new global::Belsavel.Gate.GateMessage[list.Count];
							list.CopyTo(values, 0);
							// values is replaced by the gates read.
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
				message = new global::Belsavel.Gate.GateListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the elements of GateProgressListMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.Gate.GateProgressListMessage message, ProtoWriter writer)
		{
			// Only exactly GateProgressListMessage is written.
			if (message.GetType() != typeof(global::Belsavel.Gate.GateProgressListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Gate.GateProgressListMessage), message.GetType());

			// A null progress array leaves the list body empty.
			global::Belsavel.Gate.GateProgressMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Gate.GateProgressMessage item in valuesValue)
				{
					if (item != null)
					{
						// Each progress element is 0A 00.
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads field-1 progress elements into a new array.
		/// </summary>
		private static global::Belsavel.Gate.GateProgressListMessage Read(global::Belsavel.Gate.GateProgressListMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Gate.GateProgressListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// A new list per run.
							System.Collections.Generic.List<global::Belsavel.Gate.GateProgressMessage> list = new System.Collections.Generic.List<global::Belsavel.Gate.GateProgressMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each progress is read within its own bounds.
								global::Belsavel.Gate.GateProgressMessage item = Read((global::Belsavel.Gate.GateProgressMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Gate.GateProgressMessage[] values = new global::Belsavel.Gate.GateProgressMessage[list.Count];
							list.CopyTo(values, 0);
							// values is replaced in wire order.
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
				message = new global::Belsavel.Gate.GateProgressListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// GateMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Gate.GateMessage message, ProtoWriter writer)
		{
			// A gate writes nothing after the check.
			if (message.GetType() != typeof(global::Belsavel.Gate.GateMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Gate.GateMessage), message.GetType());
		}

		/// <summary>
		/// Consumes the gate's bounds and returns an instance.
		/// </summary>
		private static global::Belsavel.Gate.GateMessage Read(global::Belsavel.Gate.GateMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Gate.GateMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// All gate fields are skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Gate.GateMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// GatePassOptionsMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Gate.GatePassOptionsMessage message, ProtoWriter writer)
		{
			// Pass options write no fields.
			if (message.GetType() != typeof(global::Belsavel.Gate.GatePassOptionsMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Gate.GatePassOptionsMessage), message.GetType());
		}

		/// <summary>
		/// Returns the options after skipping their bounds.
		/// </summary>
		private static global::Belsavel.Gate.GatePassOptionsMessage Read(global::Belsavel.Gate.GatePassOptionsMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Gate.GatePassOptionsMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// No option field is stored.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Gate.GatePassOptionsMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// GateProgressMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.Gate.GateProgressMessage message, ProtoWriter writer)
		{
			// Gate progress writes only the check.
			if (message.GetType() != typeof(global::Belsavel.Gate.GateProgressMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Gate.GateProgressMessage), message.GetType());
		}

		/// <summary>
		/// Consumes the progress bounds and returns an instance.
		/// </summary>
		private static global::Belsavel.Gate.GateProgressMessage Read(global::Belsavel.Gate.GateProgressMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Gate.GateProgressMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every field is skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Gate.GateProgressMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the elements of LimitedTimeSpaceListMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage message, ProtoWriter writer)
		{
			// The list checks its type before writing.
			if (message.GetType() != typeof(global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage), message.GetType());

			// The space array is the only field.
			global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage item in valuesValue)
				{
					if (item != null)
					{
						// Each space element is 0A 00 because the space overload writes no fields.
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads field-1 spaces into a new array.
		/// </summary>
		private static global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage Read(global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// The list is rebuilt for each run.
							System.Collections.Generic.List<global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage> list = new System.Collections.Generic.List<global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each space is created from a null seed.
								global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage item = Read((global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage[] values = new global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage[list.Count];
							list.CopyTo(values, 0);
							// values holds the spaces in wire order.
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
				message = new global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// LimitedTimeSpaceMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage message, ProtoWriter writer)
		{
			// A space writes nothing after the check.
			if (message.GetType() != typeof(global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage), message.GetType());
		}

		/// <summary>
		/// Consumes the space's bounds and returns an instance.
		/// </summary>
		private static global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage Read(global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// All space fields are skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// ItemRequirementComponentMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.EntityComponentSystem.ItemRequirementComponentMessage message, ProtoWriter writer)
		{
			// The component writes no fields.
			if (message.GetType() != typeof(global::Belsavel.EntityComponentSystem.ItemRequirementComponentMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.EntityComponentSystem.ItemRequirementComponentMessage), message.GetType());
		}

		/// <summary>
		/// Returns the component after skipping its content.
		/// </summary>
		private static global::Belsavel.EntityComponentSystem.ItemRequirementComponentMessage Read(global::Belsavel.EntityComponentSystem.ItemRequirementComponentMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.EntityComponentSystem.ItemRequirementComponentMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// Every field is skipped.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.EntityComponentSystem.ItemRequirementComponentMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// RewardComponentMessage carries no field the client uses; every field read is skipped.
		/// </summary>
		private static void Write(global::Belsavel.EntityComponentSystem.RewardComponentMessage message, ProtoWriter writer)
		{
			// Only the subtype test runs.
			if (message.GetType() != typeof(global::Belsavel.EntityComponentSystem.RewardComponentMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.EntityComponentSystem.RewardComponentMessage), message.GetType());
		}

		/// <summary>
		/// Consumes the component's bounds and returns an instance.
		/// </summary>
		private static global::Belsavel.EntityComponentSystem.RewardComponentMessage Read(global::Belsavel.EntityComponentSystem.RewardComponentMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.EntityComponentSystem.RewardComponentMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// No reward field is stored.
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.EntityComponentSystem.RewardComponentMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 holds the elements of DisplayInfoHelpListMessage, one header per element.
		/// </summary>
		private static void Write(global::Belsavel.UI.DisplayInfoHelpListMessage message, ProtoWriter writer)
		{
			// The help list checks its type before writing strings.
			if (message.GetType() != typeof(global::Belsavel.UI.DisplayInfoHelpListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.UI.DisplayInfoHelpListMessage), message.GetType());

			// The help texts are plain strings rather than messages.
			string[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (string item in valuesValue)
				{
					// Null strings are dropped; each other text is written as 0A, its byte length,
					// then its UTF-8 bytes, so an empty text is 0A 00.
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						ProtoWriter.WriteString(item, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads field-1 strings into a new array and skips every other field.
		/// </summary>
		private static global::Belsavel.UI.DisplayInfoHelpListMessage Read(global::Belsavel.UI.DisplayInfoHelpListMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.UI.DisplayInfoHelpListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// Strings have no packed form, so only the one-header-per-string run
							// is read.
							System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								// Each ReadString consumes one length-prefixed text.
								list.Add(reader.ReadString());
							} while (reader.TryReadFieldHeader(fieldNumber));
							string[] values = new string[list.Count];
							list.CopyTo(values, 0);
							// values is replaced by this run's texts.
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
				message = new global::Belsavel.UI.DisplayInfoHelpListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// The list is non-null even for an empty body.
			return message;
		}
	}
}
