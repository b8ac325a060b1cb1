/*
 * Describes one player in a blackjack room, with fields numbered 1 to 10. It holds a nested
 * MsgPlayerInfo base record, a list of MsgPour entries, two card lists (hand and split) each with
 * stop and double flags, a surrender flag and a signed challenge_coin amount. The scalars sit in
 * nullable backing fields: their getters fall back to false or 0, and their Specified properties
 * expose presence. The lists are readonly and filled in place. The nested record has neither
 * behaviour and stays null until it is set or decoded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBlackjackPlayerInfo")]
    public partial class MsgBlackjackPlayerInfo : global::ProtoBuf.IExtensible
    {
        public MsgBlackjackPlayerInfo() {}

        /// <summary>
        /// Unlike the scalar fields, nothing is substituted here: an absent player_base reads as
        /// null, so callers must null-check it before use.
        /// </summary>
        private MsgPlayerInfo _player_base;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_base", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public MsgPlayerInfo player_base
        {
            get { return _player_base; }
            set { _player_base = value; }
        }

        /// <summary>
        /// Repeated MsgPour entries, each length-delimited on the wire; there is no setter, so
        /// decoding appends to this list rather than replacing it.
        /// </summary>
        private readonly List<MsgPour> _pour = new List<MsgPour>();

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pour", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgPour> pour
        {
            get { return _pour; }
        }

        /// <summary>
        /// Cards of the first group, field 3, paired by name with hand_cards_stop and
        /// hand_cards_double at fields 4 and 5; it starts empty and is never null.
        /// </summary>
        private readonly List<MsgBlackJackCard> _hand_cards = new List<MsgBlackJackCard>();

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"hand_cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgBlackJackCard> hand_cards
        {
            get { return _hand_cards; }
        }

        private bool? _hand_cards_stop;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"hand_cards_stop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool hand_cards_stop
        {
            // Returns false both when the field was never sent and when it was sent as false;
            // hand_cards_stopSpecified separates the two cases.
            get { return _hand_cards_stop ?? default(bool); }
            set { _hand_cards_stop = value; }
        }

        public bool hand_cards_stopSpecified
        {
            get { return _hand_cards_stop != null; }
            // Example: on a fresh object, hand_cards_stopSpecified = true stores false as a
            // present value; setting true again does nothing because the field is already present.
            set { if (value == (_hand_cards_stop == null)) _hand_cards_stop = value ? hand_cards_stop : (bool?)null; }
        }

        private bool? _hand_cards_double;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"hand_cards_double", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool hand_cards_double
        {
            get { return _hand_cards_double ?? default(bool); }
            set { _hand_cards_double = value; }
        }

        public bool hand_cards_doubleSpecified
        {
            get { return _hand_cards_double != null; }
            set { if (value == (_hand_cards_double == null)) _hand_cards_double = value ? hand_cards_double : (bool?)null; }
        }

        /// <summary>
        /// Second card list, field 6. Its flags are split_cards_stop and split_cards_double at
        /// fields 7 and 8, mirroring the hand_cards group at fields 3 to 5.
        /// </summary>
        private readonly List<MsgBlackJackCard> _split_cards = new List<MsgBlackJackCard>();

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"split_cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgBlackJackCard> split_cards
        {
            get { return _split_cards; }
        }

        private bool? _split_cards_stop;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"split_cards_stop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool split_cards_stop
        {
            get { return _split_cards_stop ?? default(bool); }
            set { _split_cards_stop = value; }
        }

        public bool split_cards_stopSpecified
        {
            get { return _split_cards_stop != null; }
            set { if (value == (_split_cards_stop == null)) _split_cards_stop = value ? split_cards_stop : (bool?)null; }
        }

        private bool? _split_cards_double;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"split_cards_double", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool split_cards_double
        {
            get { return _split_cards_double ?? default(bool); }
            set { _split_cards_double = value; }
        }

        public bool split_cards_doubleSpecified
        {
            get { return _split_cards_double != null; }
            set { if (value == (_split_cards_double == null)) _split_cards_double = value ? split_cards_double : (bool?)null; }
        }

        private bool? _is_buy_surrender;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"is_buy_surrender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_buy_surrender
        {
            get { return _is_buy_surrender ?? default(bool); }
            set { _is_buy_surrender = value; }
        }

        public bool is_buy_surrenderSpecified
        {
            get { return _is_buy_surrender != null; }
            set { if (value == (_is_buy_surrender == null)) _is_buy_surrender = value ? is_buy_surrender : (bool?)null; }
        }

        /// <summary>
        /// Signed 64-bit value; with TwosComplement it is a plain varint rather than
        /// zigzag-encoded, so a negative amount takes ten bytes on the wire.
        /// </summary>
        private long? _challenge_coin;

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"challenge_coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long challenge_coin
        {
            get { return _challenge_coin ?? default(long); }
            set { _challenge_coin = value; }
        }

        /// <summary>
        /// Lets a caller send an explicit zero: challenge_coinSpecified = true on an unset field
        /// stores 0 as present.
        /// </summary>
        public bool challenge_coinSpecified
        {
            get { return _challenge_coin != null; }
            set { if (value == (_challenge_coin == null)) _challenge_coin = value ? challenge_coin : (long?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
