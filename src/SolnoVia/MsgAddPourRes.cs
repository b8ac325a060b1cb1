/*
 * Carries two optional protobuf-net fields, pid (field 1) and pour (field 2). Each value sits in a
 * nullable backing field, so an unset value reads as 0 while its Specified property still tells
 * "never sent" apart from "sent as zero".
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgAddPourRes")]
    public partial class MsgAddPourRes : global::ProtoBuf.IExtensible
    {
        public MsgAddPourRes() {}

        private ulong? _pid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong pid
        {
            get { return _pid ?? default(ulong); }
            set { _pid = value; }
        }

        public bool pidSpecified
        {
            get { return _pid != null; }
            // Acts only when presence changes: setting true on an absent field stores the current
            // getter value, 0, making it present; setting false clears it; setting the state it
            // already has does nothing.
            set { if (value == (_pid == null)) _pid = value ? pid : (ulong?)null; }
        }

        private uint? _pour;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pour
        {
            get { return _pour ?? default(uint); }
            set { _pour = value; }
        }

        public bool pourSpecified
        {
            get { return _pour != null; }
            set { if (value == (_pour == null)) _pour = value ? pour : (uint?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
