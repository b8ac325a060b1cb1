/*
 * Wraps a single optional unsigned 32-bit id at tag 1 in a protobuf message. A nullable backing
 * field tracks presence, and an extension object holds undeclared tags.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgInt32")]
    public partial class MsgInt32 : global::ProtoBuf.IExtensible
    {
        public MsgInt32() {}

        private uint? _id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id ?? default(uint); }
            set { _id = value; }
        }

        /// <summary>
        /// Setting true on a fresh instance stores 0 as an explicit value, and setting false clears
        /// it. The getter reports whether any value is held.
        /// </summary>
        public bool idSpecified
        {
            get { return _id != null; }
            set { if (value == (_id == null)) _id = value ? id : (uint?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
