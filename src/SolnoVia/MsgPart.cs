/*
 * Carries a byte payload with a name and three unsigned indices, msg_idx, part_idx and part_max,
 * as protobuf fields 1 to 5. The numeric and string fields use nullable presence tracking with
 * zero or empty fallbacks, while the byte array is exposed as it is stored. The class itself
 * enforces no relation between part_idx and part_max.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgPart")]
    public partial class MsgPart : global::ProtoBuf.IExtensible
    {
        public MsgPart() {}

        private uint? _msg_idx;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"msg_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint msg_idx
        {
            get { return _msg_idx ?? default(uint); }
            set { _msg_idx = value; }
        }

        public bool msg_idxSpecified
        {
            get { return _msg_idx != null; }
            set { if (value == (_msg_idx == null)) _msg_idx = value ? msg_idx : (uint?)null; }
        }

        private uint? _part_idx;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"part_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint part_idx
        {
            get { return _part_idx ?? default(uint); }
            set { _part_idx = value; }
        }

        public bool part_idxSpecified
        {
            get { return _part_idx != null; }
            set { if (value == (_part_idx == null)) _part_idx = value ? part_idx : (uint?)null; }
        }

        private uint? _part_max;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"part_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint part_max
        {
            get { return _part_max ?? default(uint); }
            set { _part_max = value; }
        }

        public bool part_maxSpecified
        {
            get { return _part_max != null; }
            set { if (value == (_part_max == null)) _part_max = value ? part_max : (uint?)null; }
        }

        private string _msg_name;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"msg_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string msg_name
        {
            // An absent name reads as an empty string; msg_nameSpecified tells that apart from an
            // empty name received on the wire.
            get { return _msg_name ?? ""; }
            set { _msg_name = value; }
        }

        public bool msg_nameSpecified
        {
            get { return _msg_name != null; }
            set { if (value == (_msg_name == null)) _msg_name = value ? msg_name : (string)null; }
        }

        /// <summary>
        /// Unlike the other members, msg_body has no DefaultValue and its getter substitutes no
        /// empty value. An absent body reads as null, so callers must check for it.
        /// </summary>
        private byte[] _msg_body;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"msg_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] msg_body
        {
            get { return _msg_body; }
            // Stores the caller's array reference, so later changes to that array show up in what
            // gets serialized.
            set { _msg_body = value; }
        }

        public bool msg_bodySpecified
        {
            get { return _msg_body != null; }
            // Turning presence on for an absent body stores a new zero-length array, which is
            // still written as an empty length-delimited field; turning it off sets null. A body
            // that already holds 3 bytes is left untouched by msg_bodySpecified = true.
            set { if (value == (_msg_body == null)) _msg_body = value ? new byte[0] : (byte[])null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
