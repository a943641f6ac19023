/*
 * Converts pathfinding room data to and from protobuf wire fields through protobuf-net's
 * ProtoReader and ProtoWriter. A room writes its scalar flags, then each card as its own
 * length-delimited tag 4 entry, then its asset data. A card reads back its character, target and
 * preset tile arrays, and a target tile nests one tile message. Every Read follows the same
 * pattern: walk field headers until none remain, create the object on the first field and register
 * it with NoteObject, append repeated sub-messages to any existing array, merge a single nested
 * message into the one already held, and skip unknown tags. Writers emit fields in ascending tag
 * order, but readers accept them in any order.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace Belsavel.Core.Protobuf
{
	public sealed partial class S8ProtobufTypeModel : TypeModel
	{
		/// <summary>
		/// Rebuilds a card from the current sub-item, or merges into instance when one is passed
		/// in. Scalar tags 1 to 3 overwrite the current value, and tags 4, 5 and 6 append to the
		/// tile arrays. The result is never null, even for an empty sub-item.
		/// </summary>
		private static Belsavel.Game.Pathfinding.PathfindingCardMessage Read(Belsavel.Game.Pathfinding.PathfindingCardMessage instance, ProtoReader source)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, and
			// that ends the loop. Matched tags continue straight to the next header. Unmatched
			// tags fall out of the switch to the skip below.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					// The card is created only when the first field arrives. NoteObject registers
					// it with the reader before any value is stored, so reference tracking sees
					// the same object the caller receives. Every case repeats this step, so the
					// order of tags on the wire does not matter.
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingCardMessage created = new Belsavel.Game.Pathfinding.PathfindingCardMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// A repeated tag 1 overwrites the earlier value, so the last one read wins.
					int cardIndex = source.ReadInt32();
					instance.cardIndex = cardIndex;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingCardMessage created = new Belsavel.Game.Pathfinding.PathfindingCardMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					int winConditionCharacterCount = source.ReadInt32();
					instance.winConditionCharacterCount = winConditionCharacterCount;
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingCardMessage created = new Belsavel.Game.Pathfinding.PathfindingCardMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					int winConditionTargetCount = source.ReadInt32();
					instance.winConditionTargetCount = winConditionTargetCount;
					continue;
				}
				case 4:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingCardMessage created = new Belsavel.Game.Pathfinding.PathfindingCardMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// The current array is captured before reading, so new character tiles are
					// added after it rather than replacing it.
					Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage[] characterTiles = instance.characterTiles;
					System.Collections.Generic.List<Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage> items = new System.Collections.Generic.List<Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage>();
					// The tag is saved so the loop below keeps reading only while the very next
					// header carries the same tag. TryReadFieldHeader leaves any other header for
					// the outer loop. For example, tags 4, 4, 5 read two tiles here and hand tag 5
					// back to the switch.
					int fieldNumber = source.FieldNumber;
					do
					{
						System.Collections.Generic.List<Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage> list = items;
						// StartSubItem limits the reader to this element's length prefix, so the
						// nested Read stops at the element's end. EndSubItem must follow to
						// restore the outer limit before the next header is tried.
						SubItemToken token = ProtoReader.StartSubItem(source);
						// Passing null makes the nested Read build a fresh tile each time, so an
						// element is never merged into an earlier one. That Read always returns an
						// object, so no null element is added to the list.
						Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage value = S8ProtobufTypeModel.Read((Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(value);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage[] array = characterTiles;
					int num2;
					if (characterTiles == null)
					{
						num2 = 0;
					}
					else
					{
						num2 = array.Length;
					}
					// From here on, fieldNumber no longer holds a tag. It holds the count of tiles
					// already present, which serves both as the copy guard and as the offset where
					// the new items start.
					fieldNumber = num2;
					// The merged array has the old length plus the new count. For example, 2
					// existing tiles and a run of 3 give a 5-element array, with the old tiles at
					// indices 0 and 1 and the new ones at 2 to 4.
					Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage[] array2 = new Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage[num2 + items.Count];
					if (fieldNumber != 0)
					{
						characterTiles.CopyTo(array2, 0);
					}
					// New tiles are placed after the old ones, in wire order. Several separate
					// runs of tag 4 in one message therefore all accumulate rather than overwrite
					// each other.
					items.CopyTo(array2, fieldNumber);
					array2 = array2;
					if (array2 != null)
					{
						instance.characterTiles = array2;
					}
					continue;
				}
				case 5:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingCardMessage created = new Belsavel.Game.Pathfinding.PathfindingCardMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Target tiles follow the same append rule as character tiles: the existing
					// array stays in front and each tag 5 run is added after it.
					Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage[] targetTiles = instance.targetTiles;
					System.Collections.Generic.List<Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage> items = new System.Collections.Generic.List<Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage>();
					int fieldNumber = source.FieldNumber;
					do
					{
						System.Collections.Generic.List<Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage> list = items;
						SubItemToken token = ProtoReader.StartSubItem(source);
						Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage value = S8ProtobufTypeModel.Read((Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(value);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage[] array3 = targetTiles;
					int num3;
					if (targetTiles == null)
					{
						num3 = 0;
					}
					else
					{
						num3 = array3.Length;
					}
					fieldNumber = num3;
					Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage[] array4 = new Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage[num3 + items.Count];
					if (fieldNumber != 0)
					{
						targetTiles.CopyTo(array4, 0);
					}
					items.CopyTo(array4, fieldNumber);
					array4 = array4;
					if (array4 != null)
					{
						instance.targetTiles = array4;
					}
					continue;
				}
				case 6:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingCardMessage created = new Belsavel.Game.Pathfinding.PathfindingCardMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Preset tiles use the same scheme again. Each tag 6 run is collected into a
					// list and copied after any presets the card already holds.
					Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage[] presetTiles = instance.presetTiles;
					System.Collections.Generic.List<Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage> items = new System.Collections.Generic.List<Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage>();
					int fieldNumber = source.FieldNumber;
					do
					{
						System.Collections.Generic.List<Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage> list = items;
						SubItemToken token = ProtoReader.StartSubItem(source);
						Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage value = S8ProtobufTypeModel.Read((Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(value);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage[] array5 = presetTiles;
					int num4;
					if (presetTiles == null)
					{
						num4 = 0;
					}
					else
					{
						num4 = array5.Length;
					}
					fieldNumber = num4;
					Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage[] array6 = new Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage[num4 + items.Count];
					if (fieldNumber != 0)
					{
						presetTiles.CopyTo(array6, 0);
					}
					items.CopyTo(array6, fieldNumber);
					array6 = array6;
					if (array6 != null)
					{
						instance.presetTiles = array6;
					}
					continue;
				}
				}
				// Reached only for tags the switch does not handle. The card is still created
				// here, so a payload made only of unknown tags yields an object, not null.
				if (instance == null)
				{
					Belsavel.Game.Pathfinding.PathfindingCardMessage created = new Belsavel.Game.Pathfinding.PathfindingCardMessage();
					ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// SkipField consumes the unknown field's payload according to its wire type, which
				// keeps the reader aligned on the next header.
				source.SkipField();
			}
			// With no fields at all, for example a zero-length sub-item, a card with default
			// values is returned.
			if (instance == null)
			{
				Belsavel.Game.Pathfinding.PathfindingCardMessage created = new Belsavel.Game.Pathfinding.PathfindingCardMessage();
				ProtoReader.NoteObject(created, source);
				instance = created;
			}
			return instance;
		}

		/// <summary>
		/// Writes a preset tile as two varint fields. Both are always present, so a zero index or
		/// id still costs a header byte and a value byte.
		/// </summary>
		private static void Write(Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage instance, ProtoWriter dest)
		{
			// Only the exact declared type is written. ThrowUnexpectedSubtype raises an error for
			// a derived object rather than writing it without its extra members.
			if (instance.GetType() != typeof(Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage), instance.GetType());
			}
			// Tag 1 with the Variant wire type gives a header byte of (1 << 3) | 0 = 8, followed
			// by the value as a varint. A negative value is sign-extended and takes ten bytes.
			int tileIndex = instance.tileIndex;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tileIndex, dest);
			int specialTileId = instance.specialTileId;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(specialTileId, dest);
		}

		/// <summary>
		/// Reads a preset tile. Tags 1 and 2 overwrite the current values, any other tag is
		/// skipped, and an empty sub-item yields a tile with default values.
		/// </summary>
		private static Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage Read(Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage instance, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage created = new Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					int tileIndex = source.ReadInt32();
					instance.tileIndex = tileIndex;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage created = new Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					int specialTileId = source.ReadInt32();
					instance.specialTileId = specialTileId;
					continue;
				}
				}
				if (instance == null)
				{
					Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage created = new Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage();
					ProtoReader.NoteObject(created, source);
					instance = created;
				}
				source.SkipField();
			}
			if (instance == null)
			{
				Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage created = new Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage();
				ProtoReader.NoteObject(created, source);
				instance = created;
			}
			return instance;
		}

		/// <summary>
		/// Writes a target tile in three steps: its id, then the nested tile under tag 2 only when
		/// one is present, then capacity, which is always written.
		/// </summary>
		private static void Write(Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage), instance.GetType());
			}
			int targetTileId = instance.targetTileId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(targetTileId, dest);
			// A null nested tile writes nothing at all. On reading, the field then keeps whatever
			// the new or merged object already holds.
			Belsavel.Game.Pathfinding.PathfindingCardTileMessage pathfindingCardTileMessage = instance.pathfindingCardTileMessage;
			if (pathfindingCardTileMessage != null)
			{
				// Tag 2 uses the String wire type because nested messages are length-delimited.
				// The header byte is (2 << 3) | 2 = 18.
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				// StartSubItem reserves the length prefix, and EndSubItem fills it in once the
				// nested Write has finished. The two calls must therefore bracket exactly that
				// Write.
				SubItemToken token = ProtoWriter.StartSubItem(pathfindingCardTileMessage, dest);
				S8ProtobufTypeModel.Write(pathfindingCardTileMessage, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			// capacity is always written, zero included, so every target tile carries a tag 3
			// field.
			int capacity = instance.capacity;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(capacity, dest);
		}

		/// <summary>
		/// Reads a target tile. A repeated tag 2 merges into the tile already held rather than
		/// replacing it.
		/// </summary>
		private static Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage Read(Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage instance, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage created = new Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					int targetTileId = source.ReadInt32();
					instance.targetTileId = targetTileId;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage created = new Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// The existing nested tile is passed in, so a second tag 2 updates it field by
					// field. For example, a first entry with tileIndex 4 followed by a second
					// entry that carries only isHidden leaves tileIndex at 4.
					Belsavel.Game.Pathfinding.PathfindingCardTileMessage pathfindingCardTileMessage = instance.pathfindingCardTileMessage;
					SubItemToken token = ProtoReader.StartSubItem(source);
					Belsavel.Game.Pathfinding.PathfindingCardTileMessage pathfindingCardTileMessage2 = S8ProtobufTypeModel.Read(pathfindingCardTileMessage, source);
					ProtoReader.EndSubItem(token, source);
					Belsavel.Game.Pathfinding.PathfindingCardTileMessage pathfindingCardTileMessage3 = pathfindingCardTileMessage2;
					if (pathfindingCardTileMessage3 != null)
					{
						instance.pathfindingCardTileMessage = pathfindingCardTileMessage3;
					}
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage created = new Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					int capacity = source.ReadInt32();
					instance.capacity = capacity;
					continue;
				}
				}
				if (instance == null)
				{
					Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage created = new Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage();
					ProtoReader.NoteObject(created, source);
					instance = created;
				}
				source.SkipField();
			}
			if (instance == null)
			{
				Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage created = new Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage();
				ProtoReader.NoteObject(created, source);
				instance = created;
			}
			return instance;
		}

		/// <summary>
		/// Writes a tile: the index and hidden flag always, and the prefab name only when it is
		/// non-null. A null name and an omitted name therefore read back the same.
		/// </summary>
		private static void Write(Belsavel.Game.Pathfinding.PathfindingCardTileMessage instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(Belsavel.Game.Pathfinding.PathfindingCardTileMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Pathfinding.PathfindingCardTileMessage), instance.GetType());
			}
			int tileIndex = instance.tileIndex;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tileIndex, dest);
			// A bool is written as a varint 1 or 0, so false still produces a header and a zero
			// byte.
			bool isHidden = instance.isHidden;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(isHidden, dest);
			// An empty name is non-null, so it is still written with a length of zero. This keeps
			// an empty name distinct from null on the wire.
			string prefabName = instance.prefabName;
			if (prefabName != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(prefabName, dest);
			}
		}

		/// <summary>
		/// Reads a tile. Scalars overwrite the current values, and the prefab name is stored only
		/// when ReadString returns a non-null value.
		/// </summary>
		private static Belsavel.Game.Pathfinding.PathfindingCardTileMessage Read(Belsavel.Game.Pathfinding.PathfindingCardTileMessage instance, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingCardTileMessage created = new Belsavel.Game.Pathfinding.PathfindingCardTileMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					int tileIndex = source.ReadInt32();
					instance.tileIndex = tileIndex;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingCardTileMessage created = new Belsavel.Game.Pathfinding.PathfindingCardTileMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					bool isHidden = source.ReadBoolean();
					instance.isHidden = isHidden;
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingCardTileMessage created = new Belsavel.Game.Pathfinding.PathfindingCardTileMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					string prefabName = source.ReadString();
					if (prefabName != null)
					{
						instance.prefabName = prefabName;
					}
					continue;
				}
				}
				if (instance == null)
				{
					Belsavel.Game.Pathfinding.PathfindingCardTileMessage created = new Belsavel.Game.Pathfinding.PathfindingCardTileMessage();
					ProtoReader.NoteObject(created, source);
					instance = created;
				}
				source.SkipField();
			}
			if (instance == null)
			{
				Belsavel.Game.Pathfinding.PathfindingCardTileMessage created = new Belsavel.Game.Pathfinding.PathfindingCardTileMessage();
				ProtoReader.NoteObject(created, source);
				instance = created;
			}
			return instance;
		}

		/// <summary>
		/// Writes room asset data as three optional strings. An object whose three strings are all
		/// null produces an empty sub-item, which reads back as an object with default values.
		/// </summary>
		private static void Write(Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage), instance.GetType());
			}
			string connectedImagePrefix = instance.connectedImagePrefix;
			if (connectedImagePrefix != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(connectedImagePrefix, dest);
			}
			string uniqueBackgroundImage = instance.uniqueBackgroundImage;
			if (uniqueBackgroundImage != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(uniqueBackgroundImage, dest);
			}
			string characterReachedTargetPrefabName = instance.characterReachedTargetPrefabName;
			if (characterReachedTargetPrefabName != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(characterReachedTargetPrefabName, dest);
			}
		}

		/// <summary>
		/// Reads the asset data strings in any order. A repeated tag replaces the earlier value,
		/// and unknown tags are skipped.
		/// </summary>
		private static Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage Read(Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage instance, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage created = new Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					string connectedImagePrefix = source.ReadString();
					if (connectedImagePrefix != null)
					{
						instance.connectedImagePrefix = connectedImagePrefix;
					}
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage created = new Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					string uniqueBackgroundImage = source.ReadString();
					if (uniqueBackgroundImage != null)
					{
						instance.uniqueBackgroundImage = uniqueBackgroundImage;
					}
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage created = new Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					string characterReachedTargetPrefabName = source.ReadString();
					if (characterReachedTargetPrefabName != null)
					{
						instance.characterReachedTargetPrefabName = characterReachedTargetPrefabName;
					}
					continue;
				}
				}
				if (instance == null)
				{
					Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage created = new Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage();
					ProtoReader.NoteObject(created, source);
					instance = created;
				}
				source.SkipField();
			}
			if (instance == null)
			{
				Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage created = new Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage();
				ProtoReader.NoteObject(created, source);
				instance = created;
			}
			return instance;
		}

		/// <summary>
		/// Writes a room: three scalar fields, every non-null card as its own tag 4 sub-message,
		/// the asset data when present, and finally the tutorial id.
		/// </summary>
		private static void Write(Belsavel.Game.Pathfinding.PathfindingRoomMessage instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(Belsavel.Game.Pathfinding.PathfindingRoomMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Pathfinding.PathfindingRoomMessage), instance.GetType());
			}
			int pathfindingRoomId = instance.pathfindingRoomId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(pathfindingRoomId, dest);
			bool canCharacterContinueMove = instance.canCharacterContinueMove;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(canCharacterContinueMove, dest);
			bool useUniqueBackgroundForConnectedTiles = instance.useUniqueBackgroundForConnectedTiles;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(useUniqueBackgroundForConnectedTiles, dest);
			// A null array writes nothing, and an empty array writes nothing too. The reader
			// cannot tell the two apart, and both leave the target's array as it was.
			Belsavel.Game.Pathfinding.PathfindingCardMessage[] pathfindingCards = instance.pathfindingCards;
			if (pathfindingCards != null)
			{
				Belsavel.Game.Pathfinding.PathfindingCardMessage[] array = pathfindingCards;
				for (int i = 0; i < array.Length; i++)
				{
					Belsavel.Game.Pathfinding.PathfindingCardMessage pathfindingCardMessage = array[i];
					// Null entries are left out rather than written. An array of [a, null, b]
					// therefore reads back as two cards, a then b, and the later indices shift
					// down by one.
					if (pathfindingCardMessage != null)
					{
						ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(pathfindingCardMessage, dest);
						S8ProtobufTypeModel.Write(pathfindingCardMessage, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// Asset data goes under tag 5 as a length-delimited sub-message and is skipped
			// entirely when null.
			Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage roomAssetData = instance.roomAssetData;
			if (roomAssetData != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(roomAssetData, dest);
				S8ProtobufTypeModel.Write(roomAssetData, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			// tutorialId is always written, zero included. Its position after the sub-messages
			// does not matter, because the reader dispatches on the tag, not on position.
			int tutorialId = instance.tutorialId;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tutorialId, dest);
		}

		/// <summary>
		/// Reads a room. Repeated cards append to the current pathfindingCards array, and a
		/// repeated asset data entry merges into the object already held.
		/// </summary>
		private static Belsavel.Game.Pathfinding.PathfindingRoomMessage Read(Belsavel.Game.Pathfinding.PathfindingRoomMessage instance, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingRoomMessage created = new Belsavel.Game.Pathfinding.PathfindingRoomMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					int pathfindingRoomId = source.ReadInt32();
					instance.pathfindingRoomId = pathfindingRoomId;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingRoomMessage created = new Belsavel.Game.Pathfinding.PathfindingRoomMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					bool canCharacterContinueMove = source.ReadBoolean();
					instance.canCharacterContinueMove = canCharacterContinueMove;
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingRoomMessage created = new Belsavel.Game.Pathfinding.PathfindingRoomMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					bool useUniqueBackgroundForConnectedTiles = source.ReadBoolean();
					instance.useUniqueBackgroundForConnectedTiles = useUniqueBackgroundForConnectedTiles;
					continue;
				}
				case 4:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingRoomMessage created = new Belsavel.Game.Pathfinding.PathfindingRoomMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Cards use the same run-and-append scheme as the tile arrays in the card
					// reader. Each tag 4 run is collected into a list, then copied after the old
					// array into a new array.
					Belsavel.Game.Pathfinding.PathfindingCardMessage[] pathfindingCards = instance.pathfindingCards;
					System.Collections.Generic.List<Belsavel.Game.Pathfinding.PathfindingCardMessage> items = new System.Collections.Generic.List<Belsavel.Game.Pathfinding.PathfindingCardMessage>();
					int fieldNumber = source.FieldNumber;
					do
					{
						System.Collections.Generic.List<Belsavel.Game.Pathfinding.PathfindingCardMessage> list = items;
						SubItemToken token = ProtoReader.StartSubItem(source);
						// Each card is read with a null instance, so its tile arrays start empty
						// and contain only what this sub-item carries.
						Belsavel.Game.Pathfinding.PathfindingCardMessage value = S8ProtobufTypeModel.Read((Belsavel.Game.Pathfinding.PathfindingCardMessage)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(value);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					Belsavel.Game.Pathfinding.PathfindingCardMessage[] array = pathfindingCards;
					int num2;
					if (pathfindingCards == null)
					{
						num2 = 0;
					}
					else
					{
						num2 = array.Length;
					}
					fieldNumber = num2;
					// For example, a room that already holds 1 card and reads a run of 2 ends up
					// with a 3-element array, with the old card first.
					Belsavel.Game.Pathfinding.PathfindingCardMessage[] array2 = new Belsavel.Game.Pathfinding.PathfindingCardMessage[num2 + items.Count];
					if (fieldNumber != 0)
					{
						pathfindingCards.CopyTo(array2, 0);
					}
					items.CopyTo(array2, fieldNumber);
					array2 = array2;
					if (array2 != null)
					{
						instance.pathfindingCards = array2;
					}
					continue;
				}
				case 5:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingRoomMessage created = new Belsavel.Game.Pathfinding.PathfindingRoomMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// The existing asset data is passed in, so a repeated tag 5 merges into it and
					// keeps the strings that the new entry does not carry.
					Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage roomAssetData = instance.roomAssetData;
					SubItemToken token = ProtoReader.StartSubItem(source);
					Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage pathfindingRoomAssetDataMessage = S8ProtobufTypeModel.Read(roomAssetData, source);
					ProtoReader.EndSubItem(token, source);
					Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage pathfindingRoomAssetDataMessage2 = pathfindingRoomAssetDataMessage;
					if (pathfindingRoomAssetDataMessage2 != null)
					{
						instance.roomAssetData = pathfindingRoomAssetDataMessage2;
					}
					continue;
				}
				case 6:
				{
					if (instance == null)
					{
						Belsavel.Game.Pathfinding.PathfindingRoomMessage created = new Belsavel.Game.Pathfinding.PathfindingRoomMessage();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					int tutorialId = source.ReadInt32();
					instance.tutorialId = tutorialId;
					continue;
				}
				}
				// An unknown tag still creates the room, so a payload containing only unrecognised
				// fields returns an object rather than null.
				if (instance == null)
				{
					Belsavel.Game.Pathfinding.PathfindingRoomMessage created = new Belsavel.Game.Pathfinding.PathfindingRoomMessage();
					ProtoReader.NoteObject(created, source);
					instance = created;
				}
				source.SkipField();
			}
			if (instance == null)
			{
				Belsavel.Game.Pathfinding.PathfindingRoomMessage created = new Belsavel.Game.Pathfinding.PathfindingRoomMessage();
				ProtoReader.NoteObject(created, source);
				instance = created;
			}
			return instance;
		}

		/// <summary>
		/// Writes a room notice: the nested display notice under tag 1, seven optional strings
		/// under tags 2 to 8, and the room id under tag 100.
		/// </summary>
		private static void Write(Belsavel.Game.Pathfinding.DisplayNotice.PathfindingRoomNoticeMessage instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(Belsavel.Game.Pathfinding.DisplayNotice.PathfindingRoomNoticeMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Pathfinding.DisplayNotice.PathfindingRoomNoticeMessage), instance.GetType());
			}
			// The notice is handed to the display notice writer inside a length-delimited tag 1
			// entry. A null notice is skipped entirely.
			Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = instance.displayNotice;
			if (displayNotice != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(displayNotice, dest);
				S8ProtobufTypeModel.Write(displayNotice, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			// Each of these strings is written only when non-null. An empty string is still
			// written as a header and a zero length, so empty and null stay distinct.
			string header = instance.header;
			if (header != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(header, dest);
			}
			string subHeader = instance.subHeader;
			if (subHeader != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(subHeader, dest);
			}
			string banner = instance.banner;
			if (banner != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(banner, dest);
			}
			string buttonText = instance.buttonText;
			if (buttonText != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoWriter.WriteString(buttonText, dest);
			}
			string backgroundImage = instance.backgroundImage;
			if (backgroundImage != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
				ProtoWriter.WriteString(backgroundImage, dest);
			}
			string guideImage = instance.guideImage;
			if (guideImage != null)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
				ProtoWriter.WriteString(guideImage, dest);
			}
			string centerImage = instance.centerImage;
			if (centerImage != null)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
				ProtoWriter.WriteString(centerImage, dest);
			}
			// Tag 100 needs a two-byte header: (100 << 3) | 0 = 800, which is above 127 and so
			// takes two varint bytes, unlike tags 1 to 15, which fit in one. roomId is always
			// written, zero included.
			int roomId = instance.roomId;
			ProtoWriter.WriteFieldHeader(100, WireType.Variant, dest);
			ProtoWriter.WriteInt32(roomId, dest);
		}
	}
}
