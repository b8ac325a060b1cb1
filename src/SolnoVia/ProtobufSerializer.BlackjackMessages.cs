namespace SolnoVia
{
    public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel {

        /// <summary>
        /// Writes a MsgAddPourRes in field-number order, pid as field 1 and pour as field 2,
        /// followed by any unknown fields kept from a read.
        /// </summary>
        private static void Write(MsgAddPourRes a, global::ProtoBuf.ProtoWriter b) {
            // Exact type match is required. A derived instance is rejected because this writer
            // only knows the fields declared here and would drop the rest.
            if (a.GetType() != typeof(MsgAddPourRes)) {
                ThrowUnexpectedSubtype(typeof(MsgAddPourRes), a.GetType());
            }

            // A field goes on the wire only when its Specified flag is set. A pid of zero with the
            // flag set is sent, while a nonzero pid with the flag cleared is omitted.
            if (a.pidSpecified) {
                {
                    ulong val = a.pid;
                    // The header is one varint of (field << 3) | wire type, so field 1 as Variant
                    // is 0x08 and field 2 as Variant is 0x10.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                    // Unsigned varint with seven bits per byte: a pid of 300 takes two bytes, 0xAC
                    // 0x02, and the largest ulong takes ten.
                    global::ProtoBuf.ProtoWriter.WriteUInt64(val, b);

                }
            }

            if (a.pourSpecified) {
                {
                    uint val = a.pour;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, b);

                }
            }
            // Unknown fields captured by Read are written back after the known fields, so a
            // message passing through this code keeps fields it does not understand.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads fields until the end of the current message or sub-item. A given instance is
        /// merged into; a null one is created on the first field.
        /// </summary>
        private static MsgAddPourRes Read(MsgAddPourRes a, global::ProtoBuf.ProtoReader b) {
            int num;
            // ReadFieldHeader returns zero at the end of the message or of the enclosing
            // length-prefixed sub-item, which ends the loop.
            while ((num = b.ReadFieldHeader()) > 0) {
                switch (num) {
                        case 1:
                            // Creation is deferred to the first field so that an instance passed
                            // in by the caller is filled in place instead of replaced.
                            if (a == null) a = new MsgAddPourRes();
                            // Registers the instance with the reader as soon as it exists. Every
                            // branch repeats this because any of them may be the one that creates
                            // it.
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                ulong ctxval = b.ReadUInt64();
                                a.pid = ctxval;
                                // The flag is set whenever the field is present, even with a value
                                // of zero, so it records presence rather than a non-default value.
                                a.pidSpecified = true;
                            }
                            break;
                        case 2:
                            if (a == null) a = new MsgAddPourRes();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                uint ctxval = b.ReadUInt32();
                                a.pour = ctxval;
                                a.pourSpecified = true;
                            }
                            break;
                        default:
                            if (a == null) a = new MsgAddPourRes();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            // Field numbers not handled above are stored as extension data on the
                            // message instead of being skipped, which is what lets the writer emit
                            // them again.
                            b.AppendExtensionData(a);
                            break;
                }
            }
            // A message with no fields still yields a new, empty instance, so this method never
            // returns null.
            if (a == null) { a = new MsgAddPourRes(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            return a;
        }

        /// <summary>
        /// Writes pid, the is_hand flag, then each card as a nested message under field 3.
        /// </summary>
        private static void Write(MsgAskforCardsRes a, global::ProtoBuf.ProtoWriter b) {
            if (a.GetType() != typeof(MsgAskforCardsRes)) {
                ThrowUnexpectedSubtype(typeof(MsgAskforCardsRes), a.GetType());
            }

            if (a.pidSpecified) {
                {
                    ulong val = a.pid;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                    global::ProtoBuf.ProtoWriter.WriteUInt64(val, b);

                }
            }

            if (a.is_handSpecified) {
                {
                    bool val = a.is_hand;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
                    // A boolean is a one-byte varint, 1 for true and 0 for false; it is still sent
                    // when false if its flag is set.
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, b);

                }
            }
            // A null list and an empty list both write nothing, so the two cannot be told apart on
            // the wire.
            if (a.cards != null) {
                {
                    var len = a.cards.Count;
                    for (int i = 0; i < len; ++i) {
                        MsgBlackJackCard obj = a.cards[i];
                        // Each card is its own length-delimited field-3 entry (header 0x1A), not a
                        // packed block.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                        // StartSubItem reserves the length prefix of the nested message, and the
                        // token must be handed back to EndSubItem to close exactly this item.
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, b);
                        Write(obj, b);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads a card response; repeated cards are gathered from field 3, and unknown fields are
        /// kept.
        /// </summary>
        private static MsgAskforCardsRes Read(MsgAskforCardsRes a, global::ProtoBuf.ProtoReader b) {
            int num;
            while ((num = b.ReadFieldHeader()) > 0) {
                switch (num) {
                        case 1:
                            if (a == null) a = new MsgAskforCardsRes();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                ulong ctxval = b.ReadUInt64();
                                a.pid = ctxval;
                                a.pidSpecified = true;
                            }
                            break;
                        case 2:
                            if (a == null) a = new MsgAskforCardsRes();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                bool ctxval = b.ReadBoolean();
                                a.is_hand = ctxval;
                                a.is_handSpecified = true;
                            }
                            break;
                        case 3:
                            if (a == null) a = new MsgAskforCardsRes();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                var tmp = a.cards;
                                if (tmp == null) { tmp = new global::System.Collections.Generic.List<MsgBlackJackCard>(); }
                                int fieldNumber = b.FieldNumber;
                                // Consumes a run of consecutive field-3 entries in one pass.
                                // TryReadFieldHeader only advances when the next header carries
                                // the same field number, so a card that appears after some other
                                // field comes back through the switch as a new case 3.
                                do {
                                    var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                    // Null is passed, so each card is read into a fresh instance
                                    // and cards never merge into one another.
                                    tmp.Add(Read((MsgBlackJackCard)null, b));
                                    global::ProtoBuf.ProtoReader.EndSubItem(tok0, b);
                                } while(b.TryReadFieldHeader(fieldNumber));
                            }
                            break;
                        default:
                            if (a == null) a = new MsgAskforCardsRes();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            b.AppendExtensionData(a);
                            break;
                }
            }
            if (a == null) { a = new MsgAskforCardsRes(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            return a;
        }

        /// <summary>
        /// Writes one card: suit as field 1, index as field 2.
        /// </summary>
        private static void Write(MsgBlackJackCard a, global::ProtoBuf.ProtoWriter b) {
            if (a.GetType() != typeof(MsgBlackJackCard)) {
                ThrowUnexpectedSubtype(typeof(MsgBlackJackCard), a.GetType());
            }

            if (a.suitSpecified) {
                {
                    TCardsType val = a.suit;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                    // Only the four listed suits are written. The int sent is the enum member's
                    // own value, so a round trip holds only while those values stay equal to the 1
                    // to 4 that Read maps back.
                    switch (val) {
                            case TCardsType.GAMECARDTYPE_HEIRTS:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TCardsType.GAMECARDTYPE_HEIRTS, b);
                                break;
                            case TCardsType.GAMECARDTYPE_CLUB:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TCardsType.GAMECARDTYPE_CLUB, b);
                                break;
                            case TCardsType.GAMECARDTYPE_SPADE:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TCardsType.GAMECARDTYPE_SPADE, b);
                                break;
                            case TCardsType.GAMECARDTYPE_DIAMOND:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TCardsType.GAMECARDTYPE_DIAMOND, b);
                                break;
                            default:
                                // Any other value, such as an integer cast to TCardsType, stops
                                // the write with an exception instead of sending a suit the reader
                                // would reject.
                                global::ProtoBuf.ProtoWriter.ThrowEnumException(b, val);
                                break;
                    }

                }
            }

            if (a.indexSpecified) {
                {
                    uint val = a.index;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, b);

                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads one card. A bad suit value aborts the read, while an unknown field number is kept
        /// as extension data.
        /// </summary>
        private static MsgBlackJackCard Read(MsgBlackJackCard a, global::ProtoBuf.ProtoReader b) {
            int num;
            while ((num = b.ReadFieldHeader()) > 0) {
                switch (num) {
                        case 1:
                            if (a == null) a = new MsgBlackJackCard();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                TCardsType ctxval;
                                int raw = b.ReadInt32();
                                // Only wire values 1 to 4 are accepted as suits. Zero and anything
                                // else throw instead of being kept as an unknown field, so the
                                // whole message fails to read.
                                switch (raw) {
                                        case 1: ctxval = TCardsType.GAMECARDTYPE_HEIRTS; break;
                                        case 2: ctxval = TCardsType.GAMECARDTYPE_CLUB; break;
                                        case 3: ctxval = TCardsType.GAMECARDTYPE_SPADE; break;
                                        case 4: ctxval = TCardsType.GAMECARDTYPE_DIAMOND; break;
                                        // The assignment only satisfies definite assignment;
                                        // ThrowEnumException does not return normally.
                                        default: ctxval = default(TCardsType); b.ThrowEnumException(typeof(TCardsType), raw); break;
                                }
                                    a.suit = ctxval;
                                    a.suitSpecified = true;

                            }
                            break;
                        case 2:
                            if (a == null) a = new MsgBlackJackCard();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                uint ctxval = b.ReadUInt32();
                                a.index = ctxval;
                                a.indexSpecified = true;
                            }
                            break;
                        default:
                            if (a == null) a = new MsgBlackJackCard();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            b.AppendExtensionData(a);
                            break;
                }
            }
            if (a == null) { a = new MsgBlackJackCard(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            return a;
        }

        /// <summary>
        /// Writes one seated player: base info, bets, hand cards with their stop and double flags,
        /// split cards with their own flags, the surrender flag and the challenge coin, as fields 1
        /// to 10.
        /// </summary>
        private static void Write(MsgBlackjackPlayerInfo a, global::ProtoBuf.ProtoWriter b) {
            if (a.GetType() != typeof(MsgBlackjackPlayerInfo)) {
                ThrowUnexpectedSubtype(typeof(MsgBlackjackPlayerInfo), a.GetType());
            }

            // player_base is a single nested message on field 1, written with its own length
            // prefix only when it is set.
            if (a.player_base != null) {
                {
                    var obj = a.player_base;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, b);
                    Write(obj, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, b);

                }
            }
            if (a.pour != null) {
                {
                    var len = a.pour.Count;
                    for (int i = 0; i < len; ++i) {
                        MsgPour obj = a.pour[i];
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, b);
                        Write(obj, b);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                    }
                }
            }
            if (a.hand_cards != null) {
                {
                    var len = a.hand_cards.Count;
                    for (int i = 0; i < len; ++i) {
                        MsgBlackJackCard obj = a.hand_cards[i];
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, b);
                        Write(obj, b);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                    }
                }
            }

            if (a.hand_cards_stopSpecified) {
                {
                    bool val = a.hand_cards_stop;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, b);

                }
            }

            if (a.hand_cards_doubleSpecified) {
                {
                    bool val = a.hand_cards_double;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, b);

                }
            }
            if (a.split_cards != null) {
                {
                    var len = a.split_cards.Count;
                    for (int i = 0; i < len; ++i) {
                        MsgBlackJackCard obj = a.split_cards[i];
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, b);
                        Write(obj, b);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                    }
                }
            }

            if (a.split_cards_stopSpecified) {
                {
                    bool val = a.split_cards_stop;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, b);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, b);

                }
            }

            if (a.split_cards_doubleSpecified) {
                {
                    bool val = a.split_cards_double;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, b);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, b);

                }
            }

            if (a.is_buy_surrenderSpecified) {
                {
                    bool val = a.is_buy_surrender;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, b);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, b);

                }
            }

            if (a.challenge_coinSpecified) {
                {
                    long val = a.challenge_coin;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, b);
                    // challenge_coin is a signed varint without zigzag, so any negative amount
                    // costs ten bytes on the wire: -1 takes ten bytes, while 1 takes one.
                    global::ProtoBuf.ProtoWriter.WriteInt64(val, b);

                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads one player's fields 1 to 10. The hand and the split hand are separate repeated
        /// fields, 3 and 6, so their cards never mix.
        /// </summary>
        private static MsgBlackjackPlayerInfo Read(MsgBlackjackPlayerInfo a, global::ProtoBuf.ProtoReader b) {
            int num;
            while ((num = b.ReadFieldHeader()) > 0) {
                switch (num) {
                        case 1:
                            if (a == null) a = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                // The current player_base is handed to the nested Read, and the
                                // field is replaced only when that Read returns an instance.
                                var tmp0 = a.player_base;
                                var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                var ctxval = Read(tmp0, b);
                                global::ProtoBuf.ProtoReader.EndSubItem(tok0, b);
                                if (ctxval != null) {
                                    a.player_base = ctxval;
                                }
                            }
                            break;
                        case 2:
                            if (a == null) a = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                var tmp = a.pour;
                                if (tmp == null) { tmp = new global::System.Collections.Generic.List<MsgPour>(); }
                                int fieldNumber = b.FieldNumber;
                                // Same run-reading as the card lists: consecutive field-2 bets are
                                // taken in one pass, and a bet arriving after another field
                                // re-enters through the switch.
                                do {
                                    var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                    tmp.Add(Read((MsgPour)null, b));
                                    global::ProtoBuf.ProtoReader.EndSubItem(tok0, b);
                                } while(b.TryReadFieldHeader(fieldNumber));
                            }
                            break;
                        case 3:
                            if (a == null) a = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                var tmp = a.hand_cards;
                                if (tmp == null) { tmp = new global::System.Collections.Generic.List<MsgBlackJackCard>(); }
                                int fieldNumber = b.FieldNumber;
                                do {
                                    var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                    tmp.Add(Read((MsgBlackJackCard)null, b));
                                    global::ProtoBuf.ProtoReader.EndSubItem(tok0, b);
                                } while(b.TryReadFieldHeader(fieldNumber));
                            }
                            break;
                        case 4:
                            if (a == null) a = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                bool ctxval = b.ReadBoolean();
                                a.hand_cards_stop = ctxval;
                                a.hand_cards_stopSpecified = true;
                            }
                            break;
                        case 5:
                            if (a == null) a = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                bool ctxval = b.ReadBoolean();
                                a.hand_cards_double = ctxval;
                                a.hand_cards_doubleSpecified = true;
                            }
                            break;
                        case 6:
                            if (a == null) a = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                var tmp = a.split_cards;
                                if (tmp == null) { tmp = new global::System.Collections.Generic.List<MsgBlackJackCard>(); }
                                int fieldNumber = b.FieldNumber;
                                do {
                                    var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                    tmp.Add(Read((MsgBlackJackCard)null, b));
                                    global::ProtoBuf.ProtoReader.EndSubItem(tok0, b);
                                } while(b.TryReadFieldHeader(fieldNumber));
                            }
                            break;
                        case 7:
                            if (a == null) a = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                bool ctxval = b.ReadBoolean();
                                a.split_cards_stop = ctxval;
                                a.split_cards_stopSpecified = true;
                            }
                            break;
                        case 8:
                            if (a == null) a = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                bool ctxval = b.ReadBoolean();
                                a.split_cards_double = ctxval;
                                a.split_cards_doubleSpecified = true;
                            }
                            break;
                        case 9:
                            if (a == null) a = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                bool ctxval = b.ReadBoolean();
                                a.is_buy_surrender = ctxval;
                                a.is_buy_surrenderSpecified = true;
                            }
                            break;
                        case 10:
                            if (a == null) a = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                long ctxval = b.ReadInt64();
                                a.challenge_coin = ctxval;
                                a.challenge_coinSpecified = true;
                            }
                            break;
                        default:
                            if (a == null) a = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            b.AppendExtensionData(a);
                            break;
                }
            }
            if (a == null) { a = new MsgBlackjackPlayerInfo(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            return a;
        }

        /// <summary>
        /// Writes every bet as its own field-1 sub-message.
        /// </summary>
        private static void Write(MsgBlackJackPourList a, global::ProtoBuf.ProtoWriter b) {
            if (a.GetType() != typeof(MsgBlackJackPourList)) {
                ThrowUnexpectedSubtype(typeof(MsgBlackJackPourList), a.GetType());
            }

            if (a.pour_list != null) {
                {
                    var len = a.pour_list.Count;
                    for (int i = 0; i < len; ++i) {
                        MsgPour obj = a.pour_list[i];
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, b);
                        Write(obj, b);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads a bet list from field 1, with each bet in a new instance.
        /// </summary>
        private static MsgBlackJackPourList Read(MsgBlackJackPourList a, global::ProtoBuf.ProtoReader b) {
            int num;
            while ((num = b.ReadFieldHeader()) > 0) {
                switch (num) {
                        case 1:
                            if (a == null) a = new MsgBlackJackPourList();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                var tmp = a.pour_list;
                                if (tmp == null) { tmp = new global::System.Collections.Generic.List<MsgPour>(); }
                                int fieldNumber = b.FieldNumber;
                                do {
                                    var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                    tmp.Add(Read((MsgPour)null, b));
                                    global::ProtoBuf.ProtoReader.EndSubItem(tok0, b);
                                } while(b.TryReadFieldHeader(fieldNumber));
                            }
                            break;
                        default:
                            if (a == null) a = new MsgBlackJackPourList();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            b.AppendExtensionData(a);
                            break;
                }
            }
            if (a == null) { a = new MsgBlackJackPourList(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            return a;
        }

        /// <summary>
        /// Writes the room in field order: state, sur_time, makers, players, then seats.
        /// </summary>
        private static void Write(MsgBlackjackRoomInfo a, global::ProtoBuf.ProtoWriter b) {
            if (a.GetType() != typeof(MsgBlackjackRoomInfo)) {
                ThrowUnexpectedSubtype(typeof(MsgBlackjackRoomInfo), a.GetType());
            }

            if (a.room_stateSpecified) {
                {
                    TBlackJackState val = a.room_state;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                    // The value written is each member's own int. Round trips depend on these
                    // matching the 0 to 7 mapping in Read, including WAIT as 0.
                    switch (val) {
                            case TBlackJackState.BLACKJACKSTATE_WAIT:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TBlackJackState.BLACKJACKSTATE_WAIT, b);
                                break;
                            case TBlackJackState.BLACKJACKSTATE_POUR:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TBlackJackState.BLACKJACKSTATE_POUR, b);
                                break;
                            case TBlackJackState.BLACKJACKSTATE_DISTRIBUTE:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TBlackJackState.BLACKJACKSTATE_DISTRIBUTE, b);
                                break;
                            case TBlackJackState.BLACKJACKSTATE_HAND:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TBlackJackState.BLACKJACKSTATE_HAND, b);
                                break;
                            case TBlackJackState.BLACKJACKSTATE_ADDPOUR:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TBlackJackState.BLACKJACKSTATE_ADDPOUR, b);
                                break;
                            case TBlackJackState.BLACKJACKSTATE_SETTLE:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TBlackJackState.BLACKJACKSTATE_SETTLE, b);
                                break;
                            case TBlackJackState.BLACKJACKSTATE_BUYSURRENDER:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TBlackJackState.BLACKJACKSTATE_BUYSURRENDER, b);
                                break;
                            case TBlackJackState.BLACKJACKSTATE_FINISH:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TBlackJackState.BLACKJACKSTATE_FINISH, b);
                                break;
                            default:
                                global::ProtoBuf.ProtoWriter.ThrowEnumException(b, val);
                                break;
                    }

                }
            }

            if (a.sur_timeSpecified) {
                {
                    long val = a.sur_time;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
                    // Same signed encoding as other int64 fields: a negative sur_time always takes
                    // ten bytes.
                    global::ProtoBuf.ProtoWriter.WriteInt64(val, b);

                }
            }
            if (a.makers != null) {
                {
                    var obj = a.makers;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, b);
                    Write(obj, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, b);

                }
            }
            // Every player is its own length-prefixed sub-item that in turn nests its bets and
            // cards.
            if (a.player_list != null) {
                {
                    var len = a.player_list.Count;
                    for (int i = 0; i < len; ++i) {
                        MsgBlackjackPlayerInfo obj = a.player_list[i];
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, b);
                        Write(obj, b);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                    }
                }
            }
            if (a.seats != null) {
                {
                    var len = a.seats.Count;
                    for (int i = 0; i < len; ++i) {
                        ulong obj = a.seats[i];
                        // Seats are always written unpacked, with one field-5 Variant header
                        // (0x28) per entry. Three seats produce three header-value pairs, which
                        // the unpacked branch of Read accepts.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
                        global::ProtoBuf.ProtoWriter.WriteUInt64(obj, b);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads a room. Players and seats are both repeated, but only seats accept the packed
        /// form.
        /// </summary>
        private static MsgBlackjackRoomInfo Read(MsgBlackjackRoomInfo a, global::ProtoBuf.ProtoReader b) {
            int num;
            while ((num = b.ReadFieldHeader()) > 0) {
                switch (num) {
                        case 1:
                            if (a == null) a = new MsgBlackjackRoomInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                TBlackJackState ctxval;
                                int raw = b.ReadInt32();
                                // States map to wire values 0 to 7, with WAIT as 0. Anything
                                // outside that range throws and fails the whole read.
                                switch (raw) {
                                        case 0: ctxval = TBlackJackState.BLACKJACKSTATE_WAIT; break;
                                        case 1: ctxval = TBlackJackState.BLACKJACKSTATE_POUR; break;
                                        case 2: ctxval = TBlackJackState.BLACKJACKSTATE_DISTRIBUTE; break;
                                        case 3: ctxval = TBlackJackState.BLACKJACKSTATE_HAND; break;
                                        case 4: ctxval = TBlackJackState.BLACKJACKSTATE_ADDPOUR; break;
                                        case 5: ctxval = TBlackJackState.BLACKJACKSTATE_SETTLE; break;
                                        case 6: ctxval = TBlackJackState.BLACKJACKSTATE_BUYSURRENDER; break;
                                        case 7: ctxval = TBlackJackState.BLACKJACKSTATE_FINISH; break;
                                        default: ctxval = default(TBlackJackState); b.ThrowEnumException(typeof(TBlackJackState), raw); break;
                                }
                                    a.room_state = ctxval;
                                    a.room_stateSpecified = true;

                            }
                            break;
                        case 2:
                            if (a == null) a = new MsgBlackjackRoomInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                long ctxval = b.ReadInt64();
                                a.sur_time = ctxval;
                                a.sur_timeSpecified = true;
                            }
                            break;
                        case 3:
                            if (a == null) a = new MsgBlackjackRoomInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                // The existing makers value goes to the nested Read in the same
                                // way; the field is overwritten only by a non-null result.
                                var tmp0 = a.makers;
                                var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                var ctxval = Read(tmp0, b);
                                global::ProtoBuf.ProtoReader.EndSubItem(tok0, b);
                                if (ctxval != null) {
                                    a.makers = ctxval;
                                }
                            }
                            break;
                        case 4:
                            if (a == null) a = new MsgBlackjackRoomInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                var tmp = a.player_list;
                                if (tmp == null) { tmp = new global::System.Collections.Generic.List<MsgBlackjackPlayerInfo>(); }
                                int fieldNumber = b.FieldNumber;
                                // Consecutive field-4 players are read in one pass, each into its
                                // own new instance along with its nested bets and cards.
                                do {
                                    var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                    tmp.Add(Read((MsgBlackjackPlayerInfo)null, b));
                                    global::ProtoBuf.ProtoReader.EndSubItem(tok0, b);
                                } while(b.TryReadFieldHeader(fieldNumber));
                            }
                            break;
                        case 5:
                            if (a == null) a = new MsgBlackjackRoomInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            {
                                var tmp = a.seats;
                                if (tmp == null) { tmp = new global::System.Collections.Generic.List<ulong>(); }
                                // Seats accept both encodings. A Variant wire type means one
                                // unpacked value per header, repeated while the next header is
                                // again field 5. A String wire type means a packed block: one
                                // length prefix followed by varints until the block ends.
                                if (b.WireType != global::ProtoBuf.WireType.String) {
                                    int fieldNumber = b.FieldNumber;
                                    do {
                                        tmp.Add(b.ReadUInt64());
                                    } while(b.TryReadFieldHeader(fieldNumber));
                                } else {
                                    var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                    // HasSubValue reports whether the packed block still has bytes
                                    // left, so this loop stops at the block boundary rather than
                                    // at the end of the message.
                                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b)) { tmp.Add(b.ReadUInt64()); }
                                    global::ProtoBuf.ProtoReader.EndSubItem(tok0, b);
                                }
                            }
                            break;
                        default:
                            if (a == null) a = new MsgBlackjackRoomInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(a, b);
                            b.AppendExtensionData(a);
                            break;
                }
            }
            if (a == null) { a = new MsgBlackjackRoomInfo(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            return a;
        }
    }
}
