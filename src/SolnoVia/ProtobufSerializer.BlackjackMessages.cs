/*
 * Serializes and deserializes blackjack messages in the protobuf wire format as part of a
 * protobuf-net TypeModel. Each message type here has a Write that emits its fields in ascending
 * field-number order and a Read that consumes field headers until the current message or
 * sub-message ends. Nested messages and list elements are length-delimited sub-items. They are
 * bracketed by StartSubItem and EndSubItem and handled by the matching Write or Read overload, so
 * room info reaches player info, which reaches cards and pours. Optional scalars are written only
 * when their Specified flag is set, and Read sets that flag whenever the field appears. Unknown
 * field numbers are kept as extension data on read and appended again at the end of each Write.
 */
namespace SolnoVia
{
    public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel {

        /// <summary>
        /// Emits pid as field 1 and pour as field 2, each only when its Specified flag is true,
        /// then any preserved unknown fields. Example: pid 300 with pidSpecified true and
        /// pourSpecified false gives header byte 0x08 followed by the varint 0xAC 0x02, and nothing
        /// for pour.
        /// </summary>
        private static void Write(MsgAddPourRes instance, global::ProtoBuf.ProtoWriter dest) {
            // Exact-type check: an instance whose runtime type is a subclass goes to
            // ThrowUnexpectedSubtype before any field bytes are written.
            if (instance.GetType() != typeof(MsgAddPourRes)) {
                ThrowUnexpectedSubtype(typeof(MsgAddPourRes), instance.GetType());
            }

            // The flag, not the value, decides whether the field is written. A pid of 0 with
            // pidSpecified true still goes out as 0x08 0x00, while an unset pid produces no bytes
            // at all.
            if (instance.pidSpecified) {
                {
                    ulong val = instance.pid;
                    // The header for field 1 with wire type Variant encodes as (1 << 3) | 0 = 8,
                    // and it must come directly before the value it describes.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteUInt64(val, dest);

                }
            }

            if (instance.pourSpecified) {
                {
                    uint val = instance.pour;
                    // Field 2 Variant is header byte (2 << 3) | 0 = 0x10. A pour of 150 then
                    // follows as the unsigned varint 0x96 0x01.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);

                }
            }
            // Re-emits unknown fields that Read stored through AppendExtensionData in its default
            // branch, so fields this code does not name survive a Read followed by a Write. This
            // call comes last, after the known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Fills instance from the fields of the current message, or fills a new MsgAddPourRes when
        /// instance is null. Fields may arrive in any order, and a repeated scalar field overwrites
        /// the value read earlier.
        /// </summary>
        private static MsgAddPourRes Read(MsgAddPourRes instance, global::ProtoBuf.ProtoReader source) {
            int num;
            // ReadFieldHeader returns the next field number, or 0 when the current message or
            // length-limited sub-item has no bytes left, which ends the loop.
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                        case 1:
                            // The object is created lazily on the first field. A caller that
                            // passes an existing instance therefore has the incoming fields merged
                            // into it instead of getting a new object.
                            if (instance == null) instance = new MsgAddPourRes();
                            // NoteObject registers the instance with the reader as soon as it
                            // exists. It appears in every branch because any branch may be the
                            // first to run.
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                ulong ctxval = source.ReadUInt64();
                                instance.pid = ctxval;
                                // Marks pid as present so a later Write emits it, even when the
                                // value read is 0.
                                instance.pidSpecified = true;
                            }
                            break;
                        case 2:
                            if (instance == null) instance = new MsgAddPourRes();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                uint ctxval = source.ReadUInt32();
                                instance.pour = ctxval;
                                instance.pourSpecified = true;
                            }
                            break;
                        // Any field number other than 1 and 2 is not dropped. It is stored as
                        // extension data on the instance, which Write appends back after the known
                        // fields.
                        default:
                            if (instance == null) instance = new MsgAddPourRes();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            source.AppendExtensionData(instance);
                            break;
                }
            }
            // An empty message, such as a zero-length sub-item, still yields a new object with
            // both Specified flags false, so this Read never returns null.
            if (instance == null) { instance = new MsgAddPourRes(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Writes pid (field 1) and is_hand (field 2) under their Specified flags, then each entry
        /// of cards as its own field 3 sub-message, then extension data.
        /// </summary>
        private static void Write(MsgAskforCardsRes instance, global::ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(MsgAskforCardsRes)) {
                ThrowUnexpectedSubtype(typeof(MsgAskforCardsRes), instance.GetType());
            }

            if (instance.pidSpecified) {
                {
                    ulong val = instance.pid;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteUInt64(val, dest);

                }
            }

            if (instance.is_handSpecified) {
                {
                    bool val = instance.is_hand;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    // A bool is a one-byte varint, so is_hand true becomes header 0x10 followed by
                    // 0x01.
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);

                }
            }
            // A null list and an empty list both write nothing for field 3, so the encoded bytes
            // are the same in both cases.
            if (instance.cards != null) {
                {
                    // Elements are written in list order with one header per element, so a list of
                    // three cards produces three field 3 entries.
                    var len = instance.cards.Count;
                    for (int i = 0; i < len; ++i) {
                        MsgBlackJackCard obj = instance.cards[i];
                        // Field 3 with wire type String is header (3 << 3) | 2 = 26. The card's
                        // bytes follow as a length-prefixed block.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                        // StartSubItem and EndSubItem bracket the nested Write so the writer can
                        // supply the block's length. The token from StartSubItem must be passed to
                        // the matching EndSubItem.
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                        // Overload resolution picks Write(MsgBlackJackCard, ...), which appears
                        // further down.
                        Write(obj, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads pid, is_hand and the repeated cards field into instance, creating a
        /// MsgAskforCardsRes on the first field if none was passed in. Unknown fields become
        /// extension data.
        /// </summary>
        private static MsgAskforCardsRes Read(MsgAskforCardsRes instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                        case 1:
                            if (instance == null) instance = new MsgAskforCardsRes();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                ulong ctxval = source.ReadUInt64();
                                instance.pid = ctxval;
                                instance.pidSpecified = true;
                            }
                            break;
                        case 2:
                            if (instance == null) instance = new MsgAskforCardsRes();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                // Sets is_hand and its flag together, so a false value read from
                                // the wire still counts as specified.
                                bool ctxval = source.ReadBoolean();
                                instance.is_hand = ctxval;
                                instance.is_handSpecified = true;
                            }
                            break;
                        case 3:
                            if (instance == null) instance = new MsgAskforCardsRes();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                // Starts from the instance's existing cards list when there is
                                // one, so elements from an earlier run of field 3 come before the
                                // new ones.
                                var tmp = instance.cards;
                                if (tmp == null) { tmp = new global::System.Collections.Generic.List<MsgBlackJackCard>(); }
                                // The field number is saved so the do-while consumes only headers
                                // that repeat field 3. The first element's header was already read
                                // by the outer loop.
                                int fieldNumber = source.FieldNumber;
                                // TryReadFieldHeader reads the next header only if it is the same
                                // field number. Otherwise it returns false and leaves that header
                                // for the outer while loop.
                                do {
                                    // Each element is a length-delimited sub-item. StartSubItem
                                    // limits reading to that element's bytes, so the card Read
                                    // stops at its end instead of consuming the parent's remaining
                                    // fields.
                                    var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                    // Passing null makes the card Read create a fresh
                                    // MsgBlackJackCard for each element rather than merging into a
                                    // previous one.
                                    tmp.Add(Read((MsgBlackJackCard)null, source));
                                    // Closes the bounds opened by StartSubItem, returning the
                                    // reader to the enclosing message before the next header is
                                    // tried.
                                    global::ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                                } while(source.TryReadFieldHeader(fieldNumber));
                            }
                            break;
                        default:
                            if (instance == null) instance = new MsgAskforCardsRes();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            source.AppendExtensionData(instance);
                            break;
                }
            }
            if (instance == null) { instance = new MsgAskforCardsRes(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Writes suit as field 1 and index as field 2, each only when its Specified flag is set,
        /// then any extension data.
        /// </summary>
        private static void Write(MsgBlackJackCard instance, global::ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(MsgBlackJackCard)) {
                ThrowUnexpectedSubtype(typeof(MsgBlackJackCard), instance.GetType());
            }

            if (instance.suitSpecified) {
                {
                    TCardsType val = instance.suit;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    // Only the four listed suits are written. Any other TCardsType value reaches
                    // ThrowEnumException after the field 1 header has already been written to
                    // dest.
                    switch (val) {
                            case TCardsType.GAMECARDTYPE_HEIRTS:
                                // The cast writes the member's own numeric value. Read maps wire
                                // values 1 to 4 to HEIRTS, CLUB, SPADE and DIAMOND, so a round
                                // trip returns the same suit only if each member's value equals
                                // the wire value Read maps from.
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TCardsType.GAMECARDTYPE_HEIRTS, dest);
                                break;
                            case TCardsType.GAMECARDTYPE_CLUB:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TCardsType.GAMECARDTYPE_CLUB, dest);
                                break;
                            case TCardsType.GAMECARDTYPE_SPADE:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TCardsType.GAMECARDTYPE_SPADE, dest);
                                break;
                            case TCardsType.GAMECARDTYPE_DIAMOND:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TCardsType.GAMECARDTYPE_DIAMOND, dest);
                                break;
                            default:
                                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                                break;
                    }

                }
            }

            if (instance.indexSpecified) {
                {
                    uint val = instance.index;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    // The index is a uint varint under header 0x10. For example, index 12 is
                    // written as 0x10 0x0C.
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);

                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads suit and index into instance, creating a MsgBlackJackCard on the first field if
        /// needed. An unrecognized suit number raises an exception rather than producing a value.
        /// </summary>
        private static MsgBlackJackCard Read(MsgBlackJackCard instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                        case 1:
                            if (instance == null) instance = new MsgBlackJackCard();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                TCardsType ctxval;
                                // The suit is read as a signed int32 varint and translated through
                                // explicit cases rather than a direct cast.
                                int raw = source.ReadInt32();
                                switch (raw) {
                                        case 1: ctxval = TCardsType.GAMECARDTYPE_HEIRTS; break;
                                        case 2: ctxval = TCardsType.GAMECARDTYPE_CLUB; break;
                                        case 3: ctxval = TCardsType.GAMECARDTYPE_SPADE; break;
                                        case 4: ctxval = TCardsType.GAMECARDTYPE_DIAMOND; break;
                                        // Wire values outside 1 to 4, such as 0 or 5, go to
                                        // ThrowEnumException. Assigning default first keeps ctxval
                                        // definitely assigned on every path.
                                        default: ctxval = default(TCardsType); source.ThrowEnumException(typeof(TCardsType), raw); break;
                                }
                                    // The suit and its flag are set only after a known wire value
                                    // has been mapped.
                                    instance.suit = ctxval;
                                    instance.suitSpecified = true;

                            }
                            break;
                        case 2:
                            if (instance == null) instance = new MsgBlackJackCard();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                uint ctxval = source.ReadUInt32();
                                instance.index = ctxval;
                                instance.indexSpecified = true;
                            }
                            break;
                        default:
                            if (instance == null) instance = new MsgBlackJackCard();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            source.AppendExtensionData(instance);
                            break;
                }
            }
            // A zero-length card sub-item produces a card with suitSpecified and indexSpecified
            // both false.
            if (instance == null) { instance = new MsgBlackJackCard(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Writes fields 1 to 10 in ascending order. player_base is a nested message, and the pour,
        /// hand_cards and split_cards lists use one sub-message per element (fields 2, 3 and 6).
        /// The five bools and challenge_coin are written under their Specified flags, followed by
        /// extension data.
        /// </summary>
        private static void Write(MsgBlackjackPlayerInfo instance, global::ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(MsgBlackjackPlayerInfo)) {
                ThrowUnexpectedSubtype(typeof(MsgBlackjackPlayerInfo), instance.GetType());
            }

            // player_base has no Specified flag, so being null is the only thing that leaves field
            // 1 out.
            if (instance.player_base != null) {
                {
                    var obj = instance.player_base;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    // Resolves to the Write overload for player_base's type. The surrounding
                    // StartSubItem and EndSubItem length-prefix whatever that overload writes.
                    Write(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);

                }
            }
            if (instance.pour != null) {
                {
                    var len = instance.pour.Count;
                    for (int i = 0; i < len; ++i) {
                        // Each pour entry becomes its own field 2 sub-message through the MsgPour
                        // Write overload.
                        MsgPour obj = instance.pour[i];
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                        Write(obj, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                    }
                }
            }
            if (instance.hand_cards != null) {
                {
                    var len = instance.hand_cards.Count;
                    for (int i = 0; i < len; ++i) {
                        MsgBlackJackCard obj = instance.hand_cards[i];
                        // Field 3 is header (3 << 3) | 2 = 26. Each hand card is written by the
                        // card Write overload shown above.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                        Write(obj, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                    }
                }
            }

            // hand_cards_stop and hand_cards_double follow the hand card list as fields 4 and 5.
            if (instance.hand_cards_stopSpecified) {
                {
                    bool val = instance.hand_cards_stop;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);

                }
            }

            if (instance.hand_cards_doubleSpecified) {
                {
                    bool val = instance.hand_cards_double;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);

                }
            }
            if (instance.split_cards != null) {
                {
                    var len = instance.split_cards.Count;
                    for (int i = 0; i < len; ++i) {
                        MsgBlackJackCard obj = instance.split_cards[i];
                        // Same pattern as hand_cards but under field 6, so a reader can tell the
                        // two card lists apart by field number alone.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                        Write(obj, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                    }
                }
            }

            // The split-hand flags are fields 7 and 8, mirroring fields 4 and 5 for the main hand.
            if (instance.split_cards_stopSpecified) {
                {
                    bool val = instance.split_cards_stop;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);

                }
            }

            if (instance.split_cards_doubleSpecified) {
                {
                    bool val = instance.split_cards_double;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);

                }
            }

            // is_buy_surrender is field 9, header (9 << 3) | 0 = 72.
            if (instance.is_buy_surrenderSpecified) {
                {
                    bool val = instance.is_buy_surrender;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);

                }
            }

            if (instance.challenge_coinSpecified) {
                {
                    long val = instance.challenge_coin;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
                    // challenge_coin is a signed long written as a plain varint rather than
                    // zigzag. A value of 5 encodes as 0x05, while a negative value such as -1
                    // takes ten bytes.
                    global::ProtoBuf.ProtoWriter.WriteInt64(val, dest);

                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads the ten player fields into instance, creating a MsgBlackjackPlayerInfo on the
        /// first field if needed. Scalars overwrite earlier values, list fields collect one element
        /// per sub-item, and unknown fields become extension data.
        /// </summary>
        private static MsgBlackjackPlayerInfo Read(MsgBlackjackPlayerInfo instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                        case 1:
                            if (instance == null) instance = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                // The existing player_base, if any, is passed into Read, so a
                                // second occurrence of field 1 merges into the same object.
                                var tmp0 = instance.player_base;
                                var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // Read resolves through tmp0's static type to the overload for
                                // player_base's type. It runs inside the sub-item bounds, so it
                                // stops at the end of the nested message.
                                var ctxval = Read(tmp0, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                                // player_base is assigned only when the nested Read returns a
                                // non-null result, so otherwise the existing value is left as it
                                // was.
                                if (ctxval != null) {
                                    instance.player_base = ctxval;
                                }
                            }
                            break;
                        case 2:
                            if (instance == null) instance = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                var tmp = instance.pour;
                                if (tmp == null) { tmp = new global::System.Collections.Generic.List<MsgPour>(); }
                                // Consecutive field 2 headers are consumed in this inner loop. For
                                // example, three pours in a row are read in one pass before
                                // control returns to the switch.
                                int fieldNumber = source.FieldNumber;
                                do {
                                    var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                    // Passing null gives each pour element its own new MsgPour.
                                    tmp.Add(Read((MsgPour)null, source));
                                    global::ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                                } while(source.TryReadFieldHeader(fieldNumber));
                            }
                            break;
                        case 3:
                            if (instance == null) instance = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                var tmp = instance.hand_cards;
                                if (tmp == null) { tmp = new global::System.Collections.Generic.List<MsgBlackJackCard>(); }
                                // Same loop as for pour, keyed to field 3, reading each hand card
                                // through the card Read overload.
                                int fieldNumber = source.FieldNumber;
                                do {
                                    var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                    tmp.Add(Read((MsgBlackJackCard)null, source));
                                    global::ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                                } while(source.TryReadFieldHeader(fieldNumber));
                            }
                            break;
                        case 4:
                            if (instance == null) instance = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                bool ctxval = source.ReadBoolean();
                                instance.hand_cards_stop = ctxval;
                                instance.hand_cards_stopSpecified = true;
                            }
                            break;
                        case 5:
                            if (instance == null) instance = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                bool ctxval = source.ReadBoolean();
                                instance.hand_cards_double = ctxval;
                                instance.hand_cards_doubleSpecified = true;
                            }
                            break;
                        case 6:
                            if (instance == null) instance = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                var tmp = instance.split_cards;
                                if (tmp == null) { tmp = new global::System.Collections.Generic.List<MsgBlackJackCard>(); }
                                // Same loop keyed to field 6, kept separate from field 3 by field
                                // number.
                                int fieldNumber = source.FieldNumber;
                                do {
                                    var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                    tmp.Add(Read((MsgBlackJackCard)null, source));
                                    global::ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                                } while(source.TryReadFieldHeader(fieldNumber));
                            }
                            break;
                        case 7:
                            if (instance == null) instance = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                bool ctxval = source.ReadBoolean();
                                instance.split_cards_stop = ctxval;
                                instance.split_cards_stopSpecified = true;
                            }
                            break;
                        case 8:
                            if (instance == null) instance = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                bool ctxval = source.ReadBoolean();
                                instance.split_cards_double = ctxval;
                                instance.split_cards_doubleSpecified = true;
                            }
                            break;
                        case 9:
                            if (instance == null) instance = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                bool ctxval = source.ReadBoolean();
                                instance.is_buy_surrender = ctxval;
                                instance.is_buy_surrenderSpecified = true;
                            }
                            break;
                        case 10:
                            if (instance == null) instance = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                // ReadInt64 is the counterpart of WriteInt64 in Write, so a
                                // challenge_coin of -1 written as ten bytes reads back as -1.
                                long ctxval = source.ReadInt64();
                                instance.challenge_coin = ctxval;
                                instance.challenge_coinSpecified = true;
                            }
                            break;
                        default:
                            if (instance == null) instance = new MsgBlackjackPlayerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            // Unknown numbers, such as a field 11, are stored as extension data
                            // and written back at the end of the next Write.
                            source.AppendExtensionData(instance);
                            break;
                }
            }
            // A zero-length player sub-item still becomes a new MsgBlackjackPlayerInfo with every
            // Specified flag false.
            if (instance == null) { instance = new MsgBlackjackPlayerInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Holds a single repeated field. Each MsgPour in pour_list becomes a field 1 sub-message
        /// in list order, and a null or empty list writes only the extension data.
        /// </summary>
        private static void Write(MsgBlackJackPourList instance, global::ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(MsgBlackJackPourList)) {
                ThrowUnexpectedSubtype(typeof(MsgBlackJackPourList), instance.GetType());
            }

            if (instance.pour_list != null) {
                {
                    var len = instance.pour_list.Count;
                    for (int i = 0; i < len; ++i) {
                        MsgPour obj = instance.pour_list[i];
                        // Field 1 with wire type String is header (1 << 3) | 2 = 0x0A, followed by
                        // the pour's length-prefixed bytes.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                        Write(obj, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads every field 1 sub-item as a MsgPour, creating the MsgBlackJackPourList on the
        /// first field if needed. Other field numbers become extension data.
        /// </summary>
        private static MsgBlackJackPourList Read(MsgBlackJackPourList instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                        case 1:
                            if (instance == null) instance = new MsgBlackJackPourList();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                var tmp = instance.pour_list;
                                if (tmp == null) { tmp = new global::System.Collections.Generic.List<MsgPour>(); }
                                int fieldNumber = source.FieldNumber;
                                do {
                                    var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                    // Each pour is read inside its own sub-item bounds into a new
                                    // MsgPour.
                                    tmp.Add(Read((MsgPour)null, source));
                                    global::ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                                } while(source.TryReadFieldHeader(fieldNumber));
                            }
                            break;
                        default:
                            if (instance == null) instance = new MsgBlackJackPourList();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            source.AppendExtensionData(instance);
                            break;
                }
            }
            if (instance == null) { instance = new MsgBlackJackPourList(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Writes room_state (field 1) and sur_time (field 2) under their flags, makers as a nested
        /// message (field 3), and each player as a field 4 sub-message. Each seat is written as a
        /// separate, unpacked field 5 varint.
        /// </summary>
        private static void Write(MsgBlackjackRoomInfo instance, global::ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(MsgBlackjackRoomInfo)) {
                ThrowUnexpectedSubtype(typeof(MsgBlackjackRoomInfo), instance.GetType());
            }

            if (instance.room_stateSpecified) {
                {
                    TBlackJackState val = instance.room_state;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    // The eight listed states are written by value. Any other TBlackJackState
                    // value reaches ThrowEnumException after the field 1 header is already in
                    // dest.
                    switch (val) {
                            case TBlackJackState.BLACKJACKSTATE_WAIT:
                                // Read maps wire values 0 to 7 to the states in the order they are
                                // listed here, so each member's value must match that mapping for
                                // a round trip to return the same state.
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TBlackJackState.BLACKJACKSTATE_WAIT, dest);
                                break;
                            case TBlackJackState.BLACKJACKSTATE_POUR:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TBlackJackState.BLACKJACKSTATE_POUR, dest);
                                break;
                            case TBlackJackState.BLACKJACKSTATE_DISTRIBUTE:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TBlackJackState.BLACKJACKSTATE_DISTRIBUTE, dest);
                                break;
                            case TBlackJackState.BLACKJACKSTATE_HAND:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TBlackJackState.BLACKJACKSTATE_HAND, dest);
                                break;
                            case TBlackJackState.BLACKJACKSTATE_ADDPOUR:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TBlackJackState.BLACKJACKSTATE_ADDPOUR, dest);
                                break;
                            case TBlackJackState.BLACKJACKSTATE_SETTLE:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TBlackJackState.BLACKJACKSTATE_SETTLE, dest);
                                break;
                            case TBlackJackState.BLACKJACKSTATE_BUYSURRENDER:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TBlackJackState.BLACKJACKSTATE_BUYSURRENDER, dest);
                                break;
                            case TBlackJackState.BLACKJACKSTATE_FINISH:
                                global::ProtoBuf.ProtoWriter.WriteInt32((int)TBlackJackState.BLACKJACKSTATE_FINISH, dest);
                                break;
                            default:
                                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                                break;
                    }

                }
            }

            if (instance.sur_timeSpecified) {
                {
                    long val = instance.sur_time;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    // sur_time is a signed long written as a plain varint, so a negative value
                    // takes ten bytes just like challenge_coin.
                    global::ProtoBuf.ProtoWriter.WriteInt64(val, dest);

                }
            }
            // makers has no Specified flag and is written only when non-null.
            if (instance.makers != null) {
                {
                    var obj = instance.makers;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    // Resolves to the Write overload for makers' type inside a length-prefixed
                    // field 3 block.
                    Write(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);

                }
            }
            if (instance.player_list != null) {
                {
                    var len = instance.player_list.Count;
                    for (int i = 0; i < len; ++i) {
                        MsgBlackjackPlayerInfo obj = instance.player_list[i];
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                        // Nests the whole player info, including its card and pour lists, inside
                        // one length-prefixed field 4 block.
                        Write(obj, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                    }
                }
            }
            if (instance.seats != null) {
                {
                    var len = instance.seats.Count;
                    for (int i = 0; i < len; ++i) {
                        ulong obj = instance.seats[i];
                        // Seats are written unpacked. Each ulong gets its own header byte (5 << 3)
                        // | 0 = 40 followed by the varint, so seats [7, 9] becomes 0x28 0x07 0x28
                        // 0x09.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                        global::ProtoBuf.ProtoWriter.WriteUInt64(obj, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads the room's state, time, makers, player list and seats into instance, creating a
        /// MsgBlackjackRoomInfo on the first field if needed. Field 5 is accepted in both packed
        /// and unpacked form.
        /// </summary>
        private static MsgBlackjackRoomInfo Read(MsgBlackjackRoomInfo instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                        case 1:
                            if (instance == null) instance = new MsgBlackjackRoomInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                TBlackJackState ctxval;
                                int raw = source.ReadInt32();
                                // The state arrives as a signed int32 and is mapped through
                                // explicit cases, from 0 for WAIT to 7 for FINISH.
                                switch (raw) {
                                        case 0: ctxval = TBlackJackState.BLACKJACKSTATE_WAIT; break;
                                        case 1: ctxval = TBlackJackState.BLACKJACKSTATE_POUR; break;
                                        case 2: ctxval = TBlackJackState.BLACKJACKSTATE_DISTRIBUTE; break;
                                        case 3: ctxval = TBlackJackState.BLACKJACKSTATE_HAND; break;
                                        case 4: ctxval = TBlackJackState.BLACKJACKSTATE_ADDPOUR; break;
                                        case 5: ctxval = TBlackJackState.BLACKJACKSTATE_SETTLE; break;
                                        case 6: ctxval = TBlackJackState.BLACKJACKSTATE_BUYSURRENDER; break;
                                        case 7: ctxval = TBlackJackState.BLACKJACKSTATE_FINISH; break;
                                        // Any other wire value, for example 8 or -1, goes to
                                        // ThrowEnumException, and room_stateSpecified stays unset.
                                        default: ctxval = default(TBlackJackState); source.ThrowEnumException(typeof(TBlackJackState), raw); break;
                                }
                                    instance.room_state = ctxval;
                                    instance.room_stateSpecified = true;

                            }
                            break;
                        case 2:
                            if (instance == null) instance = new MsgBlackjackRoomInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                long ctxval = source.ReadInt64();
                                instance.sur_time = ctxval;
                                instance.sur_timeSpecified = true;
                            }
                            break;
                        case 3:
                            if (instance == null) instance = new MsgBlackjackRoomInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                var tmp0 = instance.makers;
                                var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // The existing makers object is passed in, so a repeated field 3
                                // merges into it. The result is assigned below only when it is
                                // non-null.
                                var ctxval = Read(tmp0, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                                if (ctxval != null) {
                                    instance.makers = ctxval;
                                }
                            }
                            break;
                        case 4:
                            if (instance == null) instance = new MsgBlackjackRoomInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                var tmp = instance.player_list;
                                if (tmp == null) { tmp = new global::System.Collections.Generic.List<MsgBlackjackPlayerInfo>(); }
                                int fieldNumber = source.FieldNumber;
                                do {
                                    var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                    // Each player is read into a new MsgBlackjackPlayerInfo within
                                    // its own sub-item bounds, which in turn reads that player's
                                    // nested cards and pours.
                                    tmp.Add(Read((MsgBlackjackPlayerInfo)null, source));
                                    global::ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                                } while(source.TryReadFieldHeader(fieldNumber));
                            }
                            break;
                        case 5:
                            if (instance == null) instance = new MsgBlackjackRoomInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            {
                                var tmp = instance.seats;
                                if (tmp == null) { tmp = new global::System.Collections.Generic.List<ulong>(); }
                                // Accepts both encodings of field 5: plain varints, as Write in
                                // this class produces, or a packed block with wire type String,
                                // which the protobuf format also allows for repeated scalars.
                                if (source.WireType != global::ProtoBuf.WireType.String) {
                                    int fieldNumber = source.FieldNumber;
                                    // Unpacked form: one ulong is read per field 5 header, and the
                                    // loop continues while the next header is still field 5.
                                    do {
                                        tmp.Add(source.ReadUInt64());
                                    } while(source.TryReadFieldHeader(fieldNumber));
                                } else {
                                    // Packed form: a single length-delimited block holds all the
                                    // values back to back without headers.
                                    var tok0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                    // HasSubValue keeps returning true while bytes remain in the
                                    // packed block. For example, 0x2A 0x02 0x07 0x09 adds 7 and
                                    // then 9 to tmp.
                                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) { tmp.Add(source.ReadUInt64()); }
                                    global::ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                                }
                            }
                            break;
                        default:
                            if (instance == null) instance = new MsgBlackjackRoomInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            // Unknown field numbers are preserved as extension data, and the Write
                            // overload above appends them after the seats.
                            source.AppendExtensionData(instance);
                            break;
                }
            }
            // An empty room message, with no fields, yields a new MsgBlackjackRoomInfo with
            // room_stateSpecified and sur_timeSpecified false.
            if (instance == null) { instance = new MsgBlackjackRoomInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
    }
}
