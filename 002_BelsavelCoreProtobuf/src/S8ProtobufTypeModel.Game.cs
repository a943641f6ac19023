/*
 * Serializes and deserializes game, power-up, room, tournament, slots and currency messages in the
 * protobuf wire format, using protobuf-net's ProtoWriter and ProtoReader. Each type has a Write
 * that first rejects any runtime subtype and then emits field headers in ascending field order.
 * Its matching Read loops over field headers until the reader reports zero, dispatches on the
 * field number and skips numbers it does not know. Nested messages are framed with
 * StartSubItem/EndSubItem around a call to the overload for their type, so both directions recurse
 * through the message tree. Repeated fields are written as one header per non-null element and
 * read back by collecting consecutive entries with TryReadFieldHeader. Every Read returns a
 * non-null instance, created and noted with the reader either on the first field or after an empty
 * payload.
 */
namespace Belsavel.Core.Protobuf
{
	using ProtoBuf;
	using ProtoBuf.Meta;

	/// <summary>
	/// Read and Write for the Belsavel.Game messages the model calls but had no bodies for, and the
	/// missing halves of PathfindingRoomNoticeMessage, WaitingTipMessage and UserGameCurrencyListMessage.
	/// </summary>
	public sealed partial class S8ProtobufTypeModel : TypeModel
	{
		/// <summary>
		/// PlaceWallTileChangeEventMessage: Fields 1 ChangeEventMessage. Scalars are always written; null
		/// references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage message, ProtoWriter writer)
		{
			// Exact-type check: an instance of any class derived from
			// PlaceWallTileChangeEventMessage makes ThrowUnexpectedSubtype throw, because this
			// overload writes only the declared class's fields. A null message already fails at
			// GetType with a NullReferenceException, so callers must pass an instance.
			if (message.GetType() != typeof(global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage), message.GetType());

			// The reference is read once into a local, so the null check and the write see the
			// same object. When it is null, field 1 is absent from the output and a reader leaves
			// its own ChangeEventMessage untouched.
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage ChangeEventMessageValue = message.ChangeEventMessage;
			if (ChangeEventMessageValue != null)
			{
				// Field 1 with wire type String gives the tag byte (1 << 3) | 2 = 10 (0x0A),
				// followed by the length of the nested message and then its bytes.
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// StartSubItem opens a length-delimited frame whose length is only known and
				// filled in at EndSubItem. The three calls must stay paired and in this order,
				// with nothing but the nested message written between them.
				SubItemToken token = ProtoWriter.StartSubItem(ChangeEventMessageValue, writer);
				// Overload resolution on the static type picks the ChangeEventMessage Write, which
				// emits the base event fields inside the frame.
				Write(ChangeEventMessageValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		/// <summary>
		/// Merges into message when one is passed, and only fields present in the payload overwrite
		/// it. When message is null, a new instance is built.
		/// </summary>
		private static global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage message, ProtoReader reader)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends
			// the loop. Any positive value is the field number of the entry that follows.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				// The instance is created on the first field, so a message supplied by the caller
				// is kept and merged into rather than replaced.
				if (message == null)
				{
					message = new global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage();
					// NoteObject registers the new instance with the reader as soon as it exists,
					// before any nested field is read.
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// StartSubItem reads the length prefix and limits the reader to it.
							// The nested Read therefore sees ReadFieldHeader return 0 at the end
							// of this sub-message instead of running on into the outer fields.
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// Passing the current value means a second field 1 merges into the
							// ChangeEventMessage already read rather than discarding it.
							global::Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(message.ChangeEventMessage, reader);
							// EndSubItem restores the outer limit. It must follow the nested Read
							// so that the loop continues at the first byte after the sub-message.
							ProtoReader.EndSubItem(token, reader);
							// Only a non-null result is assigned, so otherwise the existing
							// reference stays in place.
							if (value != null)
								message.ChangeEventMessage = value;
						}
						break;
					default:
						// Unknown field numbers are skipped according to their wire type, which
						// keeps the reader aligned when a payload carries fields this overload
						// does not handle.
						reader.SkipField();
						break;
				}
			}
			// An empty payload never enters the loop, so the instance is created here and the
			// method never returns null. For example, a zero-length sub-message reads back as a
			// new object with every field at its default.
			if (message == null)
			{
				message = new global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Returns the passed instance, the one created on the first field, or the default one
			// built above.
			return message;
		}

