/*
 * Serializes and deserializes tournament change-event messages and a flash-tournament entry
 * request with protobuf-net, using a static Write and Read overload for each type inside the
 * partial TypeModel. Write emits fields in ascending field-number order: integers as varints, and
 * nested messages as length-delimited sub-items framed by StartSubItem and EndSubItem around a
 * recursive Write. Read loops over field headers and dispatches on the field number. It creates
 * the target object only when a field first arrives, registers it through NoteObject, and skips
 * numbers it does not know. Which Read or Write overload a nested field calls depends on that
 * field's declared type. The only state shared across the recursion is the ProtoReader or
 * ProtoWriter passed down.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;

#pragma warning disable CS1591, CS0612

namespace Belsavel.Core.Protobuf
{
    public sealed partial class S8ProtobufTypeModel : TypeModel
    {
        /// <summary>
        /// Merges a length-delimited message into the given instance, or into a new one when
        /// instance is null. A field present on the wire overwrites the member, and an absent field
        /// keeps its current value. Passing an existing object therefore patches it rather than
        /// resetting it.
        /// </summary>
        static global::Belsavel.Game.ChangeEvents.CompleteFlashTournamentRoundChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.CompleteFlashTournamentRoundChangeEventMessage instance, ProtoReader source){
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the current message, which stops the loop.
            // Inside a nested call, that end is the length boundary set by the caller's
            // StartSubItem, so the loop consumes no bytes that belong to the parent.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    // The object is created lazily on the first field and registered with the
                    // reader's object tracking straight after construction, before any of its
                    // members are read. Every case repeats this guard because any field number can
                    // arrive first.
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteFlashTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    // The current child is passed into the recursive Read so that it is merged
                    // into in place. A fresh child is built only when the member is still null.
                    var tmp1 = instance.ChangeEventMessage;
                    var tok1 = ProtoReader.StartSubItem(source);
                    // Overload resolution on the declared type of ChangeEventMessage selects which
                    // Read runs here. Changing that member's type changes which reader decodes
                    // field 1.
                    var value1 = Read(tmp1, source);
                    ProtoReader.EndSubItem(tok1, source);
                    // The null check keeps a previously held child if the recursive Read returns
                    // null. A child that is already set is never cleared by this path.
                    if(value1 != null) instance.ChangeEventMessage = value1;
                    break;
                case 2:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteFlashTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    var tmp2 = instance.completeGameMessage;
                    var tok2 = ProtoReader.StartSubItem(source);
                    var value2 = Read(tmp2, source);
                    ProtoReader.EndSubItem(tok2, source);
                    if(value2 != null) instance.completeGameMessage = value2;
                    break;
                case 3:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteFlashTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    // Field 3 is stored in bracketId here. The non-flash round message reads the
                    // same field number into tournamentId, so identical bytes decode into
                    // differently named members in the two types.
                    instance.bracketId = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteFlashTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.matchNumber = source.ReadInt32();
                    break;
                case 5:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteFlashTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.roundNumber = source.ReadInt32();
                    break;
                case 6:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteFlashTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.score = source.ReadInt32();
                    break;
                case 7:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteFlashTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.autoDaubCardCount = source.ReadInt32();
                    break;
                // An unrecognised field number, for example 8, is discarded by SkipField according
                // to its wire type, which keeps the stream aligned for the next header. The
                // instance is still created, so a message made up only of unknown fields yields an
                // empty non-null object.
                default:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteFlashTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
            }
            // A zero-length message never enters the loop. This line makes sure the method still
            // returns a new, registered object instead of null.
            if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteFlashTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        /// <summary>
        /// Writes all seven fields in ascending order, with the two nested messages first and five
        /// varint integers after them.
        /// </summary>
        static void Write(global::Belsavel.Game.ChangeEvents.CompleteTournamentRoundChangeEventMessage instance, ProtoWriter dest){
            // Only the exact type is accepted. A subclass instance throws through
            // ThrowUnexpectedSubtype instead of being written with just the base fields, because
            // this layout does not record which subtype was sent.
            if(instance.GetType() != typeof(global::Belsavel.Game.ChangeEvents.CompleteTournamentRoundChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.CompleteTournamentRoundChangeEventMessage), instance.GetType());
            // A null nested message is left out entirely, with no header and no length. On
            // reading, the receiver's member then keeps whatever value it already held.
            var tmp1 = instance.ChangeEventMessage;
            if (tmp1 != null)
            {
                // Field 1 with the length-delimited wire type produces the header byte (1 << 3) |
                // 2 = 0x0A.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // StartSubItem and EndSubItem bracket the length prefix of the nested message.
                // Tokens must be closed in the reverse order they were opened, and each token must
                // reach its own EndSubItem, or the length and the following bytes will be wrong.
                var tok1 = ProtoWriter.StartSubItem(tmp1, dest);
                Write(tmp1, dest);
                ProtoWriter.EndSubItem(tok1, dest);
            }
            var tmp2 = instance.completeGameMessage;
            if (tmp2 != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                var tok2 = ProtoWriter.StartSubItem(tmp2, dest);
                Write(tmp2, dest);
                ProtoWriter.EndSubItem(tok2, dest);
            }
            // Integer fields are written unconditionally, including zero. For example,
            // tournamentId 0 becomes 0x18 0x00, and 300 becomes 0x18 0xAC 0x02 (header (3 << 3) |
            // 0 = 0x18, then the varint). A negative int32 is sign-extended and takes ten payload
            // bytes.
            var tmp3 = instance.tournamentId;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            // Field 3 here comes from tournamentId. The matching Read below stores it back into
            // tournamentId, so this type round-trips fields 1 to 7 one to one.
            ProtoWriter.WriteInt32(tmp3, dest);
            var tmp4 = instance.matchNumber;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp4, dest);
            var tmp5 = instance.roundNumber;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp5, dest);
            var tmp6 = instance.score;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp6, dest);
            var tmp7 = instance.autoDaubCardCount;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp7, dest);
        }
        /// <summary>
        /// Mirrors the Write above, field for field. Because Write always emits fields 3 to 7, a
        /// round trip overwrites all five integers, while null nested messages leave the receiver's
        /// values unchanged.
        /// </summary>
        static global::Belsavel.Game.ChangeEvents.CompleteTournamentRoundChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.CompleteTournamentRoundChangeEventMessage instance, ProtoReader source){
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    var tmp1 = instance.ChangeEventMessage;
                    var tok1 = ProtoReader.StartSubItem(source);
                    // As with field 1 in the other readers, the declared type of
                    // ChangeEventMessage determines which overload decodes this sub-item.
                    var value1 = Read(tmp1, source);
                    ProtoReader.EndSubItem(tok1, source);
                    if(value1 != null) instance.ChangeEventMessage = value1;
                    break;
                case 2:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    var tmp2 = instance.completeGameMessage;
                    var tok2 = ProtoReader.StartSubItem(source);
                    var value2 = Read(tmp2, source);
                    ProtoReader.EndSubItem(tok2, source);
                    // completeGameMessage is merged into the existing child when one is present,
                    // and assigned only if the recursive Read returned a value.
                    if(value2 != null) instance.completeGameMessage = value2;
                    break;
                case 3:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.tournamentId = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.matchNumber = source.ReadInt32();
                    break;
                case 5:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.roundNumber = source.ReadInt32();
                    break;
                case 6:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.score = source.ReadInt32();
                    break;
                case 7:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.autoDaubCardCount = source.ReadInt32();
                    break;
                default:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
            }
            // Guarantees a non-null result for an empty payload, so callers can use the returned
            // message without a null check.
            if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.CompleteTournamentRoundChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        /// <summary>
        /// Layout: a nested change-event message at field 1, three varint integers at fields 2 to
        /// 4, and a nested costGroupMessage at field 5.
        /// </summary>
        static void Write(global::Belsavel.Game.ChangeEvents.EnterBingoFlashTournamentChangeEventMessage instance, ProtoWriter dest){
            if(instance.GetType() != typeof(global::Belsavel.Game.ChangeEvents.EnterBingoFlashTournamentChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.EnterBingoFlashTournamentChangeEventMessage), instance.GetType());
            var tmp1 = instance.ChangeEventMessage;
            if (tmp1 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                var tok1 = ProtoWriter.StartSubItem(tmp1, dest);
                Write(tmp1, dest);
                ProtoWriter.EndSubItem(tok1, dest);
            }
            // roomId, tournamentId and matchNumber are written even when zero, so the reader
            // always overwrites them with the sender's values.
            var tmp2 = instance.roomId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp2, dest);
            var tmp3 = instance.tournamentId;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp3, dest);
            var tmp4 = instance.matchNumber;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp4, dest);
            // costGroupMessage is optional on the wire. When it is null, nothing is written for
            // field 5 and the message ends after field 4.
            var tmp5 = instance.costGroupMessage;
            if (tmp5 != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                // The second sub-item token is opened only after the first one has been closed, so
                // the two length-prefixed sections follow one another without nesting.
                var tok2 = ProtoWriter.StartSubItem(tmp5, dest);
                Write(tmp5, dest);
                ProtoWriter.EndSubItem(tok2, dest);
            }
        }
        /// <summary>
        /// Reads the layout written above. Field 5 goes through the overload matching
        /// costGroupMessage's declared type.
        /// </summary>
        static global::Belsavel.Game.ChangeEvents.EnterBingoFlashTournamentChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.EnterBingoFlashTournamentChangeEventMessage instance, ProtoReader source){
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.EnterBingoFlashTournamentChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    var tmp1 = instance.ChangeEventMessage;
                    var tok1 = ProtoReader.StartSubItem(source);
                    var value1 = Read(tmp1, source);
                    ProtoReader.EndSubItem(tok1, source);
                    if(value1 != null) instance.ChangeEventMessage = value1;
                    break;
                case 2:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.EnterBingoFlashTournamentChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.roomId = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.EnterBingoFlashTournamentChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.tournamentId = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.EnterBingoFlashTournamentChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.matchNumber = source.ReadInt32();
                    break;
                case 5:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.EnterBingoFlashTournamentChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    // The existing costGroupMessage is passed down so that a repeated field 5
                    // merges into the same object instead of replacing it.
                    var tmp2 = instance.costGroupMessage;
                    var tok2 = ProtoReader.StartSubItem(source);
                    var value2 = Read(tmp2, source);
                    ProtoReader.EndSubItem(tok2, source);
                    // A null result from the nested Read leaves the previous costGroupMessage in
                    // place.
                    if(value2 != null) instance.costGroupMessage = value2;
                    break;
                default:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.EnterBingoFlashTournamentChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
            }
            if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.EnterBingoFlashTournamentChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        /// <summary>
        /// Same field numbers and wire types as the flash variant above, with the field 5
        /// sub-message taken from cost instead of costGroupMessage.
        /// </summary>
        static void Write(global::Belsavel.Game.ChangeEvents.EnterBingoTournamentChangeEventMessage instance, ProtoWriter dest){
            if(instance.GetType() != typeof(global::Belsavel.Game.ChangeEvents.EnterBingoTournamentChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.EnterBingoTournamentChangeEventMessage), instance.GetType());
            var tmp1 = instance.ChangeEventMessage;
            if (tmp1 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                var tok1 = ProtoWriter.StartSubItem(tmp1, dest);
                Write(tmp1, dest);
                ProtoWriter.EndSubItem(tok1, dest);
            }
            var tmp2 = instance.roomId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp2, dest);
            var tmp3 = instance.tournamentId;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp3, dest);
            var tmp4 = instance.matchNumber;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp4, dest);
            // cost is skipped when null. Any receiver then relies on whatever cost value its
            // instance already held.
            var tmp5 = instance.cost;
            if (tmp5 != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                var tok2 = ProtoWriter.StartSubItem(tmp5, dest);
                Write(tmp5, dest);
                ProtoWriter.EndSubItem(tok2, dest);
            }
        }
        /// <summary>
        /// Reader for the layout above. Fields 2 to 4 are plain varint integers, and fields 1 and 5
        /// are merged sub-messages.
        /// </summary>
        static global::Belsavel.Game.ChangeEvents.EnterBingoTournamentChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.EnterBingoTournamentChangeEventMessage instance, ProtoReader source){
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.EnterBingoTournamentChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    var tmp1 = instance.ChangeEventMessage;
                    var tok1 = ProtoReader.StartSubItem(source);
                    var value1 = Read(tmp1, source);
                    ProtoReader.EndSubItem(tok1, source);
                    if(value1 != null) instance.ChangeEventMessage = value1;
                    break;
                case 2:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.EnterBingoTournamentChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.roomId = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.EnterBingoTournamentChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.tournamentId = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.EnterBingoTournamentChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.matchNumber = source.ReadInt32();
                    break;
                case 5:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.EnterBingoTournamentChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    var tmp2 = instance.cost;
                    var tok2 = ProtoReader.StartSubItem(source);
                    var value2 = Read(tmp2, source);
                    ProtoReader.EndSubItem(tok2, source);
                    // cost is replaced only when the nested Read returns a value. Merging into an
                    // existing cost keeps its members that field 5 did not carry.
                    if(value2 != null) instance.cost = value2;
                    break;
                default:
                    if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.EnterBingoTournamentChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
            }
            if (instance == null) { instance = new global::Belsavel.Game.ChangeEvents.EnterBingoTournamentChangeEventMessage(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        /// <summary>
        /// Request message whose field 1 holds RequestMessage rather than a change-event base.
        /// Fields 2 to 4 use the same numbers and varint encoding as the entry change events above.
        /// </summary>
        static void Write(global::Belsavel.Game.API.EnterFlashTournamentMessage instance, ProtoWriter dest){
            if(instance.GetType() != typeof(global::Belsavel.Game.API.EnterFlashTournamentMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.API.EnterFlashTournamentMessage), instance.GetType());
            // The RequestMessage header block is written first, when present, ahead of the integer
            // fields.
            var tmp1 = instance.RequestMessage;
            if (tmp1 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                var tok1 = ProtoWriter.StartSubItem(tmp1, dest);
                Write(tmp1, dest);
                ProtoWriter.EndSubItem(tok1, dest);
            }
            var tmp2 = instance.roomId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp2, dest);
            var tmp3 = instance.tournamentId;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp3, dest);
            var tmp4 = instance.matchNumber;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            // matchNumber is always written as field 4, so a zero value still reaches the reader
            // explicitly.
            ProtoWriter.WriteInt32(tmp4, dest);
            var tmp5 = instance.cost;
            if (tmp5 != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                var tok2 = ProtoWriter.StartSubItem(tmp5, dest);
                Write(tmp5, dest);
                ProtoWriter.EndSubItem(tok2, dest);
            }
        }
        /// <summary>
        /// Decodes the request written above, creating the object lazily and merging nested
        /// messages into existing children.
        /// </summary>
        static global::Belsavel.Game.API.EnterFlashTournamentMessage Read(global::Belsavel.Game.API.EnterFlashTournamentMessage instance, ProtoReader source){
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null) { instance = new global::Belsavel.Game.API.EnterFlashTournamentMessage(); ProtoReader.NoteObject(instance, source); }
                    // An existing RequestMessage is merged into rather than replaced, so its
                    // members not present on the wire survive.
                    var tmp1 = instance.RequestMessage;
                    var tok1 = ProtoReader.StartSubItem(source);
                    var value1 = Read(tmp1, source);
                    ProtoReader.EndSubItem(tok1, source);
                    if(value1 != null) instance.RequestMessage = value1;
                    break;
                case 2:
                    if (instance == null) { instance = new global::Belsavel.Game.API.EnterFlashTournamentMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.roomId = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null) { instance = new global::Belsavel.Game.API.EnterFlashTournamentMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.tournamentId = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null) { instance = new global::Belsavel.Game.API.EnterFlashTournamentMessage(); ProtoReader.NoteObject(instance, source); }
                    instance.matchNumber = source.ReadInt32();
                    break;
                case 5:
                    if (instance == null) { instance = new global::Belsavel.Game.API.EnterFlashTournamentMessage(); ProtoReader.NoteObject(instance, source); }
                    var tmp2 = instance.cost;
                    var tok2 = ProtoReader.StartSubItem(source);
                    // Field 5 is decoded by the Read overload chosen from cost's declared type,
                    // inside the length boundary set by StartSubItem.
                    var value2 = Read(tmp2, source);
                    ProtoReader.EndSubItem(tok2, source);
                    if(value2 != null) instance.cost = value2;
                    break;
                default:
                    if (instance == null) { instance = new global::Belsavel.Game.API.EnterFlashTournamentMessage(); ProtoReader.NoteObject(instance, source); }
                    // Unknown field numbers are skipped, so payloads carrying extra fields still
                    // decode into this type.
                    source.SkipField();
                    break;
            }
            // Returns a registered, non-null request even when the payload contains no fields at
            // all.
            if (instance == null) { instance = new global::Belsavel.Game.API.EnterFlashTournamentMessage(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }
    }
}
#pragma warning restore CS1591, CS0612
