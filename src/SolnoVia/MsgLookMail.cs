/*
 * Wraps one optional unsigned 64-bit idx as protobuf field 1. It is encoded as a varint and stored
 * in a nullable field, so absence survives a round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgLookMail")]
    public partial class MsgLookMail : global::ProtoBuf.IExtensible
    {
        public MsgLookMail() {}

        private ulong? _idx;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong idx
        {
            get { return _idx ?? default(ulong); }
            set { _idx = value; }
        }

        public bool idxSpecified
        {
            get { return _idx != null; }
            // Does nothing when the flag already matches; otherwise true stores 0 and false drops
            // the value so it is not serialized.
            set { if (value == (_idx == null)) _idx = value ? idx : (ulong?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
