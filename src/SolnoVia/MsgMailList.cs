/*
 * Carries two unsigned counts, commonSize and systemSize, alongside two repeated lists of
 * MsgCommonMail and MsgSystemMail sub-messages, as protobuf fields 1 to 4. The counts and lists
 * are independent members, and neither is derived from the other; nothing here ties commonSize to
 * commonList.Count. The counts use nullable presence tracking, and the lists are always non-null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgMailList")]
    public partial class MsgMailList : global::ProtoBuf.IExtensible
    {
        public MsgMailList() {}

        private uint? _commonSize;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"commonSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint commonSize
        {
            get { return _commonSize ?? default(uint); }
            set { _commonSize = value; }
        }

        public bool commonSizeSpecified
        {
            get { return _commonSize != null; }
            set { if (value == (_commonSize == null)) _commonSize = value ? commonSize : (uint?)null; }
        }

        private uint? _systemSize;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"systemSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint systemSize
        {
            get { return _systemSize ?? default(uint); }
            set { _systemSize = value; }
        }

        public bool systemSizeSpecified
        {
            get { return _systemSize != null; }
            set { if (value == (_systemSize == null)) _systemSize = value ? systemSize : (uint?)null; }
        }

        /// <summary>
        /// The list is getter-only and initialized here, so callers add items rather than replace
        /// the list. Deserialization appends each incoming field-3 element to this instance, and
        /// the list is written as one length-delimited record per item.
        /// </summary>
        private readonly List<MsgCommonMail> _commonList = new List<MsgCommonMail>();

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"commonList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgCommonMail> commonList
        {
            get { return _commonList; }
        }

        /// <summary>
        /// Handled the same way as commonList but under field 4; items of the two lists are told
        /// apart on the wire only by their field number.
        /// </summary>
        private readonly List<MsgSystemMail> _systemList = new List<MsgSystemMail>();

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"systemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgSystemMail> systemList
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
