/*
 * Pairs roleID with a state value in one protobuf message; both are optional and varint encoded,
 * as fields 1 and 2. Presence is tracked per field through nullable storage, and the extension
 * object carries any unrecognised fields through a round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRoleAction")]
    public partial class MsgRoleAction : global::ProtoBuf.IExtensible
    {
        public MsgRoleAction() {}

        private ulong? _roleID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong roleID
        {
            // A ulong varint needs up to ten bytes, while a roleID below 128 fits in one byte
            // after the tag.
            get { return _roleID ?? default(ulong); }
            set { _roleID = value; }
        }

        public bool roleIDSpecified
        {
            get { return _roleID != null; }
            set { if (value == (_roleID == null)) _roleID = value ? roleID : (ulong?)null; }
        }

        private uint? _state;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint state
        {
            get { return _state ?? default(uint); }
            set { _state = value; }
        }

        public bool stateSpecified
        {
            get { return _state != null; }
            // Setting this to false is the only way to make state absent again once assigned,
            // because the value setter takes a non-nullable uint.
            set { if (value == (_state == null)) _state = value ? state : (uint?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
