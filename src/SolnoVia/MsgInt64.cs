/*
 * Wraps one optional unsigned 64-bit value as a protobuf-net message. A nullable backing field
 * records whether the value was set, so an explicit zero can be told apart from an absent field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgInt64")]
    public partial class MsgInt64 : global::ProtoBuf.IExtensible
    {
        public MsgInt64() {}

        private ulong? _dbid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"dbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong dbid
        {
            get { return _dbid ?? default(ulong); }
            set { _dbid = value; }
        }

        public bool dbidSpecified
        {
            get { return _dbid != null; }
            // This only changes presence. Turning it on for an absent value stores 0, turning it
            // off clears the value, and asking for the current state leaves the value untouched.
            set { if (value == (_dbid == null)) _dbid = value ? dbid : (ulong?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
