using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCheckState")]
    public partial class MsgCheckState : global::ProtoBuf.IExtensible
    {
        public MsgCheckState() {}

        /// <summary>
        /// Neither list has a setter; both fill in place. An empty list writes nothing, so empty
        /// and absent read back the same.
        /// </summary>
        private readonly List<ulong> _commonList = new List<ulong>();

        /// <summary>
        /// TwosComplement on ulong is a plain varint, so each value at or above 2^63 encodes in ten
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"commonList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<ulong> commonList
        {
            get { return _commonList; }
        }

        private readonly List<ulong> _systemList = new List<ulong>();

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"systemList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<ulong> systemList
        {
            get { return _systemList; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
