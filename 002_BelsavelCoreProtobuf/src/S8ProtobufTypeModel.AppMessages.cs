/*
 * Converts several application message types to and from the protobuf wire format through static
 * Write and Read overloads on this partial type model. Each Write first rejects any runtime type
 * other than the exact declared one. It then emits fields in ascending field-number order,
 * wrapping nested messages in length-delimited sub-items and recursing into the Write overload for
 * the nested type. Each Read loops over field headers, dispatches on the field number, creates its
 * target instance lazily, and recurses into the Read overload for the nested type. Unknown fields
 * are skipped, and empty input still yields a fresh default instance, so Read never returns null.
 */
namespace Belsavel.Core.Protobuf
{
	public sealed partial class S8ProtobufTypeModel : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Decodes a friend profile, merging into obj when the caller passes an existing instance:
		/// scalars are overwritten, non-null strings replace earlier values, the nested room
		/// collection is merged, and completedQuestIds is appended to. Field numbers are 1
		/// profileId, 2 fbuid, 3 name, 4 level, 5 bingos, 6 daubs, 7 cardsPlayed, 8 boostsUsed, 9
		/// completedQuestIds, 10 userRoomCollectionMap, 11 experience, 12 tournamentsPlayed and 13
		/// highestTournamentRank.
		/// </summary>
		private static Belsavel.Game.Social.Message.AppFriendProfileMessage Read(Belsavel.Game.Social.Message.AppFriendProfileMessage obj, ProtoBuf.ProtoReader reader)
		{
			int field;
			// ReadFieldHeader returns 0 at the end of the current message or of the enclosing
			// sub-item, so the loop stops at the right boundary when this method is called for a
			// nested message.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				// Each failed test falls through to the next number. Only the innermost branch
				// handles numbers that match none of them, so adding a field means adding another
				// level to this chain.
				if (field != 1)
				{
					if (field != 2)
					{
						if (field != 3)
						{
							if (field != 4)
							{
								if (field != 5)
								{
									if (field != 6)
									{
										if (field != 7)
										{
											if (field != 8)
											{
												// Field 10 is tested before field 9. Every test is
												// an exact match, so this order does not change
												// which branch a given number reaches.
												if (field != 10)
												{
													if (field != 9)
													{
														if (field != 11)
														{
															if (field != 12)
															{
																if (field != 13)
																{
																	// Even an unrecognised field forces creation, so the
																	// caller receives an instance when every field in
																	// the input was unknown.
																	if (obj == null)
																	{
																		Belsavel.Game.Social.Message.AppFriendProfileMessage created = new Belsavel.Game.Social.Message.AppFriendProfileMessage();
																		// The new instance is registered with the reader
																		// before any field is stored on it, in the same way
																		// at every creation point in this file.
																		ProtoBuf.ProtoReader.NoteObject(created, reader);
																		obj = created;
																	}
																	// The unknown field's payload is discarded according
																	// to its wire type. It is not kept on obj, so a
																	// later Write of this object will not reproduce it.
																	reader.SkipField();
																}
																else
																{
																	if (obj == null)
																	{
																		Belsavel.Game.Social.Message.AppFriendProfileMessage created = new Belsavel.Game.Social.Message.AppFriendProfileMessage();
																		ProtoBuf.ProtoReader.NoteObject(created, reader);
																		obj = created;
																	}
																	// A repeated occurrence of a scalar field simply
																	// overwrites the previous one, so the last value in
																	// the stream wins.
																	var highestTournamentRank = reader.ReadInt32();
																	obj.highestTournamentRank = highestTournamentRank;
																}
															}
															else
															{
																if (obj == null)
																{
																	Belsavel.Game.Social.Message.AppFriendProfileMessage created = new Belsavel.Game.Social.Message.AppFriendProfileMessage();
																	ProtoBuf.ProtoReader.NoteObject(created, reader);
																	obj = created;
																}
																var tournamentsPlayed = reader.ReadInt32();
																obj.tournamentsPlayed = tournamentsPlayed;
															}
														}
														else
														{
															if (obj == null)
															{
																Belsavel.Game.Social.Message.AppFriendProfileMessage created = new Belsavel.Game.Social.Message.AppFriendProfileMessage();
																ProtoBuf.ProtoReader.NoteObject(created, reader);
																obj = created;
															}
															// Read as a 64-bit varint, unlike the neighbouring
															// counters, so values beyond the int range survive
															// decoding.
															var experience = reader.ReadInt64();
															obj.experience = experience;
														}
													}
													else
													{
														if (obj == null)
														{
															Belsavel.Game.Social.Message.AppFriendProfileMessage created = new Belsavel.Game.Social.Message.AppFriendProfileMessage();
															ProtoBuf.ProtoReader.NoteObject(created, reader);
															obj = created;
														}
														// Repeated ints are merged by concatenation: values
														// from this occurrence are appended after whatever
														// the array already holds, whether it came from the
														// caller's object or from an earlier occurrence in
														// this stream.
														int[] existing = obj.completedQuestIds;
														int[] merged;
														var values = new System.Collections.Generic.List<int>();
														// A length-delimited wire type means a packed block
														// of varints. Any other wire type means one unpacked
														// value per field header.
														if (reader.WireType == ProtoBuf.WireType.String)
														{
															// StartSubItem reads the block length, and
															// HasSubValue stays true only while bytes remain
															// inside that block. Every packed value is consumed
															// before EndSubItem restores the outer limit.
															var token = ProtoBuf.ProtoReader.StartSubItem(reader);
															while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
															{
																values.Add(reader.ReadInt32());
															}
															ProtoBuf.ProtoReader.EndSubItem(token, reader);
														}
														else
														{
															// TryReadFieldHeader consumes the next header only
															// when it carries this same field number. A run of
															// adjacent entries is gathered here in one pass,
															// while a later non-adjacent entry re-enters through
															// the outer loop and is appended separately.
															int fieldNumber = reader.FieldNumber;
															do
															{
																values.Add(reader.ReadInt32());
															} while (reader.TryReadFieldHeader(fieldNumber));
														}
														// A null existing array counts as length 0, so the
														// copy below is skipped and CopyTo is never called
														// on null.
														int[] source = existing;
														int existingLength;
														if (existing == null)
														{
															existingLength = 0;
														}
														else
														{
															existingLength = source.Length;
														}
														int offset = existingLength;
														// For example, existing {4, 9} and a decoded {11}
														// give offset 2 and a 3-element array: the existing
														// values land at indexes 0 and 1, and 11 lands at
														// index 2.
														merged = new int[offset + values.Count];
														if (offset != 0)
														{
															existing.CopyTo(merged, 0);
														}
														values.CopyTo(merged, offset);
														// A new array is allocated on every occurrence. A
														// zero-length packed block with no prior array
														// therefore still leaves completedQuestIds as an
														// empty, non-null array.
														var result = merged;
														if (result != null)
														{
															obj.completedQuestIds = result;
														}
													}
												}
												else
												{
													if (obj == null)
													{
														Belsavel.Game.Social.Message.AppFriendProfileMessage created = new Belsavel.Game.Social.Message.AppFriendProfileMessage();
														ProtoBuf.ProtoReader.NoteObject(created, reader);
														obj = created;
													}
													// The current nested instance, possibly null, is
													// passed down so the nested Read merges into it or
													// creates one when it is null.
													Belsavel.Game.Collectibles.UserRoomCollectionListMessage current = obj.userRoomCollectionMap;
													// The token from StartSubItem must be handed back to
													// EndSubItem after the nested Read. This leaves the
													// reader positioned just past the sub-message and
													// restores the outer length limit.
													var token = ProtoBuf.ProtoReader.StartSubItem(reader);
													var message = Read(current, reader);
													ProtoBuf.ProtoReader.EndSubItem(token, reader);
													Belsavel.Game.Collectibles.UserRoomCollectionListMessage value = message;
													if (value != null)
													{
														obj.userRoomCollectionMap = value;
													}
												}
											}
											else
											{
												if (obj == null)
												{
													Belsavel.Game.Social.Message.AppFriendProfileMessage created = new Belsavel.Game.Social.Message.AppFriendProfileMessage();
													ProtoBuf.ProtoReader.NoteObject(created, reader);
													obj = created;
												}
												var boostsUsed = reader.ReadInt32();
												obj.boostsUsed = boostsUsed;
											}
										}
										else
										{
											if (obj == null)
											{
												Belsavel.Game.Social.Message.AppFriendProfileMessage created = new Belsavel.Game.Social.Message.AppFriendProfileMessage();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											var cardsPlayed = reader.ReadInt32();
											obj.cardsPlayed = cardsPlayed;
										}
									}
									else
									{
										if (obj == null)
										{
											Belsavel.Game.Social.Message.AppFriendProfileMessage created = new Belsavel.Game.Social.Message.AppFriendProfileMessage();
											ProtoBuf.ProtoReader.NoteObject(created, reader);
											obj = created;
										}
										var daubs = reader.ReadInt32();
										obj.daubs = daubs;
									}
								}
								else
								{
									if (obj == null)
									{
										Belsavel.Game.Social.Message.AppFriendProfileMessage created = new Belsavel.Game.Social.Message.AppFriendProfileMessage();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									var bingos = reader.ReadInt32();
									obj.bingos = bingos;
								}
							}
							else
							{
								if (obj == null)
								{
									Belsavel.Game.Social.Message.AppFriendProfileMessage created = new Belsavel.Game.Social.Message.AppFriendProfileMessage();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								var level = reader.ReadInt32();
								obj.level = level;
							}
						}
						else
						{
							if (obj == null)
							{
								Belsavel.Game.Social.Message.AppFriendProfileMessage created = new Belsavel.Game.Social.Message.AppFriendProfileMessage();
								ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							// Only a non-null string replaces the stored name, so a null from the
							// reader never clears a value set earlier.
							var name = reader.ReadString();
							if (name != null)
							{
								obj.name = name;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							Belsavel.Game.Social.Message.AppFriendProfileMessage created = new Belsavel.Game.Social.Message.AppFriendProfileMessage();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						var fbuid = reader.ReadString();
						if (fbuid != null)
						{
							obj.fbuid = fbuid;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						Belsavel.Game.Social.Message.AppFriendProfileMessage created = new Belsavel.Game.Social.Message.AppFriendProfileMessage();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					var profileId = reader.ReadString();
					if (profileId != null)
					{
						obj.profileId = profileId;
					}
				}
			}
			// Reached with obj still null only when the caller passed null and the input held no
			// fields at all. The result is a default-constructed instance.
			if (obj == null)
			{
				Belsavel.Game.Social.Message.AppFriendProfileMessage created = new Belsavel.Game.Social.Message.AppFriendProfileMessage();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			return obj;
		}
		/// <summary>
		/// Encodes a gift collection as fields 1, 3, 4, 5 and 6. No field 2 is written, and the
		/// matching Read has no branch for it either. obj must not be null, because GetType is
		/// called on it first.
		/// </summary>
		private static void Write(Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage obj, ProtoBuf.ProtoWriter writer)
		{
			// Only the exact type is accepted. A derived instance throws instead of being silently
			// written as the base, since no subtype information is encoded.
			if (obj.GetType() != typeof(Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage), obj.GetType());
			}
			var giftId = obj.giftId;
			// A null string is omitted entirely. Reading it back leaves the target's field
			// untouched rather than setting it to null.
			if (giftId != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(giftId, writer);
			}
			var profileId = obj.profileId;
			if (profileId != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(profileId, writer);
			}
			var giftItemId = obj.giftItemId;
			// Scalars are written unconditionally, even when zero. For example, giftItemId 0 still
			// costs 2 bytes: a one-byte tag (field 4, varint) and a one-byte value. A negative
			// int32 is sign-extended to a 10-byte varint.
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(giftItemId, writer);
			Belsavel.Currency.GameCurrencyAmountGroupMessage currencyRewarded = obj.currencyRewarded;
			if (currencyRewarded != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
				// StartSubItem reserves a length prefix that EndSubItem fills in, so the recursive
				// Write must complete between the two calls. The overload is chosen by the static
				// type GameCurrencyAmountGroupMessage.
				var token = ProtoBuf.ProtoWriter.StartSubItem(currencyRewarded, writer);
				Write(currencyRewarded, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			IntToIntDictionaryMessage powerupIdsGiven = obj.powerupIdsGiven;
			if (powerupIdsGiven != null)
			{
				// Same sub-item pattern as field 5, with the writer for IntToIntDictionaryMessage.
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
				var token = ProtoBuf.ProtoWriter.StartSubItem(powerupIdsGiven, writer);
				Write(powerupIdsGiven, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		/// <summary>
		/// Mirrors the Write above: fields 1 and 3 are strings, 4 is an int32, and 5 and 6 are
		/// nested messages merged into any existing instances. Field 2 and any other number are
		/// skipped.
		/// </summary>
		private static Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage Read(Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage obj, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field != 1)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (field != 5)
							{
								if (field != 6)
								{
									if (obj == null)
									{
										Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage created = new Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									// Skipped fields, including field 2, leave no trace on obj.
									reader.SkipField();
								}
								else
								{
									if (obj == null)
									{
										Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage created = new Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									IntToIntDictionaryMessage current = obj.powerupIdsGiven;
									var token = ProtoBuf.ProtoReader.StartSubItem(reader);
									// The nested Read consumes only the bytes inside this sub-item
									// because the reader's limit was narrowed by StartSubItem.
									var message = Read(current, reader);
									ProtoBuf.ProtoReader.EndSubItem(token, reader);
									IntToIntDictionaryMessage value = message;
									// The assignment is guarded on a non-null result, so the
									// existing nested instance stays in place whenever nothing new
									// comes back.
									if (value != null)
									{
										obj.powerupIdsGiven = value;
									}
								}
							}
							else
							{
								if (obj == null)
								{
									Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage created = new Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								Belsavel.Currency.GameCurrencyAmountGroupMessage current = obj.currencyRewarded;
								var token = ProtoBuf.ProtoReader.StartSubItem(reader);
								var message = Read(current, reader);
								ProtoBuf.ProtoReader.EndSubItem(token, reader);
								Belsavel.Currency.GameCurrencyAmountGroupMessage value = message;
								if (value != null)
								{
									obj.currencyRewarded = value;
								}
							}
						}
						else
						{
							if (obj == null)
							{
								Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage created = new Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage();
								ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							// A plain int32 varint read. A later occurrence of field 4 overwrites
							// this one.
							var giftItemId = reader.ReadInt32();
							obj.giftItemId = giftItemId;
						}
					}
					else
					{
						if (obj == null)
						{
							Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage created = new Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						var profileId = reader.ReadString();
						if (profileId != null)
						{
							obj.profileId = profileId;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage created = new Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					var giftId = reader.ReadString();
					if (giftId != null)
					{
						obj.giftId = giftId;
					}
				}
			}
			if (obj == null)
			{
				Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage created = new Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			return obj;
		}
		/// <summary>
		/// Encodes an item as seven fields. Fields 2, 3 and 4 are three separate currency groups of
		/// the same type, each written through the same nested Write under its own field number. A
		/// null group is omitted, while both trailing int32 fields are always emitted.
		/// </summary>
		private static void Write(Belsavel.Game.AppItemMessage obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(Belsavel.Game.AppItemMessage))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.AppItemMessage), obj.GetType());
			}
			// Field 1 wraps an ItemMessage as a length-delimited sub-message, skipped entirely
			// when null.
			Belsavel.Items.ItemMessage baseItem = obj.baseItem;
			if (baseItem != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				var token = ProtoBuf.ProtoWriter.StartSubItem(baseItem, writer);
				Write(baseItem, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			Belsavel.Currency.GameCurrencyAmountGroupMessage currencyCostGroup = obj.currencyCostGroup;
			if (currencyCostGroup != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				var token = ProtoBuf.ProtoWriter.StartSubItem(currencyCostGroup, writer);
				Write(currencyCostGroup, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			Belsavel.Currency.GameCurrencyAmountGroupMessage discountedCurrencyCostGroup = obj.discountedCurrencyCostGroup;
			if (discountedCurrencyCostGroup != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				var token = ProtoBuf.ProtoWriter.StartSubItem(discountedCurrencyCostGroup, writer);
				Write(discountedCurrencyCostGroup, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			Belsavel.Currency.GameCurrencyAmountGroupMessage currencyRewardGroup = obj.currencyRewardGroup;
			if (currencyRewardGroup != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				var token = ProtoBuf.ProtoWriter.StartSubItem(currencyRewardGroup, writer);
				Write(currencyRewardGroup, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// A null image is left out, just like the null sub-messages above it.
			var image = obj.image;
			if (image != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(image, writer);
			}
			var boostRewardQuantity = obj.boostRewardQuantity;
			// boostRewardQuantity and giftDisplayOrder are written even when zero, so a default
			// item still produces at least 4 bytes for these two fields.
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(boostRewardQuantity, writer);
			var giftDisplayOrder = obj.giftDisplayOrder;
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(giftDisplayOrder, writer);
		}
		/// <summary>
		/// Decodes an item, merging nested currency groups and the base item into any instances
		/// already on obj. Strings and int32 fields replace earlier values, and unknown numbers are
		/// skipped.
		/// </summary>
		private static Belsavel.Game.AppItemMessage Read(Belsavel.Game.AppItemMessage obj, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field != 1)
				{
					if (field != 2)
					{
						if (field != 3)
						{
							if (field != 4)
							{
								if (field != 5)
								{
									if (field != 6)
									{
										if (field != 7)
										{
											if (obj == null)
											{
												Belsavel.Game.AppItemMessage created = new Belsavel.Game.AppItemMessage();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											reader.SkipField();
										}
										else
										{
											if (obj == null)
											{
												Belsavel.Game.AppItemMessage created = new Belsavel.Game.AppItemMessage();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											var giftDisplayOrder = reader.ReadInt32();
											obj.giftDisplayOrder = giftDisplayOrder;
										}
									}
									else
									{
										if (obj == null)
										{
											Belsavel.Game.AppItemMessage created = new Belsavel.Game.AppItemMessage();
											ProtoBuf.ProtoReader.NoteObject(created, reader);
											obj = created;
										}
										var boostRewardQuantity = reader.ReadInt32();
										obj.boostRewardQuantity = boostRewardQuantity;
									}
								}
								else
								{
									if (obj == null)
									{
										Belsavel.Game.AppItemMessage created = new Belsavel.Game.AppItemMessage();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									var image = reader.ReadString();
									if (image != null)
									{
										obj.image = image;
									}
								}
							}
							else
							{
								if (obj == null)
								{
									Belsavel.Game.AppItemMessage created = new Belsavel.Game.AppItemMessage();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								// Fields 2, 3 and 4 share a type but each merges into its own
								// property, so the field number alone decides which currency group
								// is updated.
								Belsavel.Currency.GameCurrencyAmountGroupMessage current = obj.currencyRewardGroup;
								var token = ProtoBuf.ProtoReader.StartSubItem(reader);
								var message = Read(current, reader);
								ProtoBuf.ProtoReader.EndSubItem(token, reader);
								Belsavel.Currency.GameCurrencyAmountGroupMessage value = message;
								if (value != null)
								{
									obj.currencyRewardGroup = value;
								}
							}
						}
						else
						{
							if (obj == null)
							{
								Belsavel.Game.AppItemMessage created = new Belsavel.Game.AppItemMessage();
								ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							Belsavel.Currency.GameCurrencyAmountGroupMessage current = obj.discountedCurrencyCostGroup;
							var token = ProtoBuf.ProtoReader.StartSubItem(reader);
							var message = Read(current, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							Belsavel.Currency.GameCurrencyAmountGroupMessage value = message;
							if (value != null)
							{
								obj.discountedCurrencyCostGroup = value;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							Belsavel.Game.AppItemMessage created = new Belsavel.Game.AppItemMessage();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						Belsavel.Currency.GameCurrencyAmountGroupMessage current = obj.currencyCostGroup;
						var token = ProtoBuf.ProtoReader.StartSubItem(reader);
						var message = Read(current, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						Belsavel.Currency.GameCurrencyAmountGroupMessage value = message;
						if (value != null)
						{
							obj.currencyCostGroup = value;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						Belsavel.Game.AppItemMessage created = new Belsavel.Game.AppItemMessage();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// The base item is merged through the ItemMessage Read overload, selected by
					// the static type of current.
					Belsavel.Items.ItemMessage current = obj.baseItem;
					var token = ProtoBuf.ProtoReader.StartSubItem(reader);
					var message = Read(current, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					Belsavel.Items.ItemMessage value = message;
					if (value != null)
					{
						obj.baseItem = value;
					}
				}
			}
			// Reached with obj null only for an empty message read into a null target. A default
			// item is returned in that case.
			if (obj == null)
			{
				Belsavel.Game.AppItemMessage created = new Belsavel.Game.AppItemMessage();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			return obj;
		}
		/// <summary>
		/// Encodes a reward as an optional nested currency group in field 1 and an always-written
		/// int32 in field 2. obj must be non-null and of the exact type.
		/// </summary>
		private static void Write(Belsavel.Game.Rewards.AppRewardMessage obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(Belsavel.Game.Rewards.AppRewardMessage))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Rewards.AppRewardMessage), obj.GetType());
			}
			Belsavel.Currency.GameCurrencyAmountGroupMessage currencyReward = obj.currencyReward;
			if (currencyReward != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				var token = ProtoBuf.ProtoWriter.StartSubItem(currencyReward, writer);
				Write(currencyReward, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			var powerUpRewardQuantity = obj.powerUpRewardQuantity;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			// Written even when zero. A default reward with no currency group therefore encodes as
			// exactly 2 bytes: a tag for field 2 and a value of 0.
			ProtoBuf.ProtoWriter.WriteInt32(powerUpRewardQuantity, writer);
		}
		/// <summary>
		/// Decodes a reward: field 1 merges into any existing currency group, field 2 overwrites
		/// the quantity, and other numbers are skipped.
		/// </summary>
		private static Belsavel.Game.Rewards.AppRewardMessage Read(Belsavel.Game.Rewards.AppRewardMessage obj, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field != 1)
				{
					if (field != 2)
					{
						if (obj == null)
						{
							Belsavel.Game.Rewards.AppRewardMessage created = new Belsavel.Game.Rewards.AppRewardMessage();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						reader.SkipField();
					}
					else
					{
						if (obj == null)
						{
							Belsavel.Game.Rewards.AppRewardMessage created = new Belsavel.Game.Rewards.AppRewardMessage();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						var powerUpRewardQuantity = reader.ReadInt32();
						obj.powerUpRewardQuantity = powerUpRewardQuantity;
					}
				}
				else
				{
					if (obj == null)
					{
						Belsavel.Game.Rewards.AppRewardMessage created = new Belsavel.Game.Rewards.AppRewardMessage();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// With a null currencyReward, the nested Read is expected to create the
					// instance itself. The result is stored only when non-null.
					Belsavel.Currency.GameCurrencyAmountGroupMessage current = obj.currencyReward;
					var token = ProtoBuf.ProtoReader.StartSubItem(reader);
					var message = Read(current, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					Belsavel.Currency.GameCurrencyAmountGroupMessage value = message;
					if (value != null)
					{
						obj.currencyReward = value;
					}
				}
			}
			if (obj == null)
			{
				Belsavel.Game.Rewards.AppRewardMessage created = new Belsavel.Game.Rewards.AppRewardMessage();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			return obj;
		}
		/// <summary>
		/// Encodes user info: an optional nested base message in field 1, followed by an int32, an
		/// int64 and a bool that are always written. obj must be non-null and of the exact type.
		/// </summary>
		private static void Write(Belsavel.Game.AppUserInfoMessage obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(Belsavel.Game.AppUserInfoMessage))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.AppUserInfoMessage), obj.GetType());
			}
			Belsavel.Core.GameContext.UserInfoMessage baseUserInfoMessage = obj.baseUserInfoMessage;
			if (baseUserInfoMessage != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				var token = ProtoBuf.ProtoWriter.StartSubItem(baseUserInfoMessage, writer);
				Write(baseUserInfoMessage, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			var cardsShownPerPage = obj.cardsShownPerPage;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(cardsShownPerPage, writer);
			var prevSpecialBonusTime = obj.prevSpecialBonusTime;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			// prevSpecialBonusTime uses a 64-bit varint, so its full long range round-trips
			// through the matching ReadInt64 below.
			ProtoBuf.ProtoWriter.WriteInt64(prevSpecialBonusTime, writer);
			var showFlashingTiles = obj.showFlashingTiles;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			// A bool goes out as a varint of 0 or 1, always emitted, so false also occupies a
			// header and one byte.
			ProtoBuf.ProtoWriter.WriteBoolean(showFlashingTiles, writer);
		}
		/// <summary>
		/// Decodes user info, merging field 1 into any existing base message and overwriting fields
		/// 2 to 4. Other field numbers are skipped.
		/// </summary>
		private static Belsavel.Game.AppUserInfoMessage Read(Belsavel.Game.AppUserInfoMessage obj, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field != 1)
				{
					if (field != 2)
					{
						if (field != 3)
						{
							if (field != 4)
							{
								if (obj == null)
								{
									Belsavel.Game.AppUserInfoMessage created = new Belsavel.Game.AppUserInfoMessage();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								reader.SkipField();
							}
							else
							{
								if (obj == null)
								{
									Belsavel.Game.AppUserInfoMessage created = new Belsavel.Game.AppUserInfoMessage();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								// Any nonzero varint decodes to true under the protobuf bool
								// convention applied by ReadBoolean.
								var showFlashingTiles = reader.ReadBoolean();
								obj.showFlashingTiles = showFlashingTiles;
							}
						}
						else
						{
							if (obj == null)
							{
								Belsavel.Game.AppUserInfoMessage created = new Belsavel.Game.AppUserInfoMessage();
								ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							// Must stay ReadInt64 to match WriteInt64 in the writer. Reading it as
							// int32 would not accept values outside the int range.
							var prevSpecialBonusTime = reader.ReadInt64();
							obj.prevSpecialBonusTime = prevSpecialBonusTime;
						}
					}
					else
					{
						if (obj == null)
						{
							Belsavel.Game.AppUserInfoMessage created = new Belsavel.Game.AppUserInfoMessage();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						var cardsShownPerPage = reader.ReadInt32();
						obj.cardsShownPerPage = cardsShownPerPage;
					}
				}
				else
				{
					if (obj == null)
					{
						Belsavel.Game.AppUserInfoMessage created = new Belsavel.Game.AppUserInfoMessage();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// The existing base message is passed down so its fields merge with, rather
					// than being replaced by, the incoming sub-message.
					Belsavel.Core.GameContext.UserInfoMessage current = obj.baseUserInfoMessage;
					var token = ProtoBuf.ProtoReader.StartSubItem(reader);
					var message = Read(current, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					Belsavel.Core.GameContext.UserInfoMessage value = message;
					if (value != null)
					{
						obj.baseUserInfoMessage = value;
					}
				}
			}
			if (obj == null)
			{
				Belsavel.Game.AppUserInfoMessage created = new Belsavel.Game.AppUserInfoMessage();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			return obj;
		}
		/// <summary>
		/// Encodes an item amount as two int32 varints, both always written. A default instance
		/// therefore takes 4 bytes: a one-byte tag and a one-byte zero for each field.
		/// </summary>
		private static void Write(Belsavel.Game.AppUserItemAmountMessage obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(Belsavel.Game.AppUserItemAmountMessage))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.AppUserItemAmountMessage), obj.GetType());
			}
			var metaItemId = obj.metaItemId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(metaItemId, writer);
			var count = obj.count;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(count, writer);
		}
		/// <summary>
		/// Decodes an item amount: field 1 sets metaItemId, field 2 sets count, and a repeated
		/// field keeps its last value. Other numbers are skipped after obj has been created.
		/// </summary>
		private static Belsavel.Game.AppUserItemAmountMessage Read(Belsavel.Game.AppUserItemAmountMessage obj, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field != 1)
				{
					if (field != 2)
					{
						if (obj == null)
						{
							Belsavel.Game.AppUserItemAmountMessage created = new Belsavel.Game.AppUserItemAmountMessage();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						reader.SkipField();
					}
					else
					{
						if (obj == null)
						{
							Belsavel.Game.AppUserItemAmountMessage created = new Belsavel.Game.AppUserItemAmountMessage();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						var count = reader.ReadInt32();
						obj.count = count;
					}
				}
				else
				{
					if (obj == null)
					{
						Belsavel.Game.AppUserItemAmountMessage created = new Belsavel.Game.AppUserItemAmountMessage();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					var metaItemId = reader.ReadInt32();
					obj.metaItemId = metaItemId;
				}
			}
			// Empty input read into a null target yields a new instance with both counts at their
			// defaults.
			if (obj == null)
			{
				Belsavel.Game.AppUserItemAmountMessage created = new Belsavel.Game.AppUserItemAmountMessage();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			return obj;
		}
	}
}
