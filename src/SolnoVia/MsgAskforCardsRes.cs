/*
 * Holds a pid, an is_hand flag and a list of MsgBlackJackCard entries under protobuf field numbers
 * 1 to 3. The two scalars record presence through nullable backing fields, and the card list is
 * created once and filled in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgAskforCardsRes")]
    public partial class MsgAskforCardsRes : global::ProtoBuf.IExtensible
    {
        public MsgAskforCardsRes() {}

        private ulong? _pid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong pid
        {
            get { return _pid ?? default(ulong); }
            set { _pid = value; }
        }

        public bool pidSpecified
        {
            get { return _pid != null; }
            set { if (value == (_pid == null)) _pid = value ? pid : (ulong?)null; }
        }

        private bool? _is_hand;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"is_hand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_hand
        {
            // An absent flag reads as false, so is_handSpecified is the only way to tell "not
            // sent" from "sent as false".
            get { return _is_hand ?? default(bool); }
            set { _is_hand = value; }
        }

        public bool is_handSpecified
        {
            get { return _is_hand != null; }
            set { if (value == (_is_hand == null)) _is_hand = value ? is_hand : (bool?)null; }
        }

        /// <summary>
        /// Readonly and never null; with no setter, protobuf-net appends decoded cards to this
        /// instance, and an empty list stands both for "no cards" and "field absent".
        /// </summary>
        private readonly List<MsgBlackJackCard> _cards = new List<MsgBlackJackCard>();

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgBlackJackCard> cards
        {
            get { return _cards; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Fields read from the wire that this contract does not declare are kept in the extension
        /// object, which is created only when createIfMissing is true, so they can be written back
        /// out.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
