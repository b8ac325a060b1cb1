/*
 * Wraps one optional bool, val (field 1), so a boolean can travel as its own message. An unset val
 * reads as false, and valSpecified tells whether it was actually present.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBool")]
    public partial class MsgBool : global::ProtoBuf.IExtensible
    {
        public MsgBool() {}

        private bool? _val;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool val
        {
            get { return _val ?? default(bool); }
            set { _val = value; }
        }

        public bool valSpecified
        {
            get { return _val != null; }
            // Setting valSpecified = true on an empty message stores false as a present value;
            // setting it to false clears it back to absent.
            set { if (value == (_val == null)) _val = value ? val : (bool?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
