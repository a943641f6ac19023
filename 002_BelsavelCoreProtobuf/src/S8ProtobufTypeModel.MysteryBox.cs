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
        private static void Write(MarkTournamentWinPatternsSeenChangeEventMessage a, ProtoWriter b) {
            if(a.GetType() != typeof(MarkTournamentWinPatternsSeenChangeEventMessage)) {
                ThrowUnexpectedSubtype(typeof(MarkTournamentWinPatternsSeenChangeEventMessage), a.GetType());
            }
            // @field ChangeEventMessage Belsavel.Core.ChangeEvents.ChangeEventMessage ChangeEventMessage
            ChangeEventMessage d5 = a.ChangeEventMessage;
            if(d5 != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken t5 = ProtoWriter.StartSubItem(d5, b);
                Write(d5, b);
                ProtoWriter.EndSubItem(t5, b);
            }
            // @field tournamentId System.Int32 tournamentId
            int d6 = a.tournamentId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(d6, b);
        }
        // @generated
        private static MarkTournamentWinPatternsSeenChangeEventMessage Read(MarkTournamentWinPatternsSeenChangeEventMessage a, ProtoReader b) {
            int num;
            while((num = b.ReadFieldHeader()) > 0) {
                if(num == 1) {
                    if(a == null) {a = new MarkTournamentWinPatternsSeenChangeEventMessage(); ProtoReader.NoteObject(a, b);}
                    ChangeEventMessage d5 = a.ChangeEventMessage;
                    var t5 = ProtoReader.StartSubItem(b);
                    var t6 = Read(d5, b);
                    ProtoReader.EndSubItem(t5, b);
                    d5 = t6;
                    if(d5 != null) {
                        a.ChangeEventMessage = d5;
                    }
                    continue;
                }
                if(num == 2) {
                    if(a == null) {a = new MarkTournamentWinPatternsSeenChangeEventMessage(); ProtoReader.NoteObject(a, b);}
                    a.tournamentId = b.ReadInt32();
                    continue;
                }
                if(a == null) {a = new MarkTournamentWinPatternsSeenChangeEventMessage(); ProtoReader.NoteObject(a, b);}
                b.SkipField();
            }
            if(a == null) {a = new MarkTournamentWinPatternsSeenChangeEventMessage(); ProtoReader.NoteObject(a, b);}
            return a;
        }

        // @generated
        private static void Write(MysteryBoxDataMessage a, ProtoWriter b) {
            if(a.GetType() != typeof(MysteryBoxDataMessage)) {
                ThrowUnexpectedSubtype(typeof(MysteryBoxDataMessage), a.GetType());
            }
            // @field mysteryBoxId System.Int32 mysteryBoxId
            int d51 = a.mysteryBoxId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(d51, b);
            // @field minLevel System.Int32 minLevel
            int d52 = a.minLevel;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(d52, b);
            // @field timeInterval System.Int64 timeInterval
            long d53 = a.timeInterval;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt64(d53, b);
            // @field lastFreePlay System.Int64 lastFreePlay
            long d54 = a.lastFreePlay;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt64(d54, b);
            // @field numFreeTimesPlayed System.Int32 numFreeTimesPlayed
            int d55 = a.numFreeTimesPlayed;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteInt32(d55, b);
            // @field numPaidTimesPlayed System.Int32 numPaidTimesPlayed
            int d56 = a.numPaidTimesPlayed;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoWriter.WriteInt32(d56, b);
            // @field numFreeTrials System.Int32 numFreeTrials
            int d57 = a.numFreeTrials;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
            ProtoWriter.WriteInt32(d57, b);
            // @field supportsPeriodicFreePlay System.Boolean supportsPeriodicFreePlay
            bool d58 = a.supportsPeriodicFreePlay;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
            ProtoWriter.WriteBoolean(d58, b);
            // @field costGroupMessage Belsavel.Currency.GameCurrencyAmountGroupMessage costGroupMessage
            GameCurrencyAmountGroupMessage d59 = a.costGroupMessage;
            if(d59 != null) {
                ProtoWriter.WriteFieldHeader(9, WireType.String, b);
                SubItemToken t51 = ProtoWriter.StartSubItem(d59, b);
                Write(d59, b);
                ProtoWriter.EndSubItem(t51, b);
            }
            // @field freePayouts Belsavel.Game.MysteryBox.MysteryBoxPayoutMessage[] freePayouts
            MysteryBoxPayoutMessage[] d60 = a.freePayouts;
            if(d60 != null) {
                foreach (var d9 in d60)
                {
                    if(d9 != null) {
                        ProtoWriter.WriteFieldHeader(10, WireType.String, b);
                        SubItemToken t52 = ProtoWriter.StartSubItem(d9, b);
                        Write(d9, b);
                        ProtoWriter.EndSubItem(t52, b);
                    }
                }
            }
            // @field paidPayouts Belsavel.Game.MysteryBox.MysteryBoxPayoutMessage[] paidPayouts
            MysteryBoxPayoutMessage[] d61 = a.paidPayouts;
            if(d61 != null) {
                foreach (var d10 in d61)
                {
                    if(d10 != null) {
                        ProtoWriter.WriteFieldHeader(11, WireType.String, b);
                        SubItemToken t53 = ProtoWriter.StartSubItem(d10, b);
                        Write(d10, b);
                        ProtoWriter.EndSubItem(t53, b);
                    }
                }
            }
            // @field freeScriptedOutcome Belsavel.Core.Protobuf.IntToIntDictionaryMessage freeScriptedOutcome
            IntToIntDictionaryMessage d62 = a.freeScriptedOutcome;
            if(d62 != null) {
                ProtoWriter.WriteFieldHeader(12, WireType.String, b);
                SubItemToken t54 = ProtoWriter.StartSubItem(d62, b);
                Write(d62, b);
                ProtoWriter.EndSubItem(t54, b);
            }
            // @field paidScriptedOutcome Belsavel.Core.Protobuf.IntToIntDictionaryMessage paidScriptedOutcome
            IntToIntDictionaryMessage d63 = a.paidScriptedOutcome;
            if(d63 != null) {
                ProtoWriter.WriteFieldHeader(13, WireType.String, b);
                SubItemToken t55 = ProtoWriter.StartSubItem(d63, b);
                Write(d63, b);
                ProtoWriter.EndSubItem(t55, b);
            }
            // @field overallScriptedOutcome Belsavel.Core.Protobuf.IntToIntDictionaryMessage overallScriptedOutcome
            IntToIntDictionaryMessage d64 = a.overallScriptedOutcome;
            if(d64 != null) {
                ProtoWriter.WriteFieldHeader(14, WireType.String, b);
                SubItemToken t56 = ProtoWriter.StartSubItem(d64, b);
                Write(d64, b);
                ProtoWriter.EndSubItem(t56, b);
            }
        }
        // @generated
        private static MysteryBoxDataMessage Read(MysteryBoxDataMessage a, ProtoReader b) {
            int num;
            while((num = b.ReadFieldHeader()) > 0) {
                if(num == 1) {
                    if(a == null) {a = new MysteryBoxDataMessage(); ProtoReader.NoteObject(a, b);}
                    a.mysteryBoxId = b.ReadInt32();
                    continue;
                }
                if(num == 2) {
                    if(a == null) {a = new MysteryBoxDataMessage(); ProtoReader.NoteObject(a, b);}
                    a.minLevel = b.ReadInt32();
                    continue;
                }
                if(num == 3) {
                    if(a == null) {a = new MysteryBoxDataMessage(); ProtoReader.NoteObject(a, b);}
                    a.timeInterval = b.ReadInt64();
                    continue;
                }
                if(num == 4) {
                    if(a == null) {a = new MysteryBoxDataMessage(); ProtoReader.NoteObject(a, b);}
                    a.lastFreePlay = b.ReadInt64();
                    continue;
                }
                if(num == 5) {
                    if(a == null) {a = new MysteryBoxDataMessage(); ProtoReader.NoteObject(a, b);}
                    a.numFreeTimesPlayed = b.ReadInt32();
                    continue;
                }
                if(num == 6) {
                    if(a == null) {a = new MysteryBoxDataMessage(); ProtoReader.NoteObject(a, b);}
                    a.numPaidTimesPlayed = b.ReadInt32();
                    continue;
                }
                if(num == 7) {
                    if(a == null) {a = new MysteryBoxDataMessage(); ProtoReader.NoteObject(a, b);}
                    a.numFreeTrials = b.ReadInt32();
                    continue;
                }
                if(num == 8) {
                    if(a == null) {a = new MysteryBoxDataMessage(); ProtoReader.NoteObject(a, b);}
                    a.supportsPeriodicFreePlay = b.ReadBoolean();
                    continue;
                }
                if(num == 9) {
                    if(a == null) {a = new MysteryBoxDataMessage(); ProtoReader.NoteObject(a, b);}
                    GameCurrencyAmountGroupMessage d21 = a.costGroupMessage;
                    var t51 = ProtoReader.StartSubItem(b);
                    var t52 = Read(d21, b);
                    ProtoReader.EndSubItem(t51, b);
                    d21 = t52;
                    if(d21 != null) {
                        a.costGroupMessage = d21;
                    }
                    continue;
                }
                if(num == 10) {
                    if(a == null) {a = new MysteryBoxDataMessage(); ProtoReader.NoteObject(a, b);}
                    MysteryBoxPayoutMessage[] d22 = a.freePayouts;
                    List<MysteryBoxPayoutMessage> d23 = new List<MysteryBoxPayoutMessage>();
                    var d24 = b.FieldNumber;
                    do {
                        var t53 = ProtoReader.StartSubItem(b);
                        var t54 = Read(default(MysteryBoxPayoutMessage), b);
                        ProtoReader.EndSubItem(t53, b);
                        d23.Add(t54);
                    } while(b.TryReadFieldHeader(d24));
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
                        a.freePayouts = d22;
                    }
                    continue;
                }
                if(num == 11) {
                    if(a == null) {a = new MysteryBoxDataMessage(); ProtoReader.NoteObject(a, b);}
                    MysteryBoxPayoutMessage[] d23 = a.paidPayouts;
                    List<MysteryBoxPayoutMessage> d22 = new List<MysteryBoxPayoutMessage>();
                    var d28 = b.FieldNumber;
                    do {
                        var t55 = ProtoReader.StartSubItem(b);
                        var t56 = Read(default(MysteryBoxPayoutMessage), b);
                        ProtoReader.EndSubItem(t55, b);
                        d22.Add(t56);
                    } while(b.TryReadFieldHeader(d28));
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
                        a.paidPayouts = d23;
                    }
                    continue;
                }
                if(num == 12) {
                    if(a == null) {a = new MysteryBoxDataMessage(); ProtoReader.NoteObject(a, b);}
                    IntToIntDictionaryMessage d32 = a.freeScriptedOutcome;
                    var t57 = ProtoReader.StartSubItem(b);
                    var t58 = Read(d32, b);
                    ProtoReader.EndSubItem(t57, b);
                    d32 = t58;
                    if(d32 != null) {
                        a.freeScriptedOutcome = d32;
                    }
                    continue;
                }
                if(num == 13) {
                    if(a == null) {a = new MysteryBoxDataMessage(); ProtoReader.NoteObject(a, b);}
                    IntToIntDictionaryMessage d33 = a.paidScriptedOutcome;
                    var t59 = ProtoReader.StartSubItem(b);
                    var t510 = Read(d33, b);
                    ProtoReader.EndSubItem(t59, b);
                    d33 = t510;
                    if(d33 != null) {
                        a.paidScriptedOutcome = d33;
                    }
                    continue;
                }
                if(num == 14) {
                    if(a == null) {a = new MysteryBoxDataMessage(); ProtoReader.NoteObject(a, b);}
                    IntToIntDictionaryMessage d34 = a.overallScriptedOutcome;
                    var t511 = ProtoReader.StartSubItem(b);
                    var t512 = Read(d34, b);
                    ProtoReader.EndSubItem(t511, b);
                    d34 = t512;
                    if(d34 != null) {
                        a.overallScriptedOutcome = d34;
                    }
                    continue;
                }
                if(a == null) {a = new MysteryBoxDataMessage(); ProtoReader.NoteObject(a, b);}
                b.SkipField();
            }
            if(a == null) {a = new MysteryBoxDataMessage(); ProtoReader.NoteObject(a, b);}
            return a;
        }

        // @generated
        private static void Write(MysteryBoxPayoutMessage a, ProtoWriter b) {
            if(a.GetType() != typeof(MysteryBoxPayoutMessage)) {
                ThrowUnexpectedSubtype(typeof(MysteryBoxPayoutMessage), a.GetType());
            }
            // @field payoutId System.Int32 payoutId
            int d35 = a.payoutId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(d35, b);
            // @field weight System.Int32 weight
            int d36 = a.weight;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(d36, b);
            // @field rewardedCurrencyAmountGroupMessage Belsavel.Currency.GameCurrencyAmountGroupMessage rewardedCurrencyAmountGroupMessage
            GameCurrencyAmountGroupMessage d37 = a.rewardedCurrencyAmountGroupMessage;
            if(d37 != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                SubItemToken t35 = ProtoWriter.StartSubItem(d37, b);
                Write(d37, b);
                ProtoWriter.EndSubItem(t35, b);
            }
            // @field powerupRewardQuantity System.Int32 powerupRewardQuantity
            int d38 = a.powerupRewardQuantity;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(d38, b);
        }
        // @generated
        private static MysteryBoxPayoutMessage Read(MysteryBoxPayoutMessage a, ProtoReader b) {
            int num;
            while((num = b.ReadFieldHeader()) > 0) {
                if(num == 1) {
                    if(a == null) {a = new MysteryBoxPayoutMessage(); ProtoReader.NoteObject(a, b);}
                    a.payoutId = b.ReadInt32();
                    continue;
                }
                if(num == 2) {
                    if(a == null) {a = new MysteryBoxPayoutMessage(); ProtoReader.NoteObject(a, b);}
                    a.weight = b.ReadInt32();
                    continue;
                }
                if(num == 3) {
                    if(a == null) {a = new MysteryBoxPayoutMessage(); ProtoReader.NoteObject(a, b);}
                    GameCurrencyAmountGroupMessage d13 = a.rewardedCurrencyAmountGroupMessage;
                    var t35 = ProtoReader.StartSubItem(b);
                    var t36 = Read(d13, b);
                    ProtoReader.EndSubItem(t35, b);
                    d13 = t36;
                    if(d13 != null) {
                        a.rewardedCurrencyAmountGroupMessage = d13;
                    }
                    continue;
                }
                if(num == 4) {
                    if(a == null) {a = new MysteryBoxPayoutMessage(); ProtoReader.NoteObject(a, b);}
                    a.powerupRewardQuantity = b.ReadInt32();
                    continue;
                }
                if(a == null) {a = new MysteryBoxPayoutMessage(); ProtoReader.NoteObject(a, b);}
                b.SkipField();
            }
            if(a == null) {a = new MysteryBoxPayoutMessage(); ProtoReader.NoteObject(a, b);}
            return a;
        }

        // @generated
        private static void Write(MysteryChestPayoutMessage a, ProtoWriter b) {
            if(a.GetType() != typeof(MysteryChestPayoutMessage)) {
                ThrowUnexpectedSubtype(typeof(MysteryChestPayoutMessage), a.GetType());
            }
            // @field weight System.Int32 weight
            int d12 = a.weight;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(d12, b);
            // @field rewardMessage Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage rewardMessage
            MysteryChestPayoutRewardMessage d13 = a.rewardMessage;
            if(d13 != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                SubItemToken t12 = ProtoWriter.StartSubItem(d13, b);
                Write(d13, b);
                ProtoWriter.EndSubItem(t12, b);
            }
        }
        // @generated
        private static MysteryChestPayoutMessage Read(MysteryChestPayoutMessage a, ProtoReader b) {
            int num;
            while((num = b.ReadFieldHeader()) > 0) {
                if(num == 1) {
                    if(a == null) {a = new MysteryChestPayoutMessage(); ProtoReader.NoteObject(a, b);}
                    a.weight = b.ReadInt32();
                    continue;
                }
                if(num == 2) {
                    if(a == null) {a = new MysteryChestPayoutMessage(); ProtoReader.NoteObject(a, b);}
                    MysteryChestPayoutRewardMessage d13 = a.rewardMessage;
                    var t12 = ProtoReader.StartSubItem(b);
                    var t13 = Read(d13, b);
                    ProtoReader.EndSubItem(t12, b);
                    d13 = t13;
                    if(d13 != null) {
                        a.rewardMessage = d13;
                    }
                    continue;
                }
                if(a == null) {a = new MysteryChestPayoutMessage(); ProtoReader.NoteObject(a, b);}
                b.SkipField();
            }
            if(a == null) {a = new MysteryChestPayoutMessage(); ProtoReader.NoteObject(a, b);}
            return a;
        }

        // @generated
        private static void Write(MysteryChestPayoutRewardMessage a, ProtoWriter b) {
            if(a.GetType() != typeof(MysteryChestPayoutRewardMessage)) {
                ThrowUnexpectedSubtype(typeof(MysteryChestPayoutRewardMessage), a.GetType());
            }
            // @field rewardedPowerUps Belsavel.Game.PowerUps.PowerUpQuantityMessage[] rewardedPowerUps
            PowerUpQuantityMessage[] d14 = a.rewardedPowerUps;
            if(d14 != null) {
                foreach (var d10 in d14)
                {
                    if(d10 != null) {
                        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                        SubItemToken t13 = ProtoWriter.StartSubItem(d10, b);
                        Write(d10, b);
                        ProtoWriter.EndSubItem(t13, b);
                    }
                }
            }
            // @field rewardedCurrencyGroupMessage Belsavel.Currency.GameCurrencyAmountGroupMessage rewardedCurrencyGroupMessage
            GameCurrencyAmountGroupMessage d15 = a.rewardedCurrencyGroupMessage;
            if(d15 != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                SubItemToken t14 = ProtoWriter.StartSubItem(d15, b);
                Write(d15, b);
                ProtoWriter.EndSubItem(t14, b);
            }
            // @field rewardedExperience System.Int32 rewardedExperience
            int d16 = a.rewardedExperience;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(d16, b);
            // @field rewardedCollectibleQuantity System.Int32 rewardedCollectibleQuantity
            int d17 = a.rewardedCollectibleQuantity;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(d17, b);
            // @field rewardedCollectibleIds System.Int32[] rewardedCollectibleIds
            int[] d18 = a.rewardedCollectibleIds;
            if(d18 != null) {
                foreach (var d11 in d18)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
                    ProtoWriter.WriteInt32(d11, b);
                }
            }
            // @field eventRewards Belsavel.Game.BingoEvents.BingoEventPayoutRewardsMessage eventRewards
            BingoEventPayoutRewardsMessage d19 = a.eventRewards;
            if(d19 != null) {
                ProtoWriter.WriteFieldHeader(6, WireType.String, b);
                SubItemToken t15 = ProtoWriter.StartSubItem(d19, b);
                Write(d19, b);
                ProtoWriter.EndSubItem(t15, b);
            }
        }

    }
}
