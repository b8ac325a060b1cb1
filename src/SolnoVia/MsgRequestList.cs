/*
 * Wraps a single optional unsigned value, check, as field 1 of a protobuf message, written as a
 * plain varint. The nullable backing field lets a sent zero be told apart from an absent field,
 * and unknown fields are preserved through the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestList")]
    public partial class MsgRequestList : global::ProtoBuf.IExtensible
    {
        public MsgRequestList() {}

        private uint? _check;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"check", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint check
        {
            get { return _check ?? default(uint); }
            set { _check = value; }
        }

        public bool checkSpecified
        {
            get { return _check != null; }
            // Clearing drops the stored number. Setting true when the field is absent stores 0, so
            // the field is then written.
            set { if (value == (_check == null)) _check = value ? check : (uint?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
