using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using Belsavel.Core.ChangeEvents;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.MysteryBox;
using Belsavel.Currency;
using Belsavel.Game.PowerUps;
using Belsavel.Game.MysteryChest;
using Belsavel.Game.BingoEvents;

namespace Belsavel.Core.Protobuf {
    public sealed partial class S8ProtobufTypeModel : TypeModel {

        // @generated
        private static void Write(MarkTournamentWinPatternsSeenChangeEventMessage value, ProtoWriter writer) {
            if(value.GetType() != typeof(MarkTournamentWinPatternsSeenChangeEventMessage)) {
                ThrowUnexpectedSubtype(typeof(MarkTournamentWinPatternsSeenChangeEventMessage), value.GetType());
            }
            // @field ChangeEventMessage Belsavel.Core.ChangeEvents.ChangeEventMessage ChangeEventMessage
            ChangeEventMessage changeEvent = value.ChangeEventMessage;
            if(changeEvent != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(changeEvent, writer);
                Write(changeEvent, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // @field tournamentId System.Int32 tournamentId
            int d6 = value.tournamentId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(d6, writer);
        }
        // @generated
        private static MarkTournamentWinPatternsSeenChangeEventMessage Read(MarkTournamentWinPatternsSeenChangeEventMessage value, ProtoReader reader) {
            int num;
            while((num = reader.ReadFieldHeader()) > 0) {
                if(num == 1) {
                    if(value == null) {value = new MarkTournamentWinPatternsSeenChangeEventMessage(); ProtoReader.NoteObject(value, reader);}
                    ChangeEventMessage changeEvent = value.ChangeEventMessage;
                    var token = ProtoReader.StartSubItem(reader);
                    var read = Read(changeEvent, reader);
                    ProtoReader.EndSubItem(token, reader);
                    changeEvent = read;
                    if(changeEvent != null) {
                        value.ChangeEventMessage = changeEvent;
                    }
                    continue;
                }
                if(num == 2) {
                    if(value == null) {value = new MarkTournamentWinPatternsSeenChangeEventMessage(); ProtoReader.NoteObject(value, reader);}
                    value.tournamentId = reader.ReadInt32();
                    continue;
                }
                if(value == null) {value = new MarkTournamentWinPatternsSeenChangeEventMessage(); ProtoReader.NoteObject(value, reader);}
                reader.SkipField();
            }
            if(value == null) {value = new MarkTournamentWinPatternsSeenChangeEventMessage(); ProtoReader.NoteObject(value, reader);}
            return value;
        }

        // @generated
        private static void Write(MysteryBoxDataMessage value, ProtoWriter writer) {
            if(value.GetType() != typeof(MysteryBoxDataMessage)) {
                ThrowUnexpectedSubtype(typeof(MysteryBoxDataMessage), value.GetType());
            }
            // @field mysteryBoxId System.Int32 mysteryBoxId
            int d51 = value.mysteryBoxId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(d51, writer);
            // @field minLevel System.Int32 minLevel
            int d52 = value.minLevel;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(d52, writer);
            // @field timeInterval System.Int64 timeInterval
            long d53 = value.timeInterval;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(d53, writer);
            // @field lastFreePlay System.Int64 lastFreePlay
            long d54 = value.lastFreePlay;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(d54, writer);
            // @field numFreeTimesPlayed System.Int32 numFreeTimesPlayed
            int d55 = value.numFreeTimesPlayed;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(d55, writer);
            // @field numPaidTimesPlayed System.Int32 numPaidTimesPlayed
            int d56 = value.numPaidTimesPlayed;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(d56, writer);
            // @field numFreeTrials System.Int32 numFreeTrials
            int d57 = value.numFreeTrials;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(d57, writer);
            // @field supportsPeriodicFreePlay System.Boolean supportsPeriodicFreePlay
            bool d58 = value.supportsPeriodicFreePlay;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(d58, writer);
            // @field costGroupMessage Belsavel.Currency.GameCurrencyAmountGroupMessage costGroupMessage
            GameCurrencyAmountGroupMessage d59 = value.costGroupMessage;
            if(d59 != null) {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                SubItemToken t51 = ProtoWriter.StartSubItem(d59, writer);
                Write(d59, writer);
                ProtoWriter.EndSubItem(t51, writer);
            }
            // @field freePayouts Belsavel.Game.MysteryBox.MysteryBoxPayoutMessage[] freePayouts
            MysteryBoxPayoutMessage[] d60 = value.freePayouts;
            if(d60 != null) {
                foreach (var d9 in d60)
                {
                    if(d9 != null) {
                        ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                        SubItemToken t52 = ProtoWriter.StartSubItem(d9, writer);
                        Write(d9, writer);
                        ProtoWriter.EndSubItem(t52, writer);
                    }
                }
            }
            // @field paidPayouts Belsavel.Game.MysteryBox.MysteryBoxPayoutMessage[] paidPayouts
            MysteryBoxPayoutMessage[] d61 = value.paidPayouts;
            if(d61 != null) {
                foreach (var d10 in d61)
                {
                    if(d10 != null) {
                        ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                        SubItemToken t53 = ProtoWriter.StartSubItem(d10, writer);
                        Write(d10, writer);
                        ProtoWriter.EndSubItem(t53, writer);
                    }
                }
            }
            // @field freeScriptedOutcome Belsavel.Core.Protobuf.IntToIntDictionaryMessage freeScriptedOutcome
            IntToIntDictionaryMessage d62 = value.freeScriptedOutcome;
            if(d62 != null) {
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                SubItemToken t54 = ProtoWriter.StartSubItem(d62, writer);
                Write(d62, writer);
                ProtoWriter.EndSubItem(t54, writer);
            }
            // @field paidScriptedOutcome Belsavel.Core.Protobuf.IntToIntDictionaryMessage paidScriptedOutcome
            IntToIntDictionaryMessage d63 = value.paidScriptedOutcome;
            if(d63 != null) {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                SubItemToken t55 = ProtoWriter.StartSubItem(d63, writer);
                Write(d63, writer);
                ProtoWriter.EndSubItem(t55, writer);
            }
            // @field overallScriptedOutcome Belsavel.Core.Protobuf.IntToIntDictionaryMessage overallScriptedOutcome
            IntToIntDictionaryMessage d64 = value.overallScriptedOutcome;
            if(d64 != null) {
                ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                SubItemToken t56 = ProtoWriter.StartSubItem(d64, writer);
                Write(d64, writer);
                ProtoWriter.EndSubItem(t56, writer);
            }
        }
        // @generated
        private static MysteryBoxDataMessage Read(MysteryBoxDataMessage value, ProtoReader reader) {
            int num;
            while((num = reader.ReadFieldHeader()) > 0) {
                if(num == 1) {
                    if(value == null) {value = new MysteryBoxDataMessage(); ProtoReader.NoteObject(value, reader);}
                    value.mysteryBoxId = reader.ReadInt32();
                    continue;
                }
                if(num == 2) {
                    if(value == null) {value = new MysteryBoxDataMessage(); ProtoReader.NoteObject(value, reader);}
                    value.minLevel = reader.ReadInt32();
                    continue;
                }
                if(num == 3) {
                    if(value == null) {value = new MysteryBoxDataMessage(); ProtoReader.NoteObject(value, reader);}
                    value.timeInterval = reader.ReadInt64();
                    continue;
                }
                if(num == 4) {
                    if(value == null) {value = new MysteryBoxDataMessage(); ProtoReader.NoteObject(value, reader);}
                    value.lastFreePlay = reader.ReadInt64();
                    continue;
                }
                if(num == 5) {
                    if(value == null) {value = new MysteryBoxDataMessage(); ProtoReader.NoteObject(value, reader);}
                    value.numFreeTimesPlayed = reader.ReadInt32();
                    continue;
                }
                if(num == 6) {
                    if(value == null) {value = new MysteryBoxDataMessage(); ProtoReader.NoteObject(value, reader);}
                    value.numPaidTimesPlayed = reader.ReadInt32();
                    continue;
                }
                if(num == 7) {
                    if(value == null) {value = new MysteryBoxDataMessage(); ProtoReader.NoteObject(value, reader);}
                    value.numFreeTrials = reader.ReadInt32();
                    continue;
                }
                if(num == 8) {
                    if(value == null) {value = new MysteryBoxDataMessage(); ProtoReader.NoteObject(value, reader);}
                    value.supportsPeriodicFreePlay = reader.ReadBoolean();
                    continue;
                }
                if(num == 9) {
                    if(value == null) {value = new MysteryBoxDataMessage(); ProtoReader.NoteObject(value, reader);}
                    GameCurrencyAmountGroupMessage d21 = value.costGroupMessage;
                    var t51 = ProtoReader.StartSubItem(reader);
                    var t52 = Read(d21, reader);
                    ProtoReader.EndSubItem(t51, reader);
                    d21 = t52;
                    if(d21 != null) {
                        value.costGroupMessage = d21;
                    }
                    continue;
                }
                if(num == 10) {
                    if(value == null) {value = new MysteryBoxDataMessage(); ProtoReader.NoteObject(value, reader);}
                    MysteryBoxPayoutMessage[] d22 = value.freePayouts;
                    List<MysteryBoxPayoutMessage> d23 = new List<MysteryBoxPayoutMessage>();
                    var d24 = reader.FieldNumber;
                    do {
                        var t53 = ProtoReader.StartSubItem(reader);
                        var t54 = Read(default(MysteryBoxPayoutMessage), reader);
                        ProtoReader.EndSubItem(t53, reader);
                        d23.Add(t54);
                    } while(reader.TryReadFieldHeader(d24));
                    var d25 = d22;
                    int d26;
                    if(d22 == null) {
                        d26 = 0;
                    } else {
                        d26 = d25.Length;
                    }
                    d24 = d26;
                    var d27 = new MysteryBoxPayoutMessage[d26 + d23.Count];
                    if(d24 != 0) {
                        d22.CopyTo(d27, 0);
                    }
                    d23.CopyTo(d27, d24);
                    d22 = d27;
                    if(d22 != null) {
                        value.freePayouts = d22;
                    }
                    continue;
                }
                if(num == 11) {
                    if(value == null) {value = new MysteryBoxDataMessage(); ProtoReader.NoteObject(value, reader);}
                    MysteryBoxPayoutMessage[] d23 = value.paidPayouts;
                    List<MysteryBoxPayoutMessage> d22 = new List<MysteryBoxPayoutMessage>();
                    var d28 = reader.FieldNumber;
                    do {
                        var t55 = ProtoReader.StartSubItem(reader);
                        var t56 = Read(default(MysteryBoxPayoutMessage), reader);
                        ProtoReader.EndSubItem(t55, reader);
                        d22.Add(t56);
                    } while(reader.TryReadFieldHeader(d28));
                    var d29 = d23;
                    int d30;
                    if(d23 == null) {
                        d30 = 0;
                    } else {
                        d30 = d29.Length;
                    }
                    d28 = d30;
                    var d31 = new MysteryBoxPayoutMessage[d30 + d22.Count];
                    if(d28 != 0) {
                        d23.CopyTo(d31, 0);
                    }
                    d22.CopyTo(d31, d28);
                    d23 = d31;
                    if(d23 != null) {
                        value.paidPayouts = d23;
                    }
                    continue;
                }
                if(num == 12) {
                    if(value == null) {value = new MysteryBoxDataMessage(); ProtoReader.NoteObject(value, reader);}
                    IntToIntDictionaryMessage d32 = value.freeScriptedOutcome;
                    var t57 = ProtoReader.StartSubItem(reader);
                    var t58 = Read(d32, reader);
                    ProtoReader.EndSubItem(t57, reader);
                    d32 = t58;
                    if(d32 != null) {
                        value.freeScriptedOutcome = d32;
                    }
                    continue;
                }
                if(num == 13) {
                    if(value == null) {value = new MysteryBoxDataMessage(); ProtoReader.NoteObject(value, reader);}
                    IntToIntDictionaryMessage d33 = value.paidScriptedOutcome;
                    var t59 = ProtoReader.StartSubItem(reader);
                    var t510 = Read(d33, reader);
                    ProtoReader.EndSubItem(t59, reader);
                    d33 = t510;
                    if(d33 != null) {
                        value.paidScriptedOutcome = d33;
                    }
                    continue;
                }
                if(num == 14) {
                    if(value == null) {value = new MysteryBoxDataMessage(); ProtoReader.NoteObject(value, reader);}
                    IntToIntDictionaryMessage d34 = value.overallScriptedOutcome;
                    var t511 = ProtoReader.StartSubItem(reader);
                    var t512 = Read(d34, reader);
                    ProtoReader.EndSubItem(t511, reader);
                    d34 = t512;
                    if(d34 != null) {
                        value.overallScriptedOutcome = d34;
                    }
                    continue;
                }
                if(value == null) {value = new MysteryBoxDataMessage(); ProtoReader.NoteObject(value, reader);}
                reader.SkipField();
            }
            if(value == null) {value = new MysteryBoxDataMessage(); ProtoReader.NoteObject(value, reader);}
            return value;
        }

        // @generated
        private static void Write(MysteryBoxPayoutMessage value, ProtoWriter writer) {
            if(value.GetType() != typeof(MysteryBoxPayoutMessage)) {
                ThrowUnexpectedSubtype(typeof(MysteryBoxPayoutMessage), value.GetType());
            }
            // @field payoutId System.Int32 payoutId
            int d35 = value.payoutId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(d35, writer);
            // @field weight System.Int32 weight
            int d36 = value.weight;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(d36, writer);
            // @field rewardedCurrencyAmountGroupMessage Belsavel.Currency.GameCurrencyAmountGroupMessage rewardedCurrencyAmountGroupMessage
            GameCurrencyAmountGroupMessage d37 = value.rewardedCurrencyAmountGroupMessage;
            if(d37 != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken t35 = ProtoWriter.StartSubItem(d37, writer);
                Write(d37, writer);
                ProtoWriter.EndSubItem(t35, writer);
            }
            // @field powerupRewardQuantity System.Int32 powerupRewardQuantity
            int d38 = value.powerupRewardQuantity;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(d38, writer);
        }
        // @generated
        private static MysteryBoxPayoutMessage Read(MysteryBoxPayoutMessage value, ProtoReader reader) {
            int num;
            while((num = reader.ReadFieldHeader()) > 0) {
                if(num == 1) {
                    if(value == null) {value = new MysteryBoxPayoutMessage(); ProtoReader.NoteObject(value, reader);}
                    value.payoutId = reader.ReadInt32();
                    continue;
                }
                if(num == 2) {
                    if(value == null) {value = new MysteryBoxPayoutMessage(); ProtoReader.NoteObject(value, reader);}
                    value.weight = reader.ReadInt32();
                    continue;
                }
                if(num == 3) {
                    if(value == null) {value = new MysteryBoxPayoutMessage(); ProtoReader.NoteObject(value, reader);}
                    GameCurrencyAmountGroupMessage d13 = value.rewardedCurrencyAmountGroupMessage;
                    var t35 = ProtoReader.StartSubItem(reader);
                    var t36 = Read(d13, reader);
                    ProtoReader.EndSubItem(t35, reader);
                    d13 = t36;
                    if(d13 != null) {
                        value.rewardedCurrencyAmountGroupMessage = d13;
                    }
                    continue;
                }
                if(num == 4) {
                    if(value == null) {value = new MysteryBoxPayoutMessage(); ProtoReader.NoteObject(value, reader);}
                    value.powerupRewardQuantity = reader.ReadInt32();
                    continue;
                }
                if(value == null) {value = new MysteryBoxPayoutMessage(); ProtoReader.NoteObject(value, reader);}
                reader.SkipField();
            }
            if(value == null) {value = new MysteryBoxPayoutMessage(); ProtoReader.NoteObject(value, reader);}
            return value;
        }

        // @generated
        private static void Write(MysteryChestPayoutMessage value, ProtoWriter writer) {
            if(value.GetType() != typeof(MysteryChestPayoutMessage)) {
                ThrowUnexpectedSubtype(typeof(MysteryChestPayoutMessage), value.GetType());
            }
            // @field weight System.Int32 weight
            int d12 = value.weight;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(d12, writer);
            // @field rewardMessage Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage rewardMessage
            MysteryChestPayoutRewardMessage d13 = value.rewardMessage;
            if(d13 != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken t12 = ProtoWriter.StartSubItem(d13, writer);
                Write(d13, writer);
                ProtoWriter.EndSubItem(t12, writer);
            }
        }
        // @generated
        private static MysteryChestPayoutMessage Read(MysteryChestPayoutMessage value, ProtoReader reader) {
            int num;
            while((num = reader.ReadFieldHeader()) > 0) {
                if(num == 1) {
                    if(value == null) {value = new MysteryChestPayoutMessage(); ProtoReader.NoteObject(value, reader);}
                    value.weight = reader.ReadInt32();
                    continue;
                }
                if(num == 2) {
                    if(value == null) {value = new MysteryChestPayoutMessage(); ProtoReader.NoteObject(value, reader);}
                    MysteryChestPayoutRewardMessage d13 = value.rewardMessage;
                    var t12 = ProtoReader.StartSubItem(reader);
                    var t13 = Read(d13, reader);
                    ProtoReader.EndSubItem(t12, reader);
                    d13 = t13;
                    if(d13 != null) {
                        value.rewardMessage = d13;
                    }
                    continue;
                }
                if(value == null) {value = new MysteryChestPayoutMessage(); ProtoReader.NoteObject(value, reader);}
                reader.SkipField();
            }
            if(value == null) {value = new MysteryChestPayoutMessage(); ProtoReader.NoteObject(value, reader);}
            return value;
        }

        // @generated
        private static void Write(MysteryChestPayoutRewardMessage value, ProtoWriter writer) {
            if(value.GetType() != typeof(MysteryChestPayoutRewardMessage)) {
                ThrowUnexpectedSubtype(typeof(MysteryChestPayoutRewardMessage), value.GetType());
            }
            // @field rewardedPowerUps Belsavel.Game.PowerUps.PowerUpQuantityMessage[] rewardedPowerUps
            PowerUpQuantityMessage[] d14 = value.rewardedPowerUps;
            if(d14 != null) {
                foreach (var d10 in d14)
                {
                    if(d10 != null) {
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        SubItemToken t13 = ProtoWriter.StartSubItem(d10, writer);
                        Write(d10, writer);
                        ProtoWriter.EndSubItem(t13, writer);
                    }
                }
            }
            // @field rewardedCurrencyGroupMessage Belsavel.Currency.GameCurrencyAmountGroupMessage rewardedCurrencyGroupMessage
            GameCurrencyAmountGroupMessage d15 = value.rewardedCurrencyGroupMessage;
            if(d15 != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken t14 = ProtoWriter.StartSubItem(d15, writer);
                Write(d15, writer);
                ProtoWriter.EndSubItem(t14, writer);
            }
            // @field rewardedExperience System.Int32 rewardedExperience
            int d16 = value.rewardedExperience;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(d16, writer);
            // @field rewardedCollectibleQuantity System.Int32 rewardedCollectibleQuantity
            int d17 = value.rewardedCollectibleQuantity;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(d17, writer);
            // @field rewardedCollectibleIds System.Int32[] rewardedCollectibleIds
            int[] d18 = value.rewardedCollectibleIds;
            if(d18 != null) {
                foreach (var d11 in d18)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(d11, writer);
                }
            }
            // @field eventRewards Belsavel.Game.BingoEvents.BingoEventPayoutRewardsMessage eventRewards
            BingoEventPayoutRewardsMessage d19 = value.eventRewards;
            if(d19 != null) {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken t15 = ProtoWriter.StartSubItem(d19, writer);
                Write(d19, writer);
                ProtoWriter.EndSubItem(t15, writer);
            }
        }

    }
}
