/*
 * Carries a single optional unsigned 32-bit value, player_idx, as protobuf field 1, encoded as a
 * varint and stored nullable to track presence.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgLoadPlayer")]
    public partial class MsgLoadPlayer : global::ProtoBuf.IExtensible
    {
        public MsgLoadPlayer() {}

        private uint? _player_idx;

        /// <summary>
        /// Assigning any value, including 0, marks the field present so it is serialized. The
        /// getter returns 0 both for an explicit 0 and for an absent field, and only
        /// player_idxSpecified separates the two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint player_idx
        {
            get { return _player_idx ?? default(uint); }
            set { _player_idx = value; }
        }

        public bool player_idxSpecified
        {
            get { return _player_idx != null; }
            set { if (value == (_player_idx == null)) _player_idx = value ? player_idx : (uint?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
