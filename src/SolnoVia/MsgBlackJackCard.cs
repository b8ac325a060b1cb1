/*
 * Describes one card as a suit of enum type TCardsType (field 1) and an unsigned index (field 2),
 * both optional and both reading as their zero value when unset.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBlackJackCard")]
    public partial class MsgBlackJackCard : global::ProtoBuf.IExtensible
    {
        public MsgBlackJackCard() {}

        private TCardsType? _suit;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"suit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(TCardsType))]
        public TCardsType suit
        {
            // An unset suit reads as default(TCardsType), the enum's zero value, whichever member
            // that is, so check suitSpecified before trusting it.
            get { return _suit ?? default(TCardsType); }
            set { _suit = value; }
        }

        public bool suitSpecified
        {
            get { return _suit != null; }
            // Example: on a new card, suitSpecified = true stores that zero suit as present; a
            // later suitSpecified = false returns it to absent, and repeating either call changes
            // nothing.
            set { if (value == (_suit == null)) _suit = value ? suit : (TCardsType?)null; }
        }

        private uint? _index;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint index
        {
            get { return _index ?? default(uint); }
            set { _index = value; }
        }

        public bool indexSpecified
        {
            get { return _index != null; }
            set { if (value == (_index == null)) _index = value ? index : (uint?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
