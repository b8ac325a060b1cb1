/*
 * Holds one player's entry for the protobuf-net serializer: an optional nested player record
 * (field 1), a repeated card list (field 2), and optional state and pour counters (fields 3 and
 * 4). Each counter keeps a nullable backing field, so an unset value reads as 0 but can still be
 * told apart from an explicit 0 through its Specified property. Fields this contract does not map
 * are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTexasPokerPlayerInfo")]
    public partial class MsgTexasPokerPlayerInfo : global::ProtoBuf.IExtensible
    {
        public MsgTexasPokerPlayerInfo() {}

        private MsgPlayerInfo _player_info;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public MsgPlayerInfo player_info
        {
            get { return _player_info; }
            set { _player_info = value; }
        }

        /// <summary>
        /// Read-only and created up front, so a reader fills it by adding to it; it is never null
        /// and cannot be replaced.
        /// </summary>
        private readonly List<uint> _hand_card = new List<uint>();

        /// <summary>
        /// TwosComplement writes each card as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"hand_card", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> hand_card
        {
            get { return _hand_card; }
        }

        /// <summary>
        /// Null means never set; an explicit 0 is stored as 0, not null.
        /// </summary>
        private uint? _state;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint state
        {
            get { return _state ?? default(uint); }
            set { _state = value; }
        }

        public bool stateSpecified
        {
            get { return _state != null; }
            // Acts only when the requested presence differs from the current one. With _state
            // null, setting true stores 0, which is what state returns when unset; setting false
            // clears it. Setting the presence it already has keeps the value.
            set { if (value == (_state == null)) _state = value ? state : (uint?)null; }
        }

        private uint? _pour;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"pour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pour
        {
            get { return _pour ?? default(uint); }
            set { _pour = value; }
        }

        public bool pourSpecified
        {
            get { return _pour != null; }
            // Same rules as stateSpecified: turning it on keeps any value, or stores 0 if there is
            // none.
            set { if (value == (_pour == null)) _pour = value ? pour : (uint?)null; }
        }

        /// <summary>
        /// Filled on demand by Extensible.GetExtensionObject with fields this contract does not
        /// map.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
