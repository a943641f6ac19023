/*
 * Encodes and decodes messages about cards, cards-per-page settings, daily bonus claims,
 * tournament reward collection, collection rewards and power-up package purchases in the protobuf
 * wire format, using hand-written static Read and Write overloads on the partial type model. Each
 * Write first insists on the exact runtime type, then emits fields in ascending field-number
 * order. Nested messages are wrapped in length-delimited sub-items and passed to the overload
 * matching the nested field's static type. Each Read loops over field headers until none remain,
 * creates its target on demand and registers it through NoteObject, and merges nested values into
 * instances the target already holds.
 */
#pragma warning disable CS1591, CS0169, CS0649, CS8019, CS8981, CS1587, CS1573

namespace Belsavel.Core.Protobuf
{
    /// <summary>Holds the Protocol Buffer TypeModel</summary>
    public sealed partial class S8ProtobufTypeModel : ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Merges a power-up package purchase event from the reader into obj, or into a new
        /// instance when obj is null. Field 1 is the nested change event, 2 an int32 item id, 3 a
        /// string, 4 a nested int-to-int dictionary and 5 a nested currency group. Fields that
        /// never appear in the stream keep whatever value obj already had.
        /// </summary>
        private static Belsavel.Game.PowerUp.ChangeEvents.BuyPowerUpPackageChangeEventMessage Read(Belsavel.Game.PowerUp.ChangeEvents.BuyPowerUpPackageChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. A field number that appears twice is handled twice: scalars keep the last
            // value read, and nested messages are merged into the same object.
            while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
            case 1:
            {
                // The instance is created lazily on the first field, so a caller-supplied obj is
                // updated in place. NoteObject registers a newly created instance with the reader
                // before any of its fields are filled in.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.PowerUp.ChangeEvents.BuyPowerUpPackageChangeEventMessage(), source); }
                // StartSubItem reads the length prefix and confines the reader to the nested
                // message. The token must reach EndSubItem after the nested Read so the outer loop
                // resumes exactly after the nested bytes. Skipping that call would leave the
                // reader misaligned.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                // Passing the current nested value in lets a repeated field 1 merge into one
                // object rather than replacing it. The call goes to the ChangeEventMessage
                // overload because of the argument's static type.
                Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = Read(obj.ChangeEventMessage, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                // The null check keeps the existing nested value if the nested Read yields
                // nothing.
                if (changeEventMessage != null) { obj.ChangeEventMessage = changeEventMessage; }
                break;
            }
            case 2:
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.PowerUp.ChangeEvents.BuyPowerUpPackageChangeEventMessage(), source); }
                // The varint is decoded as int32. When the field repeats, the earlier value is
                // overwritten.
                obj.itemId = source.ReadInt32();
                break;
            case 3:
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.PowerUp.ChangeEvents.BuyPowerUpPackageChangeEventMessage(), source); }
                string hash = source.ReadString();
                // A null result leaves any hash already stored untouched. An empty string is
                // non-null, so it is still assigned.
                if (hash != null) { obj.hash = hash; }
                break;
            }
            case 4:
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.PowerUp.ChangeEvents.BuyPowerUpPackageChangeEventMessage(), source); }
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                IntToIntDictionaryMessage powerUpsAdded = Read(obj.powerUpsAdded, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (powerUpsAdded != null) { obj.powerUpsAdded = powerUpsAdded; }
                break;
            }
            case 5:
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.PowerUp.ChangeEvents.BuyPowerUpPackageChangeEventMessage(), source); }
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                Belsavel.Currency.GameCurrencyAmountGroupMessage clientCostSpent = Read(obj.clientCostSpent, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (clientCostSpent != null) { obj.clientCostSpent = clientCostSpent; }
                break;
            }
            default:
                // Unknown field numbers are skipped rather than rejected, so a payload carrying
                // extra fields still decodes. The object is still created, so the caller never
                // receives null after such a field.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.PowerUp.ChangeEvents.BuyPowerUpPackageChangeEventMessage(), source); }
                source.SkipField();
                break;
            }
            // A zero-length message, with no fields at all, still produces a fresh instance, so
            // this Read always returns a non-null object.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.PowerUp.ChangeEvents.BuyPowerUpPackageChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes a card cap schedule as a single optional nested dictionary in field 1. The
        /// exact-type check throws for any subclass instead of writing it as its base type. This
        /// serializer encodes only the base type's fields.
        /// </summary>
        private static void Write(Belsavel.Game.CardCapScheduleMessage obj, ProtoBuf.ProtoWriter dest) {
            if (((object)obj).GetType() != typeof(Belsavel.Game.CardCapScheduleMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.CardCapScheduleMessage), ((object)obj).GetType()); }
            // A null dictionary writes no field at all. On reading, the target's cardCapSchedule
            // therefore keeps its prior value.
            if (obj.cardCapSchedule != null)
            {
                // WireType.String is protobuf's length-delimited wire type and carries nested
                // messages. StartSubItem begins the length-delimited region, and EndSubItem
                // completes it with the nested content's byte length once that content has been
                // written.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.cardCapSchedule, dest);
                Write(obj.cardCapSchedule, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Merges a card cap schedule. Only field 1 is recognised, and every other field is
        /// skipped.
        /// </summary>
        private static Belsavel.Game.CardCapScheduleMessage Read(Belsavel.Game.CardCapScheduleMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
            case 1:
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.CardCapScheduleMessage(), source); }
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                // Passing the existing dictionary in merges entries from repeated occurrences of
                // field 1 into the same object rather than starting a new one.
                IntToIntDictionaryMessage cardCapSchedule = Read(obj.cardCapSchedule, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (cardCapSchedule != null) { obj.cardCapSchedule = cardCapSchedule; }
                break;
            }
            default:
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.CardCapScheduleMessage(), source); }
                source.SkipField();
                break;
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.CardCapScheduleMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes a card cost. The cardCount field is always emitted, even when it is zero, while
        /// the currency group is emitted only when non-null.
        /// </summary>
        private static void Write(Belsavel.Game.CardCostMessage obj, ProtoBuf.ProtoWriter dest) {
            if (((object)obj).GetType() != typeof(Belsavel.Game.CardCostMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.CardCostMessage), ((object)obj).GetType()); }
            // The int32 is written as a varint after a header of (fieldNumber << 3) | wireType.
            // For cardCount 5 that is (1 << 3) | 0 = 0x08 followed by 0x05, two bytes in all. A
            // negative count takes ten bytes under standard int32 varint encoding.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.cardCount, dest);
            if (obj.currencyCostGroup != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.currencyCostGroup, dest);
                Write(obj.currencyCostGroup, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Merges a card cost: field 1 holds the card count and field 2 holds the nested currency
        /// cost group.
        /// </summary>
        private static Belsavel.Game.CardCostMessage Read(Belsavel.Game.CardCostMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
            case 1:
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.CardCostMessage(), source); }
                // A missing field 1 leaves cardCount as it was, which is the type's default when a
                // new instance has just been created.
                obj.cardCount = source.ReadInt32();
                break;
            case 2:
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.CardCostMessage(), source); }
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                // The currency group is read through its own overload, which follows the same
                // create-on-demand and merge rules for its fields.
                Belsavel.Currency.GameCurrencyAmountGroupMessage currencyCostGroup = Read(obj.currencyCostGroup, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (currencyCostGroup != null) { obj.currencyCostGroup = currencyCostGroup; }
                break;
            }
            default:
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.CardCostMessage(), source); }
                source.SkipField();
                break;
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.CardCostMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes a cards-per-page change event, with the base change event optional in field 1 and
        /// the count always in field 2. With no base event and cardsShownPerPage 20, the output is
        /// just 0x10 0x14: header (2 &lt;&lt; 3) | 0 = 16, then 20 as a one-byte varint.
        /// </summary>
        private static void Write(Belsavel.Game.ChangeEvents.CardsShownPerPageChangeEventMessage obj, ProtoBuf.ProtoWriter dest) {
            if (((object)obj).GetType() != typeof(Belsavel.Game.ChangeEvents.CardsShownPerPageChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.ChangeEvents.CardsShownPerPageChangeEventMessage), ((object)obj).GetType()); }
            if (obj.ChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            // This field is written unconditionally, so readers always see a value, including
            // zero.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.cardsShownPerPage, dest);
        }

        /// <summary>
        /// Merges a cards-per-page change event. Field 1 merges into the existing base event, and
        /// field 2 overwrites the count.
        /// </summary>
        private static Belsavel.Game.ChangeEvents.CardsShownPerPageChangeEventMessage Read(Belsavel.Game.ChangeEvents.CardsShownPerPageChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
            case 1:
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.ChangeEvents.CardsShownPerPageChangeEventMessage(), source); }
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = Read(obj.ChangeEventMessage, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (changeEventMessage != null) { obj.ChangeEventMessage = changeEventMessage; }
                break;
            }
            case 2:
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.ChangeEvents.CardsShownPerPageChangeEventMessage(), source); }
                // When field 2 repeats, the last count read wins.
                obj.cardsShownPerPage = source.ReadInt32();
                break;
            default:
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.ChangeEvents.CardsShownPerPageChangeEventMessage(), source); }
                source.SkipField();
                break;
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.ChangeEvents.CardsShownPerPageChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes cards-per-page settings. The minimum, maximum and visibility flag are always
        /// emitted in fields 1 to 3, and the label text key is written only when non-null. Nothing
        /// here checks that the minimum is at most the maximum, so both values pass through
        /// unchanged.
        /// </summary>
        private static void Write(Belsavel.Game.CardsShownPerPageSettingsMessage obj, ProtoBuf.ProtoWriter dest) {
            if (((object)obj).GetType() != typeof(Belsavel.Game.CardsShownPerPageSettingsMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.CardsShownPerPageSettingsMessage), ((object)obj).GetType()); }
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.cardsShownPerPageMin, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.cardsShownPerPageMax, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            // A boolean is written as a varint 0 or 1. For true, the field produces 0x18 0x01,
            // where 0x18 is (3 << 3) | 0.
            ProtoBuf.ProtoWriter.WriteBoolean(obj.shouldShowCardsPerPageSetting, dest);
            // A null key is omitted entirely, whereas an empty key is written as a zero-length
            // string. A reader can therefore tell the two apart.
            if (obj.cardsShownPerPageLabelTextKey != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.cardsShownPerPageLabelTextKey, dest);
            }
        }

        /// <summary>
        /// Merges cards-per-page settings from four known fields and skips any other field.
        /// </summary>
        private static Belsavel.Game.CardsShownPerPageSettingsMessage Read(Belsavel.Game.CardsShownPerPageSettingsMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
            case 1:
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.CardsShownPerPageSettingsMessage(), source); }
                obj.cardsShownPerPageMin = source.ReadInt32();
                break;
            case 2:
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.CardsShownPerPageSettingsMessage(), source); }
                obj.cardsShownPerPageMax = source.ReadInt32();
                break;
            case 3:
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.CardsShownPerPageSettingsMessage(), source); }
                // Reads the varint written for field 3 back as a boolean.
                obj.shouldShowCardsPerPageSetting = source.ReadBoolean();
                break;
            case 4:
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.CardsShownPerPageSettingsMessage(), source); }
                string labelTextKey = source.ReadString();
                // Only a non-null string replaces the stored key, so an absent or null read leaves
                // the earlier key in place.
                if (labelTextKey != null) { obj.cardsShownPerPageLabelTextKey = labelTextKey; }
                break;
            }
            default:
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.CardsShownPerPageSettingsMessage(), source); }
                source.SkipField();
                break;
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.CardsShownPerPageSettingsMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes a daily bonus claim event from two optional nested messages, the base change
        /// event and the currency reward. Either one may be absent on the wire.
        /// </summary>
        private static void Write(Belsavel.Game.ChangeEvents.ClaimDailyBonusChangeEventMessage obj, ProtoBuf.ProtoWriter dest) {
            if (((object)obj).GetType() != typeof(Belsavel.Game.ChangeEvents.ClaimDailyBonusChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.ChangeEvents.ClaimDailyBonusChangeEventMessage), ((object)obj).GetType()); }
            if (obj.ChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            if (obj.reward != null)
            {
                // The reward group uses field 2 with its own length-prefixed sub-item, distinct
                // from the token used for field 1.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.reward, dest);
                Write(obj.reward, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Merges a daily bonus claim event. Both known fields are nested messages and are merged
        /// into whatever obj already holds.
        /// </summary>
        private static Belsavel.Game.ChangeEvents.ClaimDailyBonusChangeEventMessage Read(Belsavel.Game.ChangeEvents.ClaimDailyBonusChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
            case 1:
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.ChangeEvents.ClaimDailyBonusChangeEventMessage(), source); }
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = Read(obj.ChangeEventMessage, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (changeEventMessage != null) { obj.ChangeEventMessage = changeEventMessage; }
                break;
            }
            case 2:
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.ChangeEvents.ClaimDailyBonusChangeEventMessage(), source); }
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                // Passing the existing reward in means two field-2 occurrences combine into one
                // group rather than the second replacing the first.
                Belsavel.Currency.GameCurrencyAmountGroupMessage reward = Read(obj.reward, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (reward != null) { obj.reward = reward; }
                break;
            }
            default:
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.ChangeEvents.ClaimDailyBonusChangeEventMessage(), source); }
                source.SkipField();
                break;
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.ChangeEvents.ClaimDailyBonusChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes a flash tournament reward collection event. The base event, power-up dictionary
        /// and currency group are each optional nested messages, while bracketId is always written
        /// as field 2, even when it is zero.
        /// </summary>
        private static void Write(Belsavel.Game.Tournament.CollectFlashTournamentRewardChangeEventMessage obj, ProtoBuf.ProtoWriter dest) {
            if (((object)obj).GetType() != typeof(Belsavel.Game.Tournament.CollectFlashTournamentRewardChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Tournament.CollectFlashTournamentRewardChangeEventMessage), ((object)obj).GetType()); }
            if (obj.baseChangeEvent != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.baseChangeEvent, dest);
                Write(obj.baseChangeEvent, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            // The bracket id sits between optional sub-items, and fields still go out in ascending
            // order from 1 to 4.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.bracketId, dest);
            if (obj.powerUpsRewarded != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.powerUpsRewarded, dest);
                Write(obj.powerUpsRewarded, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            if (obj.currencyRewarded != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.currencyRewarded, dest);
                Write(obj.currencyRewarded, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Merges a flash tournament reward collection event. Nested fields 1, 3 and 4 merge into
        /// existing values, and field 2 overwrites the bracket id.
        /// </summary>
        private static Belsavel.Game.Tournament.CollectFlashTournamentRewardChangeEventMessage Read(Belsavel.Game.Tournament.CollectFlashTournamentRewardChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
            case 1:
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.Tournament.CollectFlashTournamentRewardChangeEventMessage(), source); }
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                Belsavel.Core.ChangeEvents.ChangeEventMessage baseChangeEvent = Read(obj.baseChangeEvent, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (baseChangeEvent != null) { obj.baseChangeEvent = baseChangeEvent; }
                break;
            }
            case 2:
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.Tournament.CollectFlashTournamentRewardChangeEventMessage(), source); }
                obj.bracketId = source.ReadInt32();
                break;
            case 3:
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.Tournament.CollectFlashTournamentRewardChangeEventMessage(), source); }
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                // The power-up dictionary is read through the same IntToIntDictionaryMessage
                // overload used for card cap schedules and purchase events.
                IntToIntDictionaryMessage powerUpsRewarded = Read(obj.powerUpsRewarded, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (powerUpsRewarded != null) { obj.powerUpsRewarded = powerUpsRewarded; }
                break;
            }
            case 4:
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.Tournament.CollectFlashTournamentRewardChangeEventMessage(), source); }
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                Belsavel.Currency.GameCurrencyAmountGroupMessage currencyRewarded = Read(obj.currencyRewarded, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (currencyRewarded != null) { obj.currencyRewarded = currencyRewarded; }
                break;
            }
            default:
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.Tournament.CollectFlashTournamentRewardChangeEventMessage(), source); }
                source.SkipField();
                break;
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Game.Tournament.CollectFlashTournamentRewardChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes a collection reward. The room id, sequence number, power-up amount and daily flag
        /// are always emitted in fields 1, 2, 4 and 6. The currency group in field 3 is written
        /// only when non-null, and field 5 carries the power-up quantities as a repeated nested
        /// message.
        /// </summary>
        private static void Write(Belsavel.Game.Collectibles.CollectionRewardMessage obj, ProtoBuf.ProtoWriter dest) {
            if (((object)obj).GetType() != typeof(Belsavel.Game.Collectibles.CollectionRewardMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Collectibles.CollectionRewardMessage), ((object)obj).GetType()); }
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.roomId, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.rewardSequenceNumber, dest);
            // A null currency group writes nothing, so a reader keeps its previous
            // currencyRewardAmountGroup.
            if (obj.currencyRewardAmountGroup != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.currencyRewardAmountGroup, dest);
                Write(obj.currencyRewardAmountGroup, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.rewardedPowerUpAmount, dest);
            // The repeated field is written unpacked: each element gets its own field-5 header and
            // length prefix. A null array writes nothing. For an array of three entries whose
            // middle one is null, exactly two field-5 entries are emitted, so the element count on
            // the wire can be smaller than the array length.
            if (obj.rewardedPowerUpQuantities != null)
            {
                Belsavel.Game.PowerUps.PowerUpQuantityMessage[] rewardedPowerUpQuantities = obj.rewardedPowerUpQuantities;
                foreach (Belsavel.Game.PowerUps.PowerUpQuantityMessage rewardedPowerUpQuantity in rewardedPowerUpQuantities)
                {
                    // Null elements are skipped because a nested sub-item cannot be written for a
                    // null reference. This also means an element's array position is not kept on
                    // the wire.
                    if (rewardedPowerUpQuantity != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(rewardedPowerUpQuantity, dest);
                        Write(rewardedPowerUpQuantity, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            // The daily flag is written last, after all repeated entries, which keeps the output
            // in ascending field-number order.
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(obj.isDailyReward, dest);
        }
    }
}

#pragma warning restore CS1591, CS0169, CS0649, CS8019, CS8981, CS1587, CS1573
