/*
 * Serializes an AppConstantsMessage into protobuf wire format through protobuf-net's ProtoWriter,
 * writing each field as a header followed by its value, in ascending field-number order. Nested
 * messages are written as length-delimited sub-items by calling the class's other Write overloads
 * between StartSubItem and EndSubItem. Reference-typed fields and array elements of type string
 * are skipped when null. Every int, long, float and bool field is written unconditionally, even
 * when zero. Repeated fields are written unpacked, with one header per element.
 */
using System;
using ProtoBuf;
using System.Linq;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class S8ProtobufTypeModel : TypeModel
    {
        /// <summary>
        /// The instance must be non-null, because the first step calls GetType on it. The writer
        /// must be positioned where this message's fields belong, either at the top level or inside
        /// an already-started sub-item.
        /// </summary>
        private static void Write(global::Belsavel.Game.AppConstantsMessage instance, ProtoWriter writer)
        {
            // The check requires the exact runtime type. An instance of a derived class goes to
            // ThrowUnexpectedSubtype before any bytes are written, since this method writes only
            // the base layout.
            if(instance.GetType()!=typeof(global::Belsavel.Game.AppConstantsMessage)) ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.AppConstantsMessage), instance.GetType());
            global::Belsavel.Core.AppConstants.SharedConstantsMessage subItem1 = instance.sharedConstants;
            // The order header, StartSubItem, body, then EndSubItem with the same token must be
            // kept so the nested message's length prefix matches its bytes. When the value is
            // null, field 1 is left out, and a reader sees it as absent.
            if (subItem1 != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken st = ProtoWriter.StartSubItem(subItem1, writer); Write(subItem1, writer); ProtoWriter.EndSubItem(st, writer); }
            long val2 = instance.invalidBingoDelay;
            // WriteInt64 under the Variant wire type uses plain, not zigzag, varints. A negative
            // value such as -1 therefore takes ten bytes, while small positive values take one or
            // two.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val2, writer);
            int val3 = instance.countdownMaxSoundNumber;
            // From here on, scalar fields are written even when their value is zero. The output
            // therefore always carries these fields, rather than omitting them as defaults.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val3, writer);
            int val4 = instance.gameInitialDelay;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val4, writer);
            int val5 = instance.levelUpDialogMinLevel;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val5, writer);
            int val6 = instance.countdownStartsAtBingosRemaining;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val6, writer);
            int val7 = instance.fewBingosRemainingNoticeGap;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val7, writer);
            int val8 = instance.fewBingosRemainingNoticeLength;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val8, writer);
            int val9 = instance.extraBallsCountDown;
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val9, writer);
            int val10 = instance.extraBallsCount;
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val10, writer);
            int val11 = instance.extraBallsUpsellItemId;
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val11, writer);
            float val12 = instance.postGameViewDelay;
            // The Fixed32 header and WriteSingle must agree. A float always takes four bytes after
            // its header, whatever its value.
            ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(val12, writer);
            float val13 = instance.minimumCountdownTime;
            ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(val13, writer);
            float val14 = instance.maximumCountdownTime;
            ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(val14, writer);
            int val15 = instance.ticketsCurrencyId;
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val15, writer);
            int val16 = instance.keysCurrencyId;
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val16, writer);
            int val17 = instance.autoDaubFeatureMinLevel;
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val17, writer);
            global::Belsavel.Game.CardsShownPerPageSettingsMessage subItem2 = instance.cardsShownPerPageSettingsMessage;
            // This sub-item uses the same pattern as field 1. Its Write overload is chosen by the
            // static type CardsShownPerPageSettingsMessage.
            if (subItem2 != null) { ProtoWriter.WriteFieldHeader(18, WireType.String, writer); SubItemToken st = ProtoWriter.StartSubItem(subItem2, writer); Write(subItem2, writer); ProtoWriter.EndSubItem(st, writer); }
            int val18 = instance.extraBallsMinLevel;
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val18, writer);
            long val19 = instance.dailyBonusInterval;
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val19, writer);
            int val20 = instance.initialDailyBonus;
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val20, writer);
            global::Belsavel.Game.Bingo.GameDataMessage subItem3 = instance.FTUEGameData;
            // The nested game data follows the same null-skip and sub-item rules as the other
            // message fields.
            if (subItem3 != null) { ProtoWriter.WriteFieldHeader(22, WireType.String, writer); SubItemToken st = ProtoWriter.StartSubItem(subItem3, writer); Write(subItem3, writer); ProtoWriter.EndSubItem(st, writer); }
            int val21 = instance.bingoHintsStartsAtRemainingPercentage;
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val21, writer);
            int val22 = instance.bingoHintsMaxLevel;
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val22, writer);
            int val23 = instance.defaultWorldId;
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val23, writer);
            int val24 = instance.dummyTournamentRoomId;
            ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val24, writer);
            long val25 = instance.tournamentLeaderboardsUpdateBufferTime;
            ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val25, writer);
            int val26 = instance.specialWorldId;
            ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val26, writer);
            string val27 = instance.collectionIconFormat;
            // Only null omits the field. An empty string is still written, as a header with a zero
            // length prefix, so a reader can tell empty from absent.
            if (val27 != null) { ProtoWriter.WriteFieldHeader(29, WireType.String, writer); ProtoWriter.WriteString(val27, writer); }
            string val28 = instance.collectionSilhouetteIconFormat;
            // This string field follows the same rule as field 29: null omits it, and an empty
            // string is written.
            if (val28 != null) { ProtoWriter.WriteFieldHeader(30, WireType.String, writer); ProtoWriter.WriteString(val28, writer); }
            int val29 = instance.flashTournamentGroupId;
            ProtoWriter.WriteFieldHeader(31, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val29, writer);
            bool val30 = instance.shouldShowFlashingTilesToggle;
            ProtoWriter.WriteFieldHeader(32, WireType.Variant, writer);
            // A bool is written as a varint of 0 or 1. With its one-byte header, field 32 costs
            // two bytes.
            ProtoWriter.WriteBoolean(val30, writer);
            int val31 = instance.powerUpChargeAmountPerDaub;
            // Field numbers jump into grouped ranges (100s, 200s, and so on), and readers must use
            // the same numbers. The tag for field 100 is (100 << 3) | 0 = 800. That needs a
            // two-byte varint, while fields 1 to 15 fit their tag in one byte.
            ProtoWriter.WriteFieldHeader(100, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val31, writer);
            int[] val32 = instance.powerUpChargeRequiredPerLevel;
            // Elements are written unpacked, each with its own field-101 header. For example, [5,
            // 10, 20] produces three separate field-101 entries. An empty array writes nothing, so
            // on the wire it looks the same as null.
            if (val32 != null) { var tmp32 = global::System.Linq.Enumerable.ToArray(val32); for (int i = 0; i < tmp32.Length; i++) { ProtoWriter.WriteFieldHeader(101, WireType.Variant, writer); ProtoWriter.WriteInt32(tmp32[i], writer); } }
            int val33 = instance.instantBoostCostGroupId;
            ProtoWriter.WriteFieldHeader(102, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val33, writer);
            int val34 = instance.instantBoostFeatureMinLevel;
            ProtoWriter.WriteFieldHeader(103, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val34, writer);
            int val35 = instance.cardsPerPage;
            // These two layout values are written as plain varints. Negative values would take ten
            // bytes each under this encoding.
            ProtoWriter.WriteFieldHeader(200, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val35, writer);
            int val36 = instance.cardsPerRow;
            ProtoWriter.WriteFieldHeader(201, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val36, writer);
            global::IntToStringDictionaryMessage subItem4 = instance.wheelPrefabNames;
            // Both dictionary fields use the same IntToStringDictionaryMessage overload. Each one
            // is nested independently under its own field number, 202 or 203.
            if (subItem4 != null) { ProtoWriter.WriteFieldHeader(202, WireType.String, writer); SubItemToken st = ProtoWriter.StartSubItem(subItem4, writer); Write(subItem4, writer); ProtoWriter.EndSubItem(st, writer); }
            global::IntToStringDictionaryMessage subItem5 = instance.cardCollectionPrefabNames;
            if (subItem5 != null) { ProtoWriter.WriteFieldHeader(203, WireType.String, writer); SubItemToken st = ProtoWriter.StartSubItem(subItem5, writer); Write(subItem5, writer); ProtoWriter.EndSubItem(st, writer); }
            int val37 = instance.favorPerMysteryChestKey;
            ProtoWriter.WriteFieldHeader(300, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val37, writer);
            int val38 = instance.ftueTutorialId;
            ProtoWriter.WriteFieldHeader(400, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val38, writer);
            int val39 = instance.bingoHintsTutorialId;
            ProtoWriter.WriteFieldHeader(401, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val39, writer);
            int val40 = instance.bingoHintsDisabledTutorialId;
            ProtoWriter.WriteFieldHeader(402, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val40, writer);
            int val41 = instance.worldMapIntroTutorialId;
            ProtoWriter.WriteFieldHeader(403, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val41, writer);
            int val42 = instance.slotsIntroTutorialId;
            ProtoWriter.WriteFieldHeader(404, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val42, writer);
            int val43 = instance.fbTimeLimitPerRequest;
            ProtoWriter.WriteFieldHeader(500, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val43, writer);
            int val44 = instance.fbGiftKeysItemId;
            ProtoWriter.WriteFieldHeader(501, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val44, writer);
            int val45 = instance.fbGiftPowerUpItemId;
            ProtoWriter.WriteFieldHeader(502, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val45, writer);
            int val46 = instance.facebookFriendUpdateInterval;
            ProtoWriter.WriteFieldHeader(503, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val46, writer);
            int val47 = instance.lteDialogPopupCooldown;
            ProtoWriter.WriteFieldHeader(600, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val47, writer);
            long[] val48 = instance.lapseNotificationSchedule;
            // Each long is written as its own field-700 varint. This uses the same unpacked
            // pattern as field 101, so an empty or null array writes nothing.
            if (val48 != null) { var tmp48 = global::System.Linq.Enumerable.ToArray(val48); for (int i = 0; i < tmp48.Length; i++) { ProtoWriter.WriteFieldHeader(700, WireType.Variant, writer); ProtoWriter.WriteInt64(tmp48[i], writer); } }
            string[] val49 = instance.lapseMessageNotifications;
            // Null elements are skipped one by one, so a reader can get fewer entries than the
            // array holds. For example, ["a", null, "b"] writes two field-701 entries. The reader
            // then sees "b" at index 1 instead of index 2.
            if (val49 != null) { var tmp49 = global::System.Linq.Enumerable.ToArray(val49); for (int i = 0; i < tmp49.Length; i++) { string s = tmp49[i]; if (s != null) { ProtoWriter.WriteFieldHeader(701, WireType.String, writer); ProtoWriter.WriteString(s, writer); } } }
            int val50 = instance.questIntroPopupTimeCutoff;
            ProtoWriter.WriteFieldHeader(800, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val50, writer);
            long val51 = instance.freePowerUpStartTime;
            // The start and end values are written as separate Int64 varints. Nothing here checks
            // that the end value is not earlier than the start value.
            ProtoWriter.WriteFieldHeader(900, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val51, writer);
            long val52 = instance.freePowerUpEndTime;
            ProtoWriter.WriteFieldHeader(901, WireType.Variant, writer);
            // This is the last field written. The method writes no terminator, because the
            // enclosing EndSubItem, or the end of the stream, marks where this message stops.
            ProtoWriter.WriteInt64(val52, writer);
        }
    }
}
