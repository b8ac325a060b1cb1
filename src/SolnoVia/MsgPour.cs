/*
 * Carries two optional unsigned 32-bit values, pour and num, as protobuf varint fields 1 and 2.
 * Each is stored nullable, so presence is tracked apart from value.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgPour")]
    public partial class MsgPour : global::ProtoBuf.IExtensible
    {
        public MsgPour() {}

        private uint? _pour;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pour
        {
            get { return _pour ?? default(uint); }
            // Any assignment, 0 included, marks pour present. To stop sending it, set
            // pourSpecified to false rather than assigning 0.
            set { _pour = value; }
        }

        public bool pourSpecified
        {
            get { return _pour != null; }
            set { if (value == (_pour == null)) _pour = value ? pour : (uint?)null; }
        }

        private uint? _num;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint num
        {
            get { return _num ?? default(uint); }
            set { _num = value; }
        }

        public bool numSpecified
        {
            get { return _num != null; }
            // Setting numSpecified to true when num is absent stores 0. Setting it true again
            // keeps whatever value is there, so a num of 5 stays 5.
            set { if (value == (_num == null)) _num = value ? num : (uint?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
