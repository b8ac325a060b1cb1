/*
 * Holds an optional session value, a check value and an index in one protobuf message. Session and
 * check use fixed-width encoding of eight and four bytes, so their size on the wire does not
 * depend on their magnitude, while index is a varint. Each field's presence is tracked by a
 * nullable backing field and surfaced through its Specified property.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgSession")]
    public partial class MsgSession : global::ProtoBuf.IExtensible
    {
        public MsgSession() {}

        private ulong? _session;

        /// <summary>
        /// Written as fixed64 under field 1: a one-byte tag followed by eight bytes, nine in total
        /// for any value, including 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"session", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong session
        {
            get { return _session ?? default(ulong); }
            set { _session = value; }
        }

        public bool sessionSpecified
        {
            get { return _session != null; }
            set { if (value == (_session == null)) _session = value ? session : (ulong?)null; }
        }

        private uint? _check;

        /// <summary>
        /// Written as fixed32 under field 2: a tag plus four bytes, five bytes even for a small
        /// check such as 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"check", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint check
        {
            get { return _check ?? default(uint); }
            set { _check = value; }
        }

        public bool checkSpecified
        {
            get { return _check != null; }
            set { if (value == (_check == null)) _check = value ? check : (uint?)null; }
        }

        private uint? _index;

        /// <summary>
        /// An index below 128 takes two bytes including its tag, because this field is a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