		/// <summary>
		/// AppCollectGiftChangeEventMessage: Fields 1 ChangeEventMessage, 2 giftCollections. Scalars are
		/// always written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.Social.ChangeEvent.AppCollectGiftChangeEventMessage message, ProtoWriter writer)
		{
			// The exact-type rule is the same as in every Write overload here: a subclass instance
			// throws before any byte is written.
			if (message.GetType() != typeof(global::Belsavel.Game.Social.ChangeEvent.AppCollectGiftChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Social.ChangeEvent.AppCollectGiftChangeEventMessage), message.GetType());

			// Field 1 carries the base change-event data and is omitted when null, exactly as in
			// the wall-tile event.
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage ChangeEventMessageValue = message.ChangeEventMessage;
			if (ChangeEventMessageValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(ChangeEventMessageValue, writer);
				Write(ChangeEventMessageValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			// Repeated field 2 is written unpacked: one tag and one length-delimited frame per
			// element, in array order. A null array writes nothing, and so does an empty one.
			global::Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage[] giftCollectionsValue = message.giftCollections;
			if (giftCollectionsValue != null)
			{
				foreach (global::Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage item in giftCollectionsValue)
				{
					// Null elements are dropped. An array [a, null, b] therefore reads back as two
					// entries [a, b], and the indices after the null shift down by one.
					if (item != null)
					{
						// The tag for field 2 with wire type String is (2 << 3) | 2 = 18 (0x12).
						// It is written again before every element.
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// The same lazy-create and merge scheme as the other Read overloads. Field 2 is rebuilt
		/// from the wire on each run rather than merged element by element.
		/// </summary>
		private static global::Belsavel.Game.Social.ChangeEvent.AppCollectGiftChangeEventMessage Read(global::Belsavel.Game.Social.ChangeEvent.AppCollectGiftChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.Social.ChangeEvent.AppCollectGiftChangeEventMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// The nested ChangeEventMessage is framed and merged exactly as in
							// PlaceWallTileChangeEventMessage.
							SubItemToken token = ProtoReader.StartSubItem(reader);
							global::Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(message.ChangeEventMessage, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.ChangeEventMessage = value;
						}
						break;
					case 2:
						{
							// Each run of consecutive field-2 entries is collected into a fresh
							// list.
							System.Collections.Generic.List<global::Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage> list = new System.Collections.Generic.List<global::Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage>();
							// The number of the header just read is kept so that
							// TryReadFieldHeader can test whether the next header continues the
							// same run.
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Elements are always read into a new instance (null is passed),
								// never merged into an existing array entry.
								global::Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage item = Read((global::Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							// The array replaces whatever giftCollections held. If field 2 appears
							// in two runs split by a field 1, only the second run survives: the
							// sequence 2, 2, 1, 2 leaves one element.
							global::Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage[] values = new global::Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage[list.Count];
							list.CopyTo(values, 0);
							message.giftCollections = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			// No field read: a new default instance, so callers never see null.
			if (message == null)
			{
				message = new global::Belsavel.Game.Social.ChangeEvent.AppCollectGiftChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// PlayMysteryBoxChangeEventMessage: Fields 1 ChangeEventMessage, 2 mysteryBoxType, 3 payoutId, 4
		/// isFreePlay, 5 mysteryBoxId, 6 currencyCostGroupMessage, 7 currencyRewardGroupMessage, 8
		/// rewardedPowerUps. Scalars are always written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage message, ProtoWriter writer)
		{
			// Subtypes are rejected before any of the eight fields are written.
			if (message.GetType() != typeof(global::Belsavel.Game.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage), message.GetType());

			// Field 1 is the optional base event frame. The scalars that follow are written
			// whether or not it is present.
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage ChangeEventMessageValue = message.ChangeEventMessage;
			if (ChangeEventMessageValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(ChangeEventMessageValue, writer);
				Write(ChangeEventMessageValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			// Scalars are written unconditionally, so a zero still costs two bytes. For example,
			// mysteryBoxType 0 is the tag 0x10 followed by 0x00.
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			// WriteInt32 uses plain varint encoding: values 0 to 127 take one byte, while a
			// negative int is sign-extended and always takes ten bytes.
			ProtoWriter.WriteInt32(message.mysteryBoxType, writer);

			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.payoutId, writer);

			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			// The bool goes out as a varint 0 or 1 under field 4's tag, (4 << 3) | 0 = 32 (0x20).
			ProtoWriter.WriteBoolean(message.isFreePlay, writer);

			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			// mysteryBoxId is field 5 even though it is logically an identifier like payoutId.
			// Only the number fixes its place on the wire.
			ProtoWriter.WriteInt32(message.mysteryBoxId, writer);

			// Fields 6 and 7 share the GameCurrencyAmountGroupMessage type and overload. Only the
			// field number distinguishes cost from reward on the wire.
			global::Belsavel.Currency.GameCurrencyAmountGroupMessage currencyCostGroupMessageValue = message.currencyCostGroupMessage;
			if (currencyCostGroupMessageValue != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(currencyCostGroupMessageValue, writer);
				Write(currencyCostGroupMessageValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			// The reward group is optional just like the cost group, and a null one is left out
			// without affecting field 6.
			global::Belsavel.Currency.GameCurrencyAmountGroupMessage currencyRewardGroupMessageValue = message.currencyRewardGroupMessage;
			if (currencyRewardGroupMessageValue != null)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(currencyRewardGroupMessageValue, writer);
				Write(currencyRewardGroupMessageValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			// Field 8 is written as one frame per non-null PowerUpQuantityMessage, each with the
			// tag (8 << 3) | 2 = 66 (0x42).
			global::Belsavel.Game.PowerUps.PowerUpQuantityMessage[] rewardedPowerUpsValue = message.rewardedPowerUps;
			if (rewardedPowerUpsValue != null)
			{
				foreach (global::Belsavel.Game.PowerUps.PowerUpQuantityMessage item in rewardedPowerUpsValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Fields may arrive in any order. The switch assigns each by its number, and numbers
		/// outside 1 to 8 are skipped.
		/// </summary>
		private static global::Belsavel.Game.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage Read(global::Belsavel.Game.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage();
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
						// Scalar cases overwrite the field each time they appear, so when field 2
						// occurs twice the last value wins.
						message.mysteryBoxType = reader.ReadInt32();
						break;
					case 3:
						message.payoutId = reader.ReadInt32();
						break;
					case 4:
						// Reads back the 0/1 varint that Write emits for isFreePlay.
						message.isFreePlay = reader.ReadBoolean();
						break;
					case 5:
						message.mysteryBoxId = reader.ReadInt32();
						break;
					case 6:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// Merges into an existing cost group when the target message was
							// passed in already populated, rather than building a fresh one.
							global::Belsavel.Currency.GameCurrencyAmountGroupMessage value = Read(message.currencyCostGroupMessage, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.currencyCostGroupMessage = value;
						}
						break;
					case 7:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The reward group is merged independently of the cost group, even
							// though both share one reader overload.
							global::Belsavel.Currency.GameCurrencyAmountGroupMessage value = Read(message.currencyRewardGroupMessage, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.currencyRewardGroupMessage = value;
						}
						break;
					case 8:
						{
							// As with the other array fields, each run of field 8 builds a new
							// array that replaces rewardedPowerUps.
							System.Collections.Generic.List<global::Belsavel.Game.PowerUps.PowerUpQuantityMessage> list = new System.Collections.Generic.List<global::Belsavel.Game.PowerUps.PowerUpQuantityMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each PowerUpQuantityMessage is read inside its own frame, so its
								// ReadFieldHeader stops at the element boundary.
								global::Belsavel.Game.PowerUps.PowerUpQuantityMessage item = Read((global::Belsavel.Game.PowerUps.PowerUpQuantityMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Game.PowerUps.PowerUpQuantityMessage[] values = new global::Belsavel.Game.PowerUps.PowerUpQuantityMessage[list.Count];
							list.CopyTo(values, 0);
							message.rewardedPowerUps = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// PollingResponseMessage: no fields (the code reads none); writes nothing, and reading skips every field.
		/// </summary>
		private static void Write(global::Belsavel.Game.PollingResponseMessage message, ProtoWriter writer)
		{
			// After the type check nothing is written, so the serialized form is zero bytes long.
			if (message.GetType() != typeof(global::Belsavel.Game.PollingResponseMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.PollingResponseMessage), message.GetType());
		}

		/// <summary>
		/// Used both for the empty form Write produces and for any payload with fields. In the
		/// second case the data is consumed but not kept.
		/// </summary>
		private static global::Belsavel.Game.PollingResponseMessage Read(global::Belsavel.Game.PollingResponseMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.PollingResponseMessage();
					ProtoReader.NoteObject(message, reader);
				}
				// Every field is skipped rather than stored. The call still consumes it, so the
				// loop reaches the end of the payload instead of stalling on the same header.
				reader.SkipField();
			}
			// This is the usual path for the empty payload Write produces: no header is read, and
			// a new instance is created here.
			if (message == null)
			{
				message = new global::Belsavel.Game.PollingResponseMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// PowerUpBehaviourMessage: Fields 1 behaviour, 2 amount, 3 cardCount, 4 cardMultiplier, 5
		/// specialTileId. Scalars are always written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.PowerUps.PowerUpBehaviourMessage message, ProtoWriter writer)
		{
			// Subtypes are rejected here as well, before field 1.
			if (message.GetType() != typeof(global::Belsavel.Game.PowerUps.PowerUpBehaviourMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.PowerUps.PowerUpBehaviourMessage), message.GetType());

			// Strings are written only when non-null. A null behaviour leaves field 1 out, and a
			// reader keeps whatever its instance already holds.
			string behaviourValue = message.behaviour;
			if (behaviourValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// WriteString writes the UTF-8 byte count as a varint, followed by the bytes
				// themselves.
				ProtoWriter.WriteString(behaviourValue, writer);
			}

			// amount and cardCount are written even when zero, two bytes each for values below
			// 128.
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.amount, writer);

			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.cardCount, writer);

			// cardMultiplier goes out as Fixed32: the tag (4 << 3) | 5 = 37 (0x25), then four
			// little-endian IEEE 754 bytes whatever the value, so 0.0 costs five bytes.
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.cardMultiplier, writer);

			// specialTileId closes the message as a plain varint under tag 0x28.
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.specialTileId, writer);
		}

		private static global::Belsavel.Game.PowerUps.PowerUpBehaviourMessage Read(global::Belsavel.Game.PowerUps.PowerUpBehaviourMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.PowerUps.PowerUpBehaviourMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// ReadString returns the decoded UTF-8 text of the length-delimited field.
						message.behaviour = reader.ReadString();
						break;
					case 2:
						message.amount = reader.ReadInt32();
						break;
					case 3:
						message.cardCount = reader.ReadInt32();
						break;
					case 4:
						// ReadSingle pairs with the Fixed32 that Write emits for field 4.
						message.cardMultiplier = reader.ReadSingle();
						break;
					case 5:
						message.specialTileId = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.PowerUps.PowerUpBehaviourMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// PowerUpMessage: Fields 1 powerUpId, 2 itemId, 3 name, 4 descriptionKey, 5 thumbnail, 6
		/// storeThumbnail, 7 purchaseWeight, 8 powerUpBehavioursPerLevel. Scalars are always written; null
		/// references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.PowerUps.PowerUpMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.PowerUps.PowerUpMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.PowerUps.PowerUpMessage), message.GetType());

			// Fields 1, 2 and 7 are ints written even at zero. The four strings between them are
			// optional.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.powerUpId, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.itemId, writer);

			// name, descriptionKey, thumbnail and storeThumbnail each follow the same rule:
			// omitted when null, written as length plus UTF-8 bytes otherwise.
			string nameValue = message.name;
			if (nameValue != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(nameValue, writer);
			}

			string descriptionKeyValue = message.descriptionKey;
			if (descriptionKeyValue != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(descriptionKeyValue, writer);
			}

			string thumbnailValue = message.thumbnail;
			if (thumbnailValue != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(thumbnailValue, writer);
			}

			string storeThumbnailValue = message.storeThumbnail;
			if (storeThumbnailValue != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(storeThumbnailValue, writer);
			}

			// purchaseWeight is written after the strings because it is field 7. The order follows
			// field numbers, not member types.
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.purchaseWeight, writer);

			// Field 8 nests the per-level dictionary message, framed like any other sub-message
			// under the tag 0x42.
			global::Belsavel.Game.PowerUps.PowerUpBehaviourPerLevelDictionaryMessage powerUpBehavioursPerLevelValue = message.powerUpBehavioursPerLevel;
			if (powerUpBehavioursPerLevelValue != null)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(powerUpBehavioursPerLevelValue, writer);
				Write(powerUpBehavioursPerLevelValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static global::Belsavel.Game.PowerUps.PowerUpMessage Read(global::Belsavel.Game.PowerUps.PowerUpMessage message, ProtoReader reader)
		{
			int num;
			// The loop stops at the end of this PowerUpMessage's frame when it is read as a nested
			// item, or at the end of the stream at top level.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.PowerUps.PowerUpMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.powerUpId = reader.ReadInt32();
						break;
					case 2:
						message.itemId = reader.ReadInt32();
						break;
					case 3:
						// The string cases 3 to 6 each overwrite their member, so a repeated name
						// keeps the last value read.
						message.name = reader.ReadString();
						break;
					case 4:
						message.descriptionKey = reader.ReadString();
						break;
					case 5:
						message.thumbnail = reader.ReadString();
						break;
					case 6:
						message.storeThumbnail = reader.ReadString();
						break;
					case 7:
						message.purchaseWeight = reader.ReadInt32();
						break;
					case 8:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// Merges into an existing powerUpBehavioursPerLevel when the instance
							// already holds one.
							global::Belsavel.Game.PowerUps.PowerUpBehaviourPerLevelDictionaryMessage value = Read(message.powerUpBehavioursPerLevel, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.powerUpBehavioursPerLevel = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.PowerUps.PowerUpMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Never null, as in every Read overload here.
			return message;
		}

		/// <summary>
		/// PowerUpPackageListsMessage: Fields 1 storePowerUpPackages, 2 inGamePowerUpPackages, each a
		/// repeated PowerUpPackageMessage; null entries are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.PowerUps.PowerUpPackageListsMessage message, ProtoWriter writer)
		{
			// The exact-type check comes before either list is touched.
			if (message.GetType() != typeof(global::Belsavel.Game.PowerUps.PowerUpPackageListsMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.PowerUps.PowerUpPackageListsMessage), message.GetType());

			// Both lists share one helper. The field number passed in is all that separates store
			// packages from in-game packages on the wire.
			WritePowerUpPackages(1, message.storePowerUpPackages, writer);
			WritePowerUpPackages(2, message.inGamePowerUpPackages, writer);
		}

		/// <summary>
		/// Writes every non-null package as its own length-delimited entry under fieldNumber.
		/// </summary>
		private static void WritePowerUpPackages(int fieldNumber, global::Belsavel.Game.PowerUps.PowerUpPackageMessage[] packages, ProtoWriter writer)
		{
			// A null array and an empty array produce the same output, no entries, so a reader
			// cannot tell them apart and leaves the member untouched.
			if (packages == null)
				return;
			foreach (global::Belsavel.Game.PowerUps.PowerUpPackageMessage package in packages)
			{
				// Skipping null entries means the read-back array can be shorter than the written
				// one.
				if (package == null)
					continue;
				// The tag is (fieldNumber << 3) | 2, so 10 (0x0A) for store packages and 18 (0x12)
				// for in-game packages.
				ProtoWriter.WriteFieldHeader(fieldNumber, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(package, writer);
				// Resolves to the PowerUpPackageMessage overload below, which writes itemId, the
				// names and both cost groups inside the frame.
				Write(package, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		/// <summary>
		/// Field 1 and field 2 are read through ReadPowerUpPackages, which extends rather than
		/// replaces, unlike the other array fields in this class.
		/// </summary>
		private static global::Belsavel.Game.PowerUps.PowerUpPackageListsMessage Read(global::Belsavel.Game.PowerUps.PowerUpPackageListsMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.PowerUps.PowerUpPackageListsMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// The existing array is passed in and extended. Runs of field 1 separated
						// by field 2 therefore all end up in storePowerUpPackages, in wire order.
						message.storePowerUpPackages = ReadPowerUpPackages(message.storePowerUpPackages, reader);
						break;
					case 2:
						// In-game packages accumulate the same way under field 2.
						message.inGamePowerUpPackages = ReadPowerUpPackages(message.inGamePowerUpPackages, reader);
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.PowerUps.PowerUpPackageListsMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Reads the run of entries of the current field and appends them to what was read before.
		/// </summary>
		private static global::Belsavel.Game.PowerUps.PowerUpPackageMessage[] ReadPowerUpPackages(global::Belsavel.Game.PowerUps.PowerUpPackageMessage[] existing, ProtoReader reader)
		{
			// The result is built in a new list, so the caller's array is never modified in place.
			System.Collections.Generic.List<global::Belsavel.Game.PowerUps.PowerUpPackageMessage> list = new System.Collections.Generic.List<global::Belsavel.Game.PowerUps.PowerUpPackageMessage>();
			// Earlier entries are copied first so they keep their order ahead of the new run. For
			// example, an existing array of length 2 plus a run of 3 gives a new array of 5, with
			// the old two at indices 0 and 1.
			if (existing != null)
				list.AddRange(existing);
			// This is called right after the outer ReadFieldHeader, so FieldNumber is 1 or 2
			// depending on which case called it.
			int fieldNumber = reader.FieldNumber;
			do
			{
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// Each entry is read into a new PowerUpPackageMessage inside its own frame, and
				// the result is added as it is.
				list.Add(Read((global::Belsavel.Game.PowerUps.PowerUpPackageMessage)null, reader));
				ProtoReader.EndSubItem(token, reader);
			}
			while (reader.TryReadFieldHeader(fieldNumber));
			// ToArray always produces a new array of exactly list.Count elements.
			return list.ToArray();
		}

		/// <summary>
		/// PowerUpPackageMessage: Fields 1 itemId, 2 name, 3 imageName, 4 cost, 5 discountedCost. Scalars
		/// are always written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.PowerUps.PowerUpPackageMessage message, ProtoWriter writer)
		{
			// The package is written only for the exact declared type.
			if (message.GetType() != typeof(global::Belsavel.Game.PowerUps.PowerUpPackageMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.PowerUps.PowerUpPackageMessage), message.GetType());

			// itemId is always present, even at zero.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.itemId, writer);

			// name and imageName are optional strings under fields 2 and 3.
			string nameValue = message.name;
			if (nameValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(nameValue, writer);
			}

			string imageNameValue = message.imageName;
			if (imageNameValue != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(imageNameValue, writer);
			}

			// cost and discountedCost use the same group type under fields 4 and 5. Each is
			// optional independently of the other.
			global::Belsavel.Currency.GameCurrencyAmountGroupMessage costValue = message.cost;
			if (costValue != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(costValue, writer);
				Write(costValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			// A null discountedCost leaves field 5 out while cost may still be written.
			global::Belsavel.Currency.GameCurrencyAmountGroupMessage discountedCostValue = message.discountedCost;
			if (discountedCostValue != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(discountedCostValue, writer);
				Write(discountedCostValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static global::Belsavel.Game.PowerUps.PowerUpPackageMessage Read(global::Belsavel.Game.PowerUps.PowerUpPackageMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.PowerUps.PowerUpPackageMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.itemId = reader.ReadInt32();
						break;
					case 2:
						message.name = reader.ReadString();
						break;
					case 3:
						message.imageName = reader.ReadString();
						break;
					case 4:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// Merges into an existing cost group rather than replacing it when
							// field 4 repeats.
							global::Belsavel.Currency.GameCurrencyAmountGroupMessage value = Read(message.cost, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.cost = value;
						}
						break;
					case 5:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// discountedCost is merged the same way under field 5.
							global::Belsavel.Currency.GameCurrencyAmountGroupMessage value = Read(message.discountedCost, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.discountedCost = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.PowerUps.PowerUpPackageMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// PowerUpQuantityMessage: Fields 1 powerUpId, 2 quantity. Scalars are always written; null
		/// references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.PowerUps.PowerUpQuantityMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.PowerUps.PowerUpQuantityMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.PowerUps.PowerUpQuantityMessage), message.GetType());

			// Two plain varints. For example, powerUpId 3 and quantity 5 give the bytes 08 03 10
			// 05.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.powerUpId, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.quantity, writer);
		}

		private static global::Belsavel.Game.PowerUps.PowerUpQuantityMessage Read(global::Belsavel.Game.PowerUps.PowerUpQuantityMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.PowerUps.PowerUpQuantityMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// Both cases overwrite their member, so the last occurrence of a field
						// wins.
						message.powerUpId = reader.ReadInt32();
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
				message = new global::Belsavel.Game.PowerUps.PowerUpQuantityMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// PowerUpUseMessage: Fields 1 powerUpId, 2 level, 3 useCount. Scalars are always written; null
		/// references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.Bingo.PowerUpUseMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.Bingo.PowerUpUseMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Bingo.PowerUpUseMessage), message.GetType());

			// Each field is a tag plus a varint. powerUpId 2, level 1 and useCount 0 encode as 08
			// 02 10 01 18 00, six bytes with the zero included.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.powerUpId, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.level, writer);

			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.useCount, writer);
		}

		private static global::Belsavel.Game.Bingo.PowerUpUseMessage Read(global::Belsavel.Game.Bingo.PowerUpUseMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.Bingo.PowerUpUseMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// Field numbers 1 to 3 match the Write above. Anything else is skipped.
						message.powerUpId = reader.ReadInt32();
						break;
					case 2:
						message.level = reader.ReadInt32();
						break;
					case 3:
						message.useCount = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.Bingo.PowerUpUseMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// RoomMessage: Fields 1 roomId, 2 worldId, 3 minLevel, 4 gameTypeId, 5 displayName, 6
		/// displayOrder, 7 color, 8 boardTextureName, 9 backgroundImage, 10 backgroundMusic, 11
		/// voicePrefix, 12 characterImageName, 13 levelUpImage, 14 lobbyPrefabName, 15
		/// lobbyBackgroundType, 16 gamecardImage, 17 bingoButtonFrameImage, 18 collectionCardImage, 19
		/// packageName, 20 winPatternIds, 21 groupedWinPatterns, 22 cardCostMessages, 23 roomReward, 24
		/// autoDaubCardFavorCost, 25 buyMoreBallsCurrencyCostGroup, 26 buyMoreBallsFavorCostIncrement, 27
		/// instantBoostStartingCurrencyCostGroup, 28 instantBoostFavorCostIncrement, 29
		/// powerUpCooldownSchedule. Scalars are always written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.RoomMessage message, ProtoWriter writer)
		{
			// RoomMessage has 29 fields, and all of them are skipped if the runtime type is not
			// exactly RoomMessage, because the check throws first.
			if (message.GetType() != typeof(global::Belsavel.Game.RoomMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.RoomMessage), message.GetType());

			// Fields are written in ascending order from 1 to 29, interleaving ints and strings by
			// number rather than grouping them by type.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.roomId, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.worldId, writer);

			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.minLevel, writer);

			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.gameTypeId, writer);

			// displayName is the first optional string. Like the other strings in this message it
			// is omitted when null.
			string displayNameValue = message.displayName;
			if (displayNameValue != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(displayNameValue, writer);
			}

			// displayOrder and color are written even when zero.
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.displayOrder, writer);

			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.color, writer);

			string boardTextureNameValue = message.boardTextureName;
			if (boardTextureNameValue != null)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				ProtoWriter.WriteString(boardTextureNameValue, writer);
			}

			string backgroundImageValue = message.backgroundImage;
			if (backgroundImageValue != null)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				ProtoWriter.WriteString(backgroundImageValue, writer);
			}

			string backgroundMusicValue = message.backgroundMusic;
			if (backgroundMusicValue != null)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				ProtoWriter.WriteString(backgroundMusicValue, writer);
			}

			string voicePrefixValue = message.voicePrefix;
			if (voicePrefixValue != null)
			{
				ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
				ProtoWriter.WriteString(voicePrefixValue, writer);
			}

			string characterImageNameValue = message.characterImageName;
			if (characterImageNameValue != null)
			{
				ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
				ProtoWriter.WriteString(characterImageNameValue, writer);
			}

			string levelUpImageValue = message.levelUpImage;
			if (levelUpImageValue != null)
			{
				ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
				ProtoWriter.WriteString(levelUpImageValue, writer);
			}

			string lobbyPrefabNameValue = message.lobbyPrefabName;
			if (lobbyPrefabNameValue != null)
			{
				ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
				ProtoWriter.WriteString(lobbyPrefabNameValue, writer);
			}

			// Field 15 has the last single-byte tag here, (15 << 3) | 0 = 120 (0x78). From field
			// 16 on, every tag needs two varint bytes: field 16 as a string is 130, written 0x82
			// 0x01.
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.lobbyBackgroundType, writer);

			string gamecardImageValue = message.gamecardImage;
			if (gamecardImageValue != null)
			{
				ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
				ProtoWriter.WriteString(gamecardImageValue, writer);
			}

			string bingoButtonFrameImageValue = message.bingoButtonFrameImage;
			if (bingoButtonFrameImageValue != null)
			{
				ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
				ProtoWriter.WriteString(bingoButtonFrameImageValue, writer);
			}

			string collectionCardImageValue = message.collectionCardImage;
			if (collectionCardImageValue != null)
			{
				ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
				ProtoWriter.WriteString(collectionCardImageValue, writer);
			}

			// packageName is the last string field. Everything after it is a repeated or nested
			// value, apart from three ints.
			string packageNameValue = message.packageName;
			if (packageNameValue != null)
			{
				ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
				ProtoWriter.WriteString(packageNameValue, writer);
			}

			// Field 20 is written unpacked, with a two-byte tag 0xA0 0x01 for every id. For
			// example, [3, 7] becomes A0 01 03 A0 01 07. The reader also accepts the packed form.
			int[] winPatternIdsValue = message.winPatternIds;
			if (winPatternIdsValue != null)
			{
				// Ints have no null to filter, so every element is written, zeros included.
				foreach (int item in winPatternIdsValue)
				{
					ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}

			// groupedWinPatterns and cardCostMessages follow the usual repeated-message rule: one
			// frame per non-null element.
			global::Belsavel.Game.GroupedWinPatternsMessage[] groupedWinPatternsValue = message.groupedWinPatterns;
			if (groupedWinPatternsValue != null)
			{
				foreach (global::Belsavel.Game.GroupedWinPatternsMessage item in groupedWinPatternsValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}

			global::Belsavel.Game.CardCostMessage[] cardCostMessagesValue = message.cardCostMessages;
			if (cardCostMessagesValue != null)
			{
				foreach (global::Belsavel.Game.CardCostMessage item in cardCostMessagesValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}

			// roomReward is a single optional sub-message. Its own overload writes the reward
			// values and the dictionary inside it.
			global::Belsavel.Game.RoomRewardMessage roomRewardValue = message.roomReward;
			if (roomRewardValue != null)
			{
				ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(roomRewardValue, writer);
				Write(roomRewardValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			// autoDaubCardFavorCost sits between two nested fields and, like all ints here, is
			// always written.
			ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.autoDaubCardFavorCost, writer);

			// The two cost groups under fields 25 and 27 use the same
			// GameCurrencyAmountGroupMessage overload. Each is optional independently.
			global::Belsavel.Currency.GameCurrencyAmountGroupMessage buyMoreBallsCurrencyCostGroupValue = message.buyMoreBallsCurrencyCostGroup;
			if (buyMoreBallsCurrencyCostGroupValue != null)
			{
				ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(buyMoreBallsCurrencyCostGroupValue, writer);
				Write(buyMoreBallsCurrencyCostGroupValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			// Both favor-cost increments (26 and 28) are always written.
			ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.buyMoreBallsFavorCostIncrement, writer);

			global::Belsavel.Currency.GameCurrencyAmountGroupMessage instantBoostStartingCurrencyCostGroupValue = message.instantBoostStartingCurrencyCostGroup;
			if (instantBoostStartingCurrencyCostGroupValue != null)
			{
				ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(instantBoostStartingCurrencyCostGroupValue, writer);
				Write(instantBoostStartingCurrencyCostGroupValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.instantBoostFavorCostIncrement, writer);

			// IntToFloatDictionaryMessage lives in the global namespace. As a string field, field
			// 29 has the tag 234, written 0xEA 0x01.
			global::IntToFloatDictionaryMessage powerUpCooldownScheduleValue = message.powerUpCooldownSchedule;
			if (powerUpCooldownScheduleValue != null)
			{
				ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(powerUpCooldownScheduleValue, writer);
				Write(powerUpCooldownScheduleValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		/// <summary>
		/// Merges into a passed RoomMessage. Array fields are replaced per run, and nested messages
		/// are merged into their existing values.
		/// </summary>
		private static global::Belsavel.Game.RoomMessage Read(global::Belsavel.Game.RoomMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.RoomMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// Cases 1 to 19 are single scalars or strings that overwrite their member
						// each time they appear.
						message.roomId = reader.ReadInt32();
						break;
					case 2:
						message.worldId = reader.ReadInt32();
						break;
					case 3:
						message.minLevel = reader.ReadInt32();
						break;
					case 4:
						message.gameTypeId = reader.ReadInt32();
						break;
					case 5:
						message.displayName = reader.ReadString();
						break;
					case 6:
						message.displayOrder = reader.ReadInt32();
						break;
					case 7:
						message.color = reader.ReadInt32();
						break;
					case 8:
						message.boardTextureName = reader.ReadString();
						break;
					case 9:
						message.backgroundImage = reader.ReadString();
						break;
					case 10:
						message.backgroundMusic = reader.ReadString();
						break;
					case 11:
						message.voicePrefix = reader.ReadString();
						break;
					case 12:
						message.characterImageName = reader.ReadString();
						break;
					case 13:
						message.levelUpImage = reader.ReadString();
						break;
					case 14:
						message.lobbyPrefabName = reader.ReadString();
						break;
					case 15:
						message.lobbyBackgroundType = reader.ReadInt32();
						break;
					case 16:
						message.gamecardImage = reader.ReadString();
						break;
					case 17:
						message.bingoButtonFrameImage = reader.ReadString();
						break;
					case 18:
						message.collectionCardImage = reader.ReadString();
						break;
					case 19:
						message.packageName = reader.ReadString();
						break;
					case 20:
						{
							// A fresh list for each occurrence of field 20, whether packed or
							// unpacked.
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// A String wire type here means the packed layout: one
							// length-delimited block holding consecutive varints. Packed [3, 7]
							// arrives as A2 01 02 03 07 and yields the same list as the unpacked
							// form.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// HasSubValue returns true while bytes remain inside the block and
								// sets the wire type to Variant for the ReadInt32 that follows.
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								// Closing the block returns the reader to the outer message's
								// limit.
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// Otherwise this is the unpacked layout: each value had its own
								// header, so the run continues while the next header is field 20
								// again.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							// The collected values replace winPatternIds. A packed block and a
							// later unpacked run in the same payload do not combine, and the later
							// one wins.
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							message.winPatternIds = values;
							break;
						}
					case 21:
						{
							// Each run of field 21 builds a new list of GroupedWinPatternsMessage,
							// one per frame.
							System.Collections.Generic.List<global::Belsavel.Game.GroupedWinPatternsMessage> list = new System.Collections.Generic.List<global::Belsavel.Game.GroupedWinPatternsMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								global::Belsavel.Game.GroupedWinPatternsMessage item = Read((global::Belsavel.Game.GroupedWinPatternsMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Game.GroupedWinPatternsMessage[] values = new global::Belsavel.Game.GroupedWinPatternsMessage[list.Count];
							list.CopyTo(values, 0);
							// Replaces groupedWinPatterns with this run's elements.
							message.groupedWinPatterns = values;
							break;
						}
					case 22:
						{
							System.Collections.Generic.List<global::Belsavel.Game.CardCostMessage> list = new System.Collections.Generic.List<global::Belsavel.Game.CardCostMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Card costs are read one frame at a time, each into a new
								// instance.
								global::Belsavel.Game.CardCostMessage item = Read((global::Belsavel.Game.CardCostMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Game.CardCostMessage[] values = new global::Belsavel.Game.CardCostMessage[list.Count];
							list.CopyTo(values, 0);
							// Replaces cardCostMessages. An earlier run of field 22 is discarded.
							message.cardCostMessages = values;
							break;
						}
					case 23:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// roomReward merges into the existing reward, so a second field 23
							// updates only the fields it carries.
							global::Belsavel.Game.RoomRewardMessage value = Read(message.roomReward, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.roomReward = value;
						}
						break;
					case 24:
						// The ints between the nested fields are plain overwrites.
						message.autoDaubCardFavorCost = reader.ReadInt32();
						break;
					case 25:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The buy-more-balls cost group merges into the existing one when
							// present.
							global::Belsavel.Currency.GameCurrencyAmountGroupMessage value = Read(message.buyMoreBallsCurrencyCostGroup, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.buyMoreBallsCurrencyCostGroup = value;
						}
						break;
					case 26:
						message.buyMoreBallsFavorCostIncrement = reader.ReadInt32();
						break;
					case 27:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The instant-boost cost group is merged the same way under field 27.
							global::Belsavel.Currency.GameCurrencyAmountGroupMessage value = Read(message.instantBoostStartingCurrencyCostGroup, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.instantBoostStartingCurrencyCostGroup = value;
						}
						break;
					case 28:
						message.instantBoostFavorCostIncrement = reader.ReadInt32();
						break;
					case 29:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// Merges into an existing schedule when the instance already holds
							// one.
							global::IntToFloatDictionaryMessage value = Read(message.powerUpCooldownSchedule, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.powerUpCooldownSchedule = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.RoomMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// Never null; an empty RoomMessage payload yields a default instance.
			return message;
		}

		/// <summary>
		/// RoomRewardMessage: Fields 1 experiencePerValidDaub, 2 cashPerValidDaub, 3
		/// roomSpecificAddCashBonusAmount, 4 cashPerBingoedWinPattern, 5 experiencePerGame, 6 cashPerGame,
		/// 7 energyPerBingoedCard, 8 energyBetPayoutMultipliers. Scalars are always written; null
		/// references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.RoomRewardMessage message, ProtoWriter writer)
		{
			// The type check guards the seven reward ints and the dictionary.
			if (message.GetType() != typeof(global::Belsavel.Game.RoomRewardMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.RoomRewardMessage), message.GetType());

			// The seven int fields follow unconditionally. A RoomRewardMessage with all zeros and
			// no dictionary still encodes 14 bytes, two per field.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.experiencePerValidDaub, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.cashPerValidDaub, writer);

			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.roomSpecificAddCashBonusAmount, writer);

			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.cashPerBingoedWinPattern, writer);

			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.experiencePerGame, writer);

			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.cashPerGame, writer);

			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.energyPerBingoedCard, writer);

			// IntToIntDictionaryMessage is in the global namespace and is omitted when null.
			global::IntToIntDictionaryMessage energyBetPayoutMultipliersValue = message.energyBetPayoutMultipliers;
			if (energyBetPayoutMultipliersValue != null)
			{
				// Field 8 as a sub-message uses the tag 0x42, the same byte as other field-8
				// frames in this class.
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(energyBetPayoutMultipliersValue, writer);
				Write(energyBetPayoutMultipliersValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static global::Belsavel.Game.RoomRewardMessage Read(global::Belsavel.Game.RoomRewardMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.RoomRewardMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// Cases 1 to 7 assign the reward ints directly, and the last occurrence
						// wins.
						message.experiencePerValidDaub = reader.ReadInt32();
						break;
					case 2:
						message.cashPerValidDaub = reader.ReadInt32();
						break;
					case 3:
						message.roomSpecificAddCashBonusAmount = reader.ReadInt32();
						break;
					case 4:
						message.cashPerBingoedWinPattern = reader.ReadInt32();
						break;
					case 5:
						message.experiencePerGame = reader.ReadInt32();
						break;
					case 6:
						message.cashPerGame = reader.ReadInt32();
						break;
					case 7:
						message.energyPerBingoedCard = reader.ReadInt32();
						break;
					case 8:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The dictionary merges into the existing one when the reward message
							// was passed in populated.
							global::IntToIntDictionaryMessage value = Read(message.energyBetPayoutMultipliers, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.energyBetPayoutMultipliers = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.RoomRewardMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// SetTournamentUserNameMessage: Fields 1 RequestMessage, 2 userName. Scalars are always written;
		/// null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.API.SetTournamentUserNameMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.API.SetTournamentUserNameMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.API.SetTournamentUserNameMessage), message.GetType());

			// Field 1 frames the base RequestMessage, written by its own overload.
			global::Belsavel.Core.API.RequestMessage RequestMessageValue = message.RequestMessage;
			if (RequestMessageValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(RequestMessageValue, writer);
				Write(RequestMessageValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			// A null userName leaves field 2 out entirely, and the reader then keeps its
			// instance's value.
			string userNameValue = message.userName;
			if (userNameValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(userNameValue, writer);
			}
		}

		private static global::Belsavel.Game.API.SetTournamentUserNameMessage Read(global::Belsavel.Game.API.SetTournamentUserNameMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.API.SetTournamentUserNameMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The base RequestMessage is merged like the base change events
							// elsewhere.
							global::Belsavel.Core.API.RequestMessage value = Read(message.RequestMessage, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.RequestMessage = value;
						}
						break;
					case 2:
						// userName is read as UTF-8 text and overwrites any earlier value.
						message.userName = reader.ReadString();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.API.SetTournamentUserNameMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// ShowFlashingTilesChangeEventMessage: Fields 1 ChangeEventMessage, 2 showFlashingTiles. Scalars
		/// are always written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.ChangeEvents.ShowFlashingTilesChangeEventMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.ChangeEvents.ShowFlashingTilesChangeEventMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.ShowFlashingTilesChangeEventMessage), message.GetType());

			global::Belsavel.Core.ChangeEvents.ChangeEventMessage ChangeEventMessageValue = message.ChangeEventMessage;
			if (ChangeEventMessageValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(ChangeEventMessageValue, writer);
				Write(ChangeEventMessageValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}

			// showFlashingTiles is always written, so false appears on the wire as 10 00.
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.showFlashingTiles, writer);
		}

		private static global::Belsavel.Game.ChangeEvents.ShowFlashingTilesChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.ShowFlashingTilesChangeEventMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.ChangeEvents.ShowFlashingTilesChangeEventMessage();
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
						// Reads back the 0/1 varint under field 2.
						message.showFlashingTiles = reader.ReadBoolean();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.ChangeEvents.ShowFlashingTilesChangeEventMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// SimulatedPlayersInformationMessage: Fields 1 playerCount, 2 cardsInPlay, 3 bingoCount,
		/// 4 bingoTimes (numbers are a guess: the model had none). Scalars are always written.
		/// </summary>
		private static void Write(global::Belsavel.Game.Bingo.SimulatedPlayersInformationMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.Bingo.SimulatedPlayersInformationMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Bingo.SimulatedPlayersInformationMessage), message.GetType());

			// The three counts are written back to back, each as a one-byte tag plus a varint.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.playerCount, writer);
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.cardsInPlay, writer);
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.bingoCount, writer);

			// Each float gets its own Fixed32 header 0x25, so n times cost 5n bytes. For example,
			// [1.5, 2.0] takes 10 bytes.
			float[] bingoTimesValue = message.bingoTimes;
			if (bingoTimesValue != null)
			{
				foreach (float item in bingoTimesValue)
				{
					// There is no null filter because float elements cannot be null. Every element
					// is written.
					ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
					ProtoWriter.WriteSingle(item, writer);
				}
			}
		}

		private static global::Belsavel.Game.Bingo.SimulatedPlayersInformationMessage Read(global::Belsavel.Game.Bingo.SimulatedPlayersInformationMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.Bingo.SimulatedPlayersInformationMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.playerCount = reader.ReadInt32();
						break;
					case 2:
						message.cardsInPlay = reader.ReadInt32();
						break;
					case 3:
						message.bingoCount = reader.ReadInt32();
						break;
					case 4:
						{
							// Each run of field 4 starts a new list.
							System.Collections.Generic.List<float> list = new System.Collections.Generic.List<float>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								// Only the one-header-per-value layout written above is read here,
								// each value as four bytes through ReadSingle.
								list.Add(reader.ReadSingle());
							} while (reader.TryReadFieldHeader(fieldNumber));
							// ToArray replaces bingoTimes with this run's values.
							message.bingoTimes = list.ToArray();
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.Bingo.SimulatedPlayersInformationMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// SoundDefinitionMessage: Fields 1 key, 2 canOverlap, 3 fileSuffixes. Scalars are always written;
		/// null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.Bingo.SoundDefinitionMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.Bingo.SoundDefinitionMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Bingo.SoundDefinitionMessage), message.GetType());

			// key is optional, while canOverlap after it is always written.
			string keyValue = message.key;
			if (keyValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(keyValue, writer);
			}

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			// canOverlap false still produces 10 00.
			ProtoWriter.WriteBoolean(message.canOverlap, writer);

			// Non-null suffixes are written as separate string entries under field 3 (tag 0x1A).
			// Null ones are dropped, so the array can come back shorter.
			string[] fileSuffixesValue = message.fileSuffixes;
			if (fileSuffixesValue != null)
			{
				foreach (string item in fileSuffixesValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
						ProtoWriter.WriteString(item, writer);
					}
				}
			}
		}

		private static global::Belsavel.Game.Bingo.SoundDefinitionMessage Read(global::Belsavel.Game.Bingo.SoundDefinitionMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.Bingo.SoundDefinitionMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.key = reader.ReadString();
						break;
					case 2:
						message.canOverlap = reader.ReadBoolean();
						break;
					case 3:
						{
							// Collects one run of field 3 strings.
							System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								// Each string has its own header, so the run continues while the
								// next header is field 3.
								list.Add(reader.ReadString());
							} while (reader.TryReadFieldHeader(fieldNumber));
							// The copied array replaces fileSuffixes.
							string[] values = new string[list.Count];
							list.CopyTo(values, 0);
							message.fileSuffixes = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.Bingo.SoundDefinitionMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// SpecialTileDistributionMessage: Fields 1 tileIndex, 2 specialTileId. Scalars are always written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.Bingo.SpecialTileDistributionMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.Bingo.SpecialTileDistributionMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Bingo.SpecialTileDistributionMessage), message.GetType());

			// Both ints are always written. tileIndex 4 and specialTileId 9 encode as 08 04 10 09.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.tileIndex, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.specialTileId, writer);
		}

		private static global::Belsavel.Game.Bingo.SpecialTileDistributionMessage Read(global::Belsavel.Game.Bingo.SpecialTileDistributionMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.Bingo.SpecialTileDistributionMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// Plain overwrites. Any other field number is skipped.
						message.tileIndex = reader.ReadInt32();
						break;
					case 2:
						message.specialTileId = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.Bingo.SpecialTileDistributionMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// SpecialTileMessage: Fields 1 specialTileId, 2 tilePrefabName, 3 addPrefabName, 4
		/// claimPrefabName, 5 effectAmount, 6 hidesNumber, 7 rewardCurrencyAmountGroup. Scalars are always
		/// written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.Bingo.SpecialTileMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.Bingo.SpecialTileMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Bingo.SpecialTileMessage), message.GetType());

			// specialTileId is always written first, then the three optional prefab-name strings.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.specialTileId, writer);

			string tilePrefabNameValue = message.tilePrefabName;
			if (tilePrefabNameValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(tilePrefabNameValue, writer);
			}

			string addPrefabNameValue = message.addPrefabName;
			if (addPrefabNameValue != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(addPrefabNameValue, writer);
			}

			string claimPrefabNameValue = message.claimPrefabName;
			if (claimPrefabNameValue != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(claimPrefabNameValue, writer);
			}

			// effectAmount is written even at zero.
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.effectAmount, writer);

			// hidesNumber goes out as a varint 0 or 1 under tag 0x30.
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.hidesNumber, writer);

			// The reward group under field 7 is optional and framed like the other currency
			// groups.
			global::Belsavel.Currency.GameCurrencyAmountGroupMessage rewardCurrencyAmountGroupValue = message.rewardCurrencyAmountGroup;
			if (rewardCurrencyAmountGroupValue != null)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(rewardCurrencyAmountGroupValue, writer);
				Write(rewardCurrencyAmountGroupValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static global::Belsavel.Game.Bingo.SpecialTileMessage Read(global::Belsavel.Game.Bingo.SpecialTileMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.Bingo.SpecialTileMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.specialTileId = reader.ReadInt32();
						break;
					case 2:
						// The three prefab names, fields 2 to 4, overwrite their members when
						// present.
						message.tilePrefabName = reader.ReadString();
						break;
					case 3:
						message.addPrefabName = reader.ReadString();
						break;
					case 4:
						message.claimPrefabName = reader.ReadString();
						break;
					case 5:
						message.effectAmount = reader.ReadInt32();
						break;
					case 6:
						message.hidesNumber = reader.ReadBoolean();
						break;
					case 7:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The reward group merges into the existing one when the tile message
							// was passed in populated.
							global::Belsavel.Currency.GameCurrencyAmountGroupMessage value = Read(message.rewardCurrencyAmountGroup, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.rewardCurrencyAmountGroup = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.Bingo.SpecialTileMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// TipStateMessage: Fields 1 imageName, 2 tipImageLocalizationKey. Scalars are always written;
		/// null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.Bingo.TipStateMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.Bingo.TipStateMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Bingo.TipStateMessage), message.GetType());

			// Both fields are strings and both optional, so an instance with two nulls writes
			// nothing and, read as an element, comes back as a new default instance.
			string imageNameValue = message.imageName;
			if (imageNameValue != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(imageNameValue, writer);
			}

			string tipImageLocalizationKeyValue = message.tipImageLocalizationKey;
			if (tipImageLocalizationKeyValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(tipImageLocalizationKeyValue, writer);
			}
		}

		private static global::Belsavel.Game.Bingo.TipStateMessage Read(global::Belsavel.Game.Bingo.TipStateMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.Bingo.TipStateMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// Plain string overwrites, with the last occurrence winning.
						message.imageName = reader.ReadString();
						break;
					case 2:
						message.tipImageLocalizationKey = reader.ReadString();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.Bingo.TipStateMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// TournamentDataMessage: Fields 1 tournamentGroupData, 2 tournamentRoomData. Scalars are always
		/// written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.Tournament.TournamentDataMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.Tournament.TournamentDataMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Tournament.TournamentDataMessage), message.GetType());

			// Two repeated sub-message fields, each written as one frame per non-null element in
			// array order, group data first.
			global::Belsavel.Game.Tournament.TournamentGroupDataMessage[] tournamentGroupDataValue = message.tournamentGroupData;
			if (tournamentGroupDataValue != null)
			{
				foreach (global::Belsavel.Game.Tournament.TournamentGroupDataMessage item in tournamentGroupDataValue)
				{
					if (item != null)
					{
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}

			// Room data follows under field 2 with the tag 0x12 per element.
			global::Belsavel.Game.Tournament.TournamentRoomDataMessage[] tournamentRoomDataValue = message.tournamentRoomData;
			if (tournamentRoomDataValue != null)
			{
				foreach (global::Belsavel.Game.Tournament.TournamentRoomDataMessage item in tournamentRoomDataValue)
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

		private static global::Belsavel.Game.Tournament.TournamentDataMessage Read(global::Belsavel.Game.Tournament.TournamentDataMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.Tournament.TournamentDataMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// Each run of field 1 builds new TournamentGroupDataMessage instances.
							System.Collections.Generic.List<global::Belsavel.Game.Tournament.TournamentGroupDataMessage> list = new System.Collections.Generic.List<global::Belsavel.Game.Tournament.TournamentGroupDataMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								global::Belsavel.Game.Tournament.TournamentGroupDataMessage item = Read((global::Belsavel.Game.Tournament.TournamentGroupDataMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Game.Tournament.TournamentGroupDataMessage[] values = new global::Belsavel.Game.Tournament.TournamentGroupDataMessage[list.Count];
							list.CopyTo(values, 0);
							// Replaces tournamentGroupData with this run's elements.
							message.tournamentGroupData = values;
							break;
						}
					case 2:
						{
							System.Collections.Generic.List<global::Belsavel.Game.Tournament.TournamentRoomDataMessage> list = new System.Collections.Generic.List<global::Belsavel.Game.Tournament.TournamentRoomDataMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								global::Belsavel.Game.Tournament.TournamentRoomDataMessage item = Read((global::Belsavel.Game.Tournament.TournamentRoomDataMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Game.Tournament.TournamentRoomDataMessage[] values = new global::Belsavel.Game.Tournament.TournamentRoomDataMessage[list.Count];
							list.CopyTo(values, 0);
							// Replaces tournamentRoomData. Earlier runs of field 2 are discarded.
							message.tournamentRoomData = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.Tournament.TournamentDataMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// TournamentGroupDataMessage: Fields 1 tournamentGroupId, 2 displayOrder, 3 minLevel, 4
		/// gameIntroTutorialId, 5 tournamentGameTypDisplayInfo. Scalars are always written; null
		/// references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.Tournament.TournamentGroupDataMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.Tournament.TournamentGroupDataMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Tournament.TournamentGroupDataMessage), message.GetType());

			// The four ints are always written. The nested display info under field 5 is optional.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.tournamentGroupId, writer);

			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.displayOrder, writer);

			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.minLevel, writer);

			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.gameIntroTutorialId, writer);

			// Field 5 nests a GameTypeDisplayInfoMessage and is omitted when null.
			global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage tournamentGameTypDisplayInfoValue = message.tournamentGameTypDisplayInfo;
			if (tournamentGameTypDisplayInfoValue != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(tournamentGameTypDisplayInfoValue, writer);
				Write(tournamentGameTypDisplayInfoValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static global::Belsavel.Game.Tournament.TournamentGroupDataMessage Read(global::Belsavel.Game.Tournament.TournamentGroupDataMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.Tournament.TournamentGroupDataMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.tournamentGroupId = reader.ReadInt32();
						break;
					case 2:
						message.displayOrder = reader.ReadInt32();
						break;
					case 3:
						message.minLevel = reader.ReadInt32();
						break;
					case 4:
						message.gameIntroTutorialId = reader.ReadInt32();
						break;
					case 5:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// Merges into the existing display info when present.
							global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage value = Read(message.tournamentGameTypDisplayInfo, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.tournamentGameTypDisplayInfo = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.Tournament.TournamentGroupDataMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// WinningSymbolMessage: Fields 1 symbolId, 2 letter, 3 symbolImage, 4 rewardImage, 5
		/// rewardGroupMessage. Scalars are always written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.Slots.WinningSymbolMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.Slots.WinningSymbolMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Slots.WinningSymbolMessage), message.GetType());

			// symbolId is always written. The three strings after it are optional.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.symbolId, writer);

			string letterValue = message.letter;
			if (letterValue != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(letterValue, writer);
			}

			string symbolImageValue = message.symbolImage;
			if (symbolImageValue != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(symbolImageValue, writer);
			}

			string rewardImageValue = message.rewardImage;
			if (rewardImageValue != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(rewardImageValue, writer);
			}

			// The reward group under field 5 is optional, with the same framing as the other
			// currency groups.
			global::Belsavel.Currency.GameCurrencyAmountGroupMessage rewardGroupMessageValue = message.rewardGroupMessage;
			if (rewardGroupMessageValue != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(rewardGroupMessageValue, writer);
				Write(rewardGroupMessageValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		private static global::Belsavel.Game.Slots.WinningSymbolMessage Read(global::Belsavel.Game.Slots.WinningSymbolMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.Slots.WinningSymbolMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.symbolId = reader.ReadInt32();
						break;
					case 2:
						message.letter = reader.ReadString();
						break;
					case 3:
						message.symbolImage = reader.ReadString();
						break;
					case 4:
						message.rewardImage = reader.ReadString();
						break;
					case 5:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The reward group merges into the existing one when present.
							global::Belsavel.Currency.GameCurrencyAmountGroupMessage value = Read(message.rewardGroupMessage, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.rewardGroupMessage = value;
						}
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.Slots.WinningSymbolMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// WinningSymbolsForPayoutMessage: Fields 1 payoutId, 2 winningSymbolIds. Scalars are always
		/// written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage), message.GetType());

			// payoutId is always written, even at zero.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.payoutId, writer);

			// winningSymbolIds is written unpacked with the tag 0x10 per value. For example,
			// payoutId 1 with ids [4, 5] gives 08 01 10 04 10 05.
			int[] winningSymbolIdsValue = message.winningSymbolIds;
			if (winningSymbolIdsValue != null)
			{
				foreach (int item in winningSymbolIdsValue)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
		}

		private static global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage Read(global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.payoutId = reader.ReadInt32();
						break;
					case 2:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// The packed form is also accepted: [4, 5] would arrive as 12 02 04 05
							// and decode to the same list.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// HasSubValue stops at the end of the packed block, and each
								// ReadInt32 consumes one varint.
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// In the unpacked case the run continues while the next header is
								// field 2.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							// The result replaces winningSymbolIds, so only the last packed block
							// or run is kept.
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							message.winningSymbolIds = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// WinPatternMessage: Fields 1 winPatternId, 2 tileIndices. Scalars are always written; null
		/// references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.Bingo.WinPatternMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.Bingo.WinPatternMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Bingo.WinPatternMessage), message.GetType());

			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.winPatternId, writer);

			// tileIndices is written as one header per index, so 25 indices below 128 cost 50
			// bytes.
			int[] tileIndicesValue = message.tileIndices;
			if (tileIndicesValue != null)
			{
				foreach (int item in tileIndicesValue)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
		}

		private static global::Belsavel.Game.Bingo.WinPatternMessage Read(global::Belsavel.Game.Bingo.WinPatternMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.Bingo.WinPatternMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						message.winPatternId = reader.ReadInt32();
						break;
					case 2:
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							// A String wire type means a packed block of varints. The same values
							// decode either way.
							if (reader.WireType == WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// The unpacked case keeps reading while field 2 repeats back to
								// back.
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
							// The collected indices replace tileIndices.
							int[] values = new int[list.Count];
							list.CopyTo(values, 0);
							message.tileIndices = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.Bingo.WinPatternMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// WorldMessage: the fields WorldManager reads (1 worldId, 2 minLevel, 3 isTournament,
		/// 4 isSpecial, 5 isEnabled, 6 collectionDisplayOrder); scalars are always written.
		/// </summary>
		private static void Write(global::Belsavel.Game.WorldMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.WorldMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.WorldMessage), message.GetType());
			// All six fields are written unconditionally, so every WorldMessage takes at least 12
			// bytes: six one-byte tags and at least one byte per value.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.worldId, writer);
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.minLevel, writer);
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			// The three bools each encode as a one-byte tag plus 0 or 1.
			ProtoWriter.WriteBoolean(message.isTournament, writer);
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.isSpecial, writer);
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.isEnabled, writer);
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.collectionDisplayOrder, writer);
		}

		private static global::Belsavel.Game.WorldMessage Read(global::Belsavel.Game.WorldMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.WorldMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					// The one-line cases use the same numbers as the Write above, and the last
					// value of a repeated scalar wins.
					case 1: message.worldId = reader.ReadInt32(); break;
					case 2: message.minLevel = reader.ReadInt32(); break;
					case 3: message.isTournament = reader.ReadBoolean(); break;
					case 4: message.isSpecial = reader.ReadBoolean(); break;
					case 5: message.isEnabled = reader.ReadBoolean(); break;
					case 6: message.collectionDisplayOrder = reader.ReadInt32(); break;
					// Fields above 6 are skipped, so payloads with more world data still read.
					default: reader.SkipField(); break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.WorldMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// GameTypeListMessage: Fields 1 values. Scalars are always written; null references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.Bingo.GameTypeListMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.Bingo.GameTypeListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Bingo.GameTypeListMessage), message.GetType());

			// Each non-null GameTypeMessage is written as its own field-1 frame with the tag 0x0A.
			global::Belsavel.Game.Bingo.GameTypeMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Game.Bingo.GameTypeMessage item in valuesValue)
				{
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

		private static global::Belsavel.Game.Bingo.GameTypeListMessage Read(global::Belsavel.Game.Bingo.GameTypeListMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.Bingo.GameTypeListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// Collects one run of field 1 into new GameTypeMessage instances.
							System.Collections.Generic.List<global::Belsavel.Game.Bingo.GameTypeMessage> list = new System.Collections.Generic.List<global::Belsavel.Game.Bingo.GameTypeMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								global::Belsavel.Game.Bingo.GameTypeMessage item = Read((global::Belsavel.Game.Bingo.GameTypeMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Game.Bingo.GameTypeMessage[] values = new global::Belsavel.Game.Bingo.GameTypeMessage[list.Count];
							list.CopyTo(values, 0);
							// Replaces values with this run's elements.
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
				message = new global::Belsavel.Game.Bingo.GameTypeListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// SoundDefinitionListMessage: Fields 1 soundDefinitions. Scalars are always written; null
		/// references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.Bingo.SoundDefinitionListMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.Bingo.SoundDefinitionListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Bingo.SoundDefinitionListMessage), message.GetType());

			// Sound definitions are written one frame each. A null entry is left out, and the list
			// shrinks on read.
			global::Belsavel.Game.Bingo.SoundDefinitionMessage[] soundDefinitionsValue = message.soundDefinitions;
			if (soundDefinitionsValue != null)
			{
				foreach (global::Belsavel.Game.Bingo.SoundDefinitionMessage item in soundDefinitionsValue)
				{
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

		private static global::Belsavel.Game.Bingo.SoundDefinitionListMessage Read(global::Belsavel.Game.Bingo.SoundDefinitionListMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.Bingo.SoundDefinitionListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// Each element is read through the SoundDefinitionMessage overload
							// above, inside its own frame.
							System.Collections.Generic.List<global::Belsavel.Game.Bingo.SoundDefinitionMessage> list = new System.Collections.Generic.List<global::Belsavel.Game.Bingo.SoundDefinitionMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								global::Belsavel.Game.Bingo.SoundDefinitionMessage item = Read((global::Belsavel.Game.Bingo.SoundDefinitionMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Game.Bingo.SoundDefinitionMessage[] values = new global::Belsavel.Game.Bingo.SoundDefinitionMessage[list.Count];
							list.CopyTo(values, 0);
							// Replaces soundDefinitions with this run's elements.
							message.soundDefinitions = values;
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.Bingo.SoundDefinitionListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// UserFlashTournamentRewardListMessage: Fields 1 values. Scalars are always written; null
		/// references are left out.
		/// </summary>
		private static void Write(global::Belsavel.Game.Tournament.UserFlashTournamentRewardListMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Game.Tournament.UserFlashTournamentRewardListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Tournament.UserFlashTournamentRewardListMessage), message.GetType());

			// values is a List rather than an array, but it is written the same way: one field-1
			// frame per non-null element.
			System.Collections.Generic.List<global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage> valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage item in valuesValue)
				{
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

		private static global::Belsavel.Game.Tournament.UserFlashTournamentRewardListMessage Read(global::Belsavel.Game.Tournament.UserFlashTournamentRewardListMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.Tournament.UserFlashTournamentRewardListMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							// Appended in place, so runs of this field split by other fields add up.
							if (message.values == null)
								message.values = new System.Collections.Generic.List<global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage>();
							// The field number is kept so the run stops at the first header that
							// is not field 1.
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each reward is read into a new instance inside its own frame.
								global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage item = Read((global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								// Adding to message.values means that reading into an instance
								// that already holds entries keeps them and appends the new ones
								// after them.
								message.values.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							// No array copy is needed, because the list itself holds the result.
							break;
						}
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.Tournament.UserFlashTournamentRewardListMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Reads PathfindingRoomNoticeMessage with the field numbers of its Write.
		/// </summary>
		private static global::Belsavel.Game.Pathfinding.DisplayNotice.PathfindingRoomNoticeMessage Read(global::Belsavel.Game.Pathfinding.DisplayNotice.PathfindingRoomNoticeMessage message, ProtoReader reader)
		{
			// Fields 1 to 8 and 100 are handled. Any other number is skipped.
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.Pathfinding.DisplayNotice.PathfindingRoomNoticeMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// Field 1 nests the DisplayNoticeMessage and merges into any existing
							// displayNotice.
							global::Belsavel.DisplayNotice.DisplayNoticeMessage value = Read(message.displayNotice, reader);
							ProtoReader.EndSubItem(token, reader);
							if (value != null)
								message.displayNotice = value;
						}
						break;
					case 2:
						// Fields 2 to 8 are all strings read with ReadString, and each overwrites
						// its member.
						message.header = reader.ReadString();
						break;
					case 3:
						message.subHeader = reader.ReadString();
						break;
					case 4:
						message.banner = reader.ReadString();
						break;
					case 5:
						message.buttonText = reader.ReadString();
						break;
					case 6:
						message.backgroundImage = reader.ReadString();
						break;
					case 7:
						message.guideImage = reader.ReadString();
						break;
					case 8:
						message.centerImage = reader.ReadString();
						break;
					// roomId sits at field 100, far above the others. Its varint tag is (100 << 3)
					// | 0 = 800, written on the wire as A0 06.
					case 100:
						message.roomId = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.Pathfinding.DisplayNotice.PathfindingRoomNoticeMessage();
				ProtoReader.NoteObject(message, reader);
			}
			// As elsewhere, an empty notice payload yields a new default instance.
			return message;
		}

		/// <summary>
		/// Reads WaitingTipMessage with the field numbers of its Write.
		/// </summary>
		private static global::Belsavel.Game.Bingo.WaitingTipMessage Read(global::Belsavel.Game.Bingo.WaitingTipMessage message, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (message == null)
				{
					message = new global::Belsavel.Game.Bingo.WaitingTipMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num)
				{
					case 1:
						// weight is a plain int overwrite under field 1.
						message.weight = reader.ReadInt32();
						break;
					case 2:
						message.localizationKey = reader.ReadString();
						break;
					case 3:
						{
							// tipStates collects each run of field 3 into a new array that
							// replaces any earlier one.
							System.Collections.Generic.List<global::Belsavel.Game.Bingo.TipStateMessage> list = new System.Collections.Generic.List<global::Belsavel.Game.Bingo.TipStateMessage>();
							int fieldNumber = reader.FieldNumber;
							do
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each TipStateMessage is read through its overload above, inside
								// its own frame.
								global::Belsavel.Game.Bingo.TipStateMessage item = Read((global::Belsavel.Game.Bingo.TipStateMessage)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(fieldNumber));
							global::Belsavel.Game.Bingo.TipStateMessage[] values = new global::Belsavel.Game.Bingo.TipStateMessage[list.Count];
							list.CopyTo(values, 0);
							message.tipStates = values;
							break;
						}
					case 4:
						// animationDurationPerImage is read as a four-byte float with ReadSingle.
						message.animationDurationPerImage = reader.ReadSingle();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
			if (message == null)
			{
				message = new global::Belsavel.Game.Bingo.WaitingTipMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes UserGameCurrencyListMessage: each non-null element as field 1, length-delimited, the
		/// layout its Read expects.
		/// </summary>
		private static void Write(global::Belsavel.Currency.UserGameCurrencyListMessage message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::Belsavel.Currency.UserGameCurrencyListMessage))
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Currency.UserGameCurrencyListMessage), message.GetType());

			// values is an array of GameCurrencyAmountMessage, and each non-null element becomes
			// its own frame.
			global::Belsavel.Currency.GameCurrencyAmountMessage[] valuesValue = message.values;
			if (valuesValue != null)
			{
				foreach (global::Belsavel.Currency.GameCurrencyAmountMessage item in valuesValue)
				{
					if (item != null)
					{
						// The tag 0x0A, then the element's length, then its bytes as written by
						// the GameCurrencyAmountMessage overload.
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}
	}
}
