/*
 * Pairs a ulong pid (field 1) with a uint rank (field 2). Both are optional and both read as 0
 * when unset, while pidSpecified and rankSpecified report whether each was present.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCBJRankInfoList")]
    public partial class MsgCBJRankInfoList : global::ProtoBuf.IExtensible
    {
        public MsgCBJRankInfoList() {}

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
            set { if (value == (_pid == null)) _pid = value ? pid : (ulong?)null; }
        }

        private uint? _rank;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint rank
        {
            // A rank of 0 is ambiguous on its own: it comes back both for a missing field and for
            // a sent zero, so check rankSpecified.
            get { return _rank ?? default(uint); }
            set { _rank = value; }
        }

        public bool rankSpecified
        {
            get { return _rank != null; }
            // Only a change of presence does anything: rankSpecified = true on an unset field
            // stores 0 as present, and false drops the value.
            set { if (value == (_rank == null)) _rank = value ? rank : (uint?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
