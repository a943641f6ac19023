/*
 * Serializes and deserializes several message types with protobuf-net's low-level ProtoReader and
 * ProtoWriter, using one static Read or Write overload per type, all in the partial
 * S8ProtobufTypeModel class. Each Write checks the exact runtime type, then emits fields in
 * ascending field-number order, calling the matching Write overload for nested messages inside
 * sub-item tokens. Each Read loops over field headers until the message ends and creates and
 * registers the target object on first use. It then merges nested messages into existing values
 * and appends repeated fields to any existing array. Unknown field numbers are skipped rather than
 * failing the read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf {
	public sealed partial class S8ProtobufTypeModel : TypeModel {

		/// <summary>
		/// Fills instance from source, or builds a new CollectionRewardMessage when instance is
		/// null, and returns it; callers must use the returned object because a null argument is
		/// replaced. Values already on a passed instance stay unless the stream carries their
		/// field: scalars are overwritten, the nested currency group is merged, and the power-up
		/// array is extended.
		/// </summary>
		static Belsavel.Game.Collectibles.CollectionRewardMessage Read(Belsavel.Game.Collectibles.CollectionRewardMessage instance, ProtoBuf.ProtoReader source)
		{
			int num;
			// ReadFieldHeader returns zero or less at the end of this message's bytes (the
			// enclosing sub-item bound or the end of the stream), which ends the loop; a field
			// number seen twice simply runs its branch again, so for scalars the last value wins.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				int item;
				if (num == 1)
				{
					// Every branch repeats this lazy creation so the object exists before any
					// field is stored; NoteObject registers the new object with the reader before
					// any nested read for this message runs.
					if (instance == null)
					{
						Belsavel.Game.Collectibles.CollectionRewardMessage collectionRewardMessage = new Belsavel.Game.Collectibles.CollectionRewardMessage();
						ProtoReader.NoteObject(collectionRewardMessage, source);
						instance = collectionRewardMessage;
					}
					var roomId = source.ReadInt32();
					instance.roomId = roomId;
				}
				else if (num == 2)
				{
					if (instance == null)
					{
						Belsavel.Game.Collectibles.CollectionRewardMessage collectionRewardMessage2 = new Belsavel.Game.Collectibles.CollectionRewardMessage();
						ProtoReader.NoteObject(collectionRewardMessage2, source);
						instance = collectionRewardMessage2;
					}

					item = source.ReadInt32();
					instance.rewardSequenceNumber = item;
				}
				else if (num == 3)
				{
					if (instance == null)
					{
						Belsavel.Game.Collectibles.CollectionRewardMessage collectionRewardMessage3 = new Belsavel.Game.Collectibles.CollectionRewardMessage();
						ProtoReader.NoteObject(collectionRewardMessage3, source);
						instance = collectionRewardMessage3;
					}
					// The current nested value is handed to its Read overload so incoming fields
					// merge into it; StartSubItem limits that read to the length-prefixed bytes of
					// field 3 and EndSubItem returns the reader to this message, so each token
					// must go to its own EndSubItem.
					var currencyRewardAmountGroup = instance.currencyRewardAmountGroup;
					var token = ProtoReader.StartSubItem(source);
					var result = Read(currencyRewardAmountGroup, source);
					ProtoReader.EndSubItem(token, source);
					var text = result;
					// Assigning only a non-null result keeps the existing group when the nested
					// read yields nothing to replace it with.
					if (text != null)
					{
						instance.currencyRewardAmountGroup = text;
					}
				}
				else if (num == 4)
				{
					if (instance == null)
					{
						Belsavel.Game.Collectibles.CollectionRewardMessage collectionRewardMessage5 = new Belsavel.Game.Collectibles.CollectionRewardMessage();
						ProtoReader.NoteObject(collectionRewardMessage5, source);
						instance = collectionRewardMessage5;
					}
					
					item = source.ReadInt32();
					instance.rewardedPowerUpAmount = item;
				}
				else if (num == 5)
				{
					if (instance == null)
					{
						Belsavel.Game.Collectibles.CollectionRewardMessage collectionRewardMessage6 = new Belsavel.Game.Collectibles.CollectionRewardMessage();
						ProtoReader.NoteObject(collectionRewardMessage6, source);
						instance = collectionRewardMessage6;
					}
					// Field 5 is a repeated sub-message: items are first collected into a list,
					// then a new array sized old length plus new count replaces the old one, so
					// repeated occurrences and repeated Read calls append rather than overwrite.
					Belsavel.Game.PowerUps.PowerUpQuantityMessage[] array = instance.rewardedPowerUpQuantities;
					Belsavel.Game.PowerUps.PowerUpQuantityMessage[] source2;
					var list = new List<Belsavel.Game.PowerUps.PowerUpQuantityMessage>();
					item = source.FieldNumber;
					// The do-while reads the item whose header was already consumed, then
					// TryReadFieldHeader(item) takes the next header only if it carries the same
					// field number 5, gathering a consecutive run in one pass; a run broken by
					// other fields reaches this branch again and appends again.
					do
					{
						var list2 = list;
						var token = ProtoReader.StartSubItem(source);
						// Each element starts from the type's default value rather than being
						// merged into an element already in the array.
						var functionResult = Read(default(Belsavel.Game.PowerUps.PowerUpQuantityMessage), source);
						ProtoReader.EndSubItem(token, source);
						list2.Add(functionResult);
					}
					while (source.TryReadFieldHeader(item));
					var array2 = array;
					int num2;
					if (array == null)
					{
						num2 = 0;
					}
					else
					{
						num2 = array2.Length;
					}
					item = num2;
					// Example: an existing array of 2 and 3 newly read items give a length-5
					// array, with the old items at indexes 0–1 and the new ones at 2–4.
					source2 = new Belsavel.Game.PowerUps.PowerUpQuantityMessage[num2 + list.Count];
					// A null or empty existing array skips the copy, which also keeps CopyTo from
					// being called on null.
					if (item != 0)
					{
						array.CopyTo(source2, 0);
					}
					// The new items go in after the item old ones, so arrival order is kept.
					list.CopyTo(source2, item);
					if (source2 != null)
					{
						instance.rewardedPowerUpQuantities = source2;
					}
				}
				else if (num == 6)
				{
					if (instance == null)
					{
						Belsavel.Game.Collectibles.CollectionRewardMessage collectionRewardMessage7 = new Belsavel.Game.Collectibles.CollectionRewardMessage();
						ProtoReader.NoteObject(collectionRewardMessage7, source);
						instance = collectionRewardMessage7;
					}
					
					// Field 6 arrives as a varint read as a boolean; when the field is absent the
					// instance keeps its current flag.
					var flag = source.ReadBoolean();
					instance.isDailyReward = flag;
				}
				else
				{
					if (instance == null)
					{
						Belsavel.Game.Collectibles.CollectionRewardMessage collectionRewardMessage8 = new Belsavel.Game.Collectibles.CollectionRewardMessage();
						ProtoReader.NoteObject(collectionRewardMessage8, source);
						instance = collectionRewardMessage8;
					}

					// Any other field number is consumed and discarded by SkipField, which uses
					// the header's wire type to know how many bytes to pass over.
					source.SkipField();
				}
			}
			
			// A message with no fields at all still returns a fresh registered object, so the
			// result is never null.
			if (instance == null)
			{
				Belsavel.Game.Collectibles.CollectionRewardMessage collectionRewardMessage9 = new Belsavel.Game.Collectibles.CollectionRewardMessage();
				ProtoReader.NoteObject(collectionRewardMessage9, source);
				instance = collectionRewardMessage9;
			}

			return instance;
		}
		/// <summary>
		/// Writes fields 1 to 4 of a CollectTournamentRewardChangeEventMessage to dest; instance
		/// must not be null, because GetType is called on it first.
		/// </summary>
		static void Write(Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage instance, ProtoBuf.ProtoWriter dest)
		{
			// Only the exact type is accepted: a derived instance makes ThrowUnexpectedSubtype
			// throw, since this writer emits only this type's four fields.
			if (instance.GetType() != typeof(Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage), instance.GetType());
			}

			var changeEventMessage = instance.baseChangeEvent;
			// A null nested message is left out entirely, header included; on reading, the target
			// instance then keeps whatever value it already has for field 1.
			if (changeEventMessage != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				// Field 1 is length-delimited: StartSubItem reserves room for the length and
				// EndSubItem fills it in after the nested Write, so each Start token must be
				// passed to its own End.
				var token = ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				ProtoWriter.EndSubItem(token, dest);
			}

			var tournamentId = instance.tournamentId;
			// Scalar fields are written even when zero, unlike the null-checked message fields, so
			// field 2 is always present; as a varint, a negative int32 takes ten bytes.
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tournamentId, dest);
			var intToIntDictionaryMessage = instance.powerUpsRewarded;
			if (intToIntDictionaryMessage != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				var token2 = ProtoWriter.StartSubItem(intToIntDictionaryMessage, dest);
				Write(intToIntDictionaryMessage, dest);
				ProtoWriter.EndSubItem(token2, dest);
			}

			var gameCurrencyAmountGroupMessage = instance.currencyRewarded;
			if (gameCurrencyAmountGroupMessage != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				var token3 = ProtoWriter.StartSubItem(gameCurrencyAmountGroupMessage, dest);
				Write(gameCurrencyAmountGroupMessage, dest);
				ProtoWriter.EndSubItem(token3, dest);
			}
		}
		/// <summary>
		/// Mirrors the Write above field by field: fields 1, 3 and 4 are nested messages merged
		/// into the instance's current values, field 2 is an int32 that overwrites, and anything
		/// else is skipped.
		/// </summary>
		static Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage Read(Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage instance, ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (instance == null)
					{
						Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage @object = new Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage();
						ProtoReader.NoteObject(@object, source);
						instance = @object;
					}
					var baseChangeEvent = instance.baseChangeEvent;
					var token = ProtoReader.StartSubItem(source);
					// The existing baseChangeEvent is passed in so its fields merge with the
					// incoming bytes; the result is assigned back only when non-null.
					var result = Read(baseChangeEvent, source);
					ProtoReader.EndSubItem(token, source);
					var text = result;
					if (text != null)
					{
						instance.baseChangeEvent = text;
					}
				}
				else if (num == 2)
				{
					if (instance == null)
					{
						Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage object2 = new Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage();
						ProtoReader.NoteObject(object2, source);
						instance = object2;
					}
					var tournamentId = source.ReadInt32();
					instance.tournamentId = tournamentId;
				}
				else if (num == 3)
				{
					if (instance == null)
					{
						Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage obj3 = new Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage();
						ProtoReader.NoteObject(obj3, source);
						instance = obj3;
					}
					var powerUpsRewarded = instance.powerUpsRewarded;
					var token2 = ProtoReader.StartSubItem(source);
					var result2 = Read(powerUpsRewarded, source);
					ProtoReader.EndSubItem(token2, source);
					var text2 = result2;
					if (text2 != null)
					{
						instance.powerUpsRewarded = text2;
					}
				}
				else if (num == 4)
				{
					if (instance == null)
					{
						Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage obj5 = new Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage();
						ProtoReader.NoteObject(obj5, source);
						instance = obj5;
					}
					var currencyRewarded = instance.currencyRewarded;
					var token3 = ProtoReader.StartSubItem(source);
					var result3 = Read(currencyRewarded, source);
					ProtoReader.EndSubItem(token3, source);
					var text3 = result3;
					if (text3 != null)
					{
						instance.currencyRewarded = text3;
					}
				}
				else
				{
					if (instance == null)
					{
						Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage obj7 = new Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage();
						ProtoReader.NoteObject(obj7, source);
						instance = obj7;
					}
					source.SkipField();
				}
			}

			// As in the other readers, input with no fields produces a new default object instead
			// of null.
			if (instance == null)
			{
				Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage obj8 = new Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage();
				ProtoReader.NoteObject(obj8, source);
				instance = obj8;
			}
			return instance;
		}


		/// <summary>
		/// Writes fields 1 to 14 of a CompleteBingoGameChangeEventMessage: nested messages (1, 4,
		/// 5, 11, 12) are omitted when null, the seven int32 counters are always written, and the
		/// two int arrays are written one element per header.
		/// </summary>
		static void Write(Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage instance, ProtoBuf.ProtoWriter dest)
		{
			if (instance.GetType() != typeof(Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage), instance.GetType());
			}
			var changeEventMessage = instance.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				var token = ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				ProtoWriter.EndSubItem(token, dest);
			}

			var roomId = instance.roomId;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(roomId, dest);
			var rewardedExperience = instance.rewardedExperience;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(rewardedExperience, dest);
			var rewardedCurrencyAmountGroup = instance.rewardedCurrencyAmountGroup;
			if (rewardedCurrencyAmountGroup != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				var token2 = ProtoWriter.StartSubItem(rewardedCurrencyAmountGroup, dest);
				Write(rewardedCurrencyAmountGroup, dest);
				ProtoWriter.EndSubItem(token2, dest);
			}
			var usedPowerUpMessage = instance.usedPowerUpMessage;
			if (usedPowerUpMessage != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				var token3 = ProtoWriter.StartSubItem(usedPowerUpMessage, dest);
				Write(usedPowerUpMessage, dest);
				ProtoWriter.EndSubItem(token3, dest);
			}
			var cardsBingoed = instance.cardsBingoed;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(cardsBingoed, dest);
			var userDaubs = instance.userDaubs;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(userDaubs, dest);
			var cardsPlayed = instance.cardsPlayed;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(cardsPlayed, dest);
			var boostsUsed = instance.boostsUsed;
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(boostsUsed, dest);
			var numberBingos = instance.numberBingos;
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoWriter.WriteInt32(numberBingos, dest);
			var bonusDaubByType = instance.bonusDaubByType;
			if (bonusDaubByType != null)
			{
				ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
				var token4 = ProtoWriter.StartSubItem(bonusDaubByType, dest);
				Write(bonusDaubByType, dest);
				ProtoWriter.EndSubItem(token4, dest);
			}
			var bingoWinPatternList = instance.bingoWinPatternList;
			if (bingoWinPatternList != null)
			{
				ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
				var token5 = ProtoWriter.StartSubItem(bingoWinPatternList, dest);
				Write(bingoWinPatternList, dest);
				ProtoWriter.EndSubItem(token5, dest);
			}
			var bingoWinRankList = instance.bingoWinRankList;
			if (bingoWinRankList != null)
			{
				// Each element gets its own field-13 header, the unpacked form, which the matching
				// Read accepts alongside the packed form; an empty array writes nothing, the same
				// as a null one.
				foreach (var num in bingoWinRankList)
				{
					ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
					ProtoWriter.WriteInt32(num, dest);
				}
			}
			var bingosByBallIndexList = instance.bingosByBallIndexList;
			// Returning here skips only field 14, the last field, when its list is null; anything
			// written after this block would be skipped too.
			if (bingosByBallIndexList == null)
			{
				return;
			}
			foreach (var num2 in bingosByBallIndexList)
			{
				ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
				ProtoWriter.WriteInt32(num2, dest);
			}
		}
		/// <summary>
		/// Reads a CompleteBingoGameChangeEventMessage, merging into instance when one is given:
		/// int fields 2, 3 and 6–10 overwrite, nested fields merge into current values, and the int
		/// arrays in fields 13 and 14 are extended with the values read.
		/// </summary>
		static Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage Read(Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage instance, ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (instance == null)
					{
						Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage @object = new Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage();
						ProtoReader.NoteObject(@object, source);
						instance = @object;
					}
					var obj = instance.ChangeEventMessage;
					var token = ProtoReader.StartSubItem(source);
					var result = Read(obj, source);
					ProtoReader.EndSubItem(token, source);
					var text = result;
					if (text != null)
					{
						instance.ChangeEventMessage = text;
					}
				}
				else if (num == 2)
				{
					if (instance == null)
					{
						Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage object2 = new Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage();
						ProtoReader.NoteObject(object2, source);
						instance = object2;
					}
					var roomId = source.ReadInt32();
					instance.roomId = roomId;
				}
				else if (num == 3)
				{
					if (instance == null)
					{
						Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage object3 = new Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage();
						ProtoReader.NoteObject(object3, source);
						instance = object3;
					}
					var rewardedExperience = source.ReadInt32();
					instance.rewardedExperience = rewardedExperience;
				}
				else if (num == 4)
				{
					if (instance == null)
					{
						Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage object4 = new Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage();
						ProtoReader.NoteObject(object4, source);
						instance = object4;
					}
					var rewardedCurrencyAmountGroup = instance.rewardedCurrencyAmountGroup;
					var token2 = ProtoReader.StartSubItem(source);
					var result2 = Read(rewardedCurrencyAmountGroup, source);
					ProtoReader.EndSubItem(token2, source);
					var text2 = result2;
					if (text2 != null)
					{
						instance.rewardedCurrencyAmountGroup = text2;
					}
				}
				else if (num == 5)
				{
					if (instance == null)
					{
						Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage object6 = new Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage();
						ProtoReader.NoteObject(object6, source);
						instance = object6;
					}
					var obj3 = instance.usedPowerUpMessage;
					var token3 = ProtoReader.StartSubItem(source);
					var result3 = Read(obj3, source);
					ProtoReader.EndSubItem(token3, source);
					var text3 = result3;
					if (text3 != null)
					{
						instance.usedPowerUpMessage = text3;
					}
				}
				else if (num == 6)
				{
					if (instance == null)
					{
						Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage object8 = new Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage();
						ProtoReader.NoteObject(object8, source);
						instance = object8;
					}
					var cardsBingoed = source.ReadInt32();
					instance.cardsBingoed = cardsBingoed;
				}
				else if (num == 7)
				{
					if (instance == null)
					{
						Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage object9 = new Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage();
						ProtoReader.NoteObject(object9, source);
						instance = object9;
					}
					var userDaubs = source.ReadInt32();
					instance.userDaubs = userDaubs;
				}
				else if (num == 8)
				{
					if (instance == null)
					{
						Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage object10 = new Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage();
						ProtoReader.NoteObject(object10, source);
						instance = object10;
					}
					var cardsPlayed = source.ReadInt32();
					instance.cardsPlayed = cardsPlayed;
				}
				else if (num == 9)
				{
					if (instance == null)
					{
						Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage object11 = new Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage();
						ProtoReader.NoteObject(object11, source);
						instance = object11;
					}
					var boostsUsed = source.ReadInt32();
					instance.boostsUsed = boostsUsed;
				}
				else if (num == 10)
				{
					if (instance == null)
					{
						Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage object12 = new Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage();
						ProtoReader.NoteObject(object12, source);
						instance = object12;
					}
					var numberBingos = source.ReadInt32();
					instance.numberBingos = numberBingos;
				}
				else if (num == 11)
				{
					if (instance == null)
					{
						Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage object13 = new Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage();
						ProtoReader.NoteObject(object13, source);
						instance = object13;
					}
					var obj5 = instance.bonusDaubByType;
					var token4 = ProtoReader.StartSubItem(source);
					var result4 = Read(obj5, source);
					ProtoReader.EndSubItem(token4, source);
					var text4 = result4;
					if (text4 != null)
					{
						instance.bonusDaubByType = text4;
					}
				}
				else if (num == 12)
				{
					if (instance == null)
					{
						Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage object14 = new Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage();
						ProtoReader.NoteObject(object14, source);
						instance = object14;
					}
					var obj7 = instance.bingoWinPatternList;
					var token5 = ProtoReader.StartSubItem(source);
					var result5 = Read(obj7, source);
					ProtoReader.EndSubItem(token5, source);
					var text5 = result5;
					if (text5 != null)
					{
						instance.bingoWinPatternList = text5;
					}
				}
				else if (num == 13)
				{
					if (instance == null)
					{
						Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage object15 = new Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage();
						ProtoReader.NoteObject(object15, source);
						instance = object15;
					}
					var array = instance.bingoWinRankList;
					int[] array2;
					var list = new List<int>();
					// Repeated ints may come packed or unpacked. WireType.String means packed: one
					// length-delimited block of back-to-back varints, read until HasSubValue
					// reports the block is used up. Otherwise each value has its own header and
					// the do-while collects a consecutive run of field 13.
					if (source.WireType == WireType.String)
					{
						var token6 = ProtoReader.StartSubItem(source);
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						ProtoReader.EndSubItem(token6, source);
					}
					else
					{
						// num is reused to hold the field number and later the old array length;
						// the while condition reassigns num before it is next compared, so the
						// field dispatch is unaffected.
						num = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(num));
					}
					var array3 = array;
					int num2;
					if (array == null)
					{
						num2 = 0;
					}
					else
					{
						num2 = array3.Length;
					}
					num = num2;
					// Example: existing {1, 2} plus read values {3} give {1, 2, 3}; a null
					// existing array gives just {3}.
					array2 = new int[num2 + list.Count];
					if (num != 0)
					{
						array.CopyTo(array2, 0);
					}
					// The read values are placed after the num old ones.
					list.CopyTo(array2, num);
					if (array2 != null)
					{
						instance.bingoWinRankList = array2;
					}
				}
				else if (num == 14)
				{
					if (instance == null)
					{
						Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage object16 = new Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage();
						ProtoReader.NoteObject(object16, source);
						instance = object16;
					}
					// Field 14 uses the same packed-or-unpacked reading and append steps as field
					// 13, on bingosByBallIndexList.
					var array4 = instance.bingosByBallIndexList;
					int[] array5;
					var list2 = new List<int>();
					if (source.WireType == WireType.String)
					{
						var token7 = ProtoReader.StartSubItem(source);
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list2.Add(source.ReadInt32());
						}
						ProtoReader.EndSubItem(token7, source);
					}
					else
					{
						num = source.FieldNumber;
						do
						{
							list2.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(num));
					}
					var array6 = array4;
					int num3;
					if (array4 == null)
					{
						num3 = 0;
					}
					else
					{
						num3 = array6.Length;
					}
					num = num3;
					array5 = new int[num3 + list2.Count];
					if (num != 0)
					{
						array4.CopyTo(array5, 0);
					}
					list2.CopyTo(array5, num);
					if (array5 != null)
					{
						instance.bingosByBallIndexList = array5;
					}
				}
				else
				{
					if (instance == null)
					{
						Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage object17 = new Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage();
						ProtoReader.NoteObject(object17, source);
						instance = object17;
					}
					// Unrecognised field numbers are discarded here, so a message carrying extra
					// fields still loads the ones listed above.
					source.SkipField();
				}
			}
			// With no fields in the input, a new default object is still created, registered and
			// returned.
			if (instance == null)
			{
				Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage object18 = new Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage();
				ProtoReader.NoteObject(object18, source);
				instance = object18;
			}
			return instance;
		}

		/// <summary>
		/// Writes a CompleteFlashTournamentRoundChangeEventMessage: two optional nested messages in
		/// fields 1 and 2, then five int32 values in fields 3 to 7 that are always emitted, zeros
		/// included; a derived instance is rejected as in the other writers.
		/// </summary>
		static void Write(Belsavel.Game.ChangeEvents.CompleteFlashTournamentRoundChangeEventMessage instance, ProtoBuf.ProtoWriter dest)
		{
			if (instance.GetType() != typeof(Belsavel.Game.ChangeEvents.CompleteFlashTournamentRoundChangeEventMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.ChangeEvents.CompleteFlashTournamentRoundChangeEventMessage), instance.GetType());
			}
			var changeEventMessage = instance.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				var token = ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			// completeGameMessage is written by the Write overload for its own type inside a
			// length-prefixed sub-item; when it is null, field 2 is absent from the output.
			var completeGameMessage = instance.completeGameMessage;
			if (completeGameMessage != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				var token2 = ProtoWriter.StartSubItem(completeGameMessage, dest);
				Write(completeGameMessage, dest);
				ProtoWriter.EndSubItem(token2, dest);
			}
			// Fields 3 to 7 are plain varints written in ascending field order after the nested
			// messages, with no default-value suppression.
			var bracketId = instance.bracketId;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(bracketId, dest);
			var matchNumber = instance.matchNumber;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(matchNumber, dest);
			var roundNumber = instance.roundNumber;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(roundNumber, dest);
			var score = instance.score;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(score, dest);
			var autoDaubCardCount = instance.autoDaubCardCount;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(autoDaubCardCount, dest);
		}
	}

}
