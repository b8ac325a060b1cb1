/*
 * Models a mail protobuf message with eight optional fields: three 64-bit ids, name, title and
 * content strings, and 32-bit sendtime and reward values. Each field keeps a nullable backing
 * store so that presence is tracked separately from value, and its ...Specified twin reports or
 * toggles that presence. Getters fall back to 0 or an empty string when absent, so reading never
 * yields null. Extension data preserves any tags not declared here.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCommonMail")]
    public partial class MsgCommonMail : global::ProtoBuf.IExtensible
    {
        public MsgCommonMail() {}

        /// <summary>
        /// TwosComplement on an unsigned type means a plain varint, so values near ulong.MaxValue
        /// take the full ten bytes.
        /// </summary>
        private ulong? _mailid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mailid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong mailid
        {
            get { return _mailid ?? default(ulong); }
            set { _mailid = value; }
        }

        /// <summary>
        /// Setting true while absent copies the getter result, 0, so the mail id becomes present
        /// with 0. Setting false drops it, and a request that matches the current state changes
        /// nothing.
        /// </summary>
        public bool mailidSpecified
        {
            get { return _mailid != null; }
            set { if (value == (_mailid == null)) _mailid = value ? mailid : (ulong?)null; }
        }

        private ulong? _sendid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"sendid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong sendid
        {
            get { return _sendid ?? default(ulong); }
            set { _sendid = value; }
        }

        public bool sendidSpecified
        {
            get { return _sendid != null; }
            set { if (value == (_sendid == null)) _sendid = value ? sendid : (ulong?)null; }
        }

        private ulong? _recvid;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"recvid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong recvid
        {
            get { return _recvid ?? default(ulong); }
            set { _recvid = value; }
        }

        public bool recvidSpecified
        {
            get { return _recvid != null; }
            set { if (value == (_recvid == null)) _recvid = value ? recvid : (ulong?)null; }
        }

        /// <summary>
        /// Assigning null through the setter clears presence, the same as nameSpecified = false.
        /// </summary>
        private string _name;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name ?? ""; }
            set { _name = value; }
        }

        public bool nameSpecified
        {
            get { return _name != null; }
            set { if (value == (_name == null)) _name = value ? name : (string)null; }
        }

        private string _title;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title ?? ""; }
            set { _title = value; }
        }

        public bool titleSpecified
        {
            get { return _title != null; }
            set { if (value == (_title == null)) _title = value ? title : (string)null; }
        }

        /// <summary>
        /// Absent reads as an empty string. Setting contentSpecified = true on an absent field
        /// stores that empty string as an explicit value.
        /// </summary>
        private string _content;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string content
        {
            get { return _content ?? ""; }
            set { _content = value; }
        }

        public bool contentSpecified
        {
            get { return _content != null; }
            set { if (value == (_content == null)) _content = value ? content : (string)null; }
        }

        /// <summary>
        /// A uint, so it ranges from 0 to 4294967295. The getter gives 0 when absent, which cannot
        /// be told from a real 0 unless sendtimeSpecified is checked.
        /// </summary>
        private uint? _sendtime;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"sendtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sendtime
        {
            get { return _sendtime ?? default(uint); }
            set { _sendtime = value; }
        }

        public bool sendtimeSpecified
        {
            get { return _sendtime != null; }
            set { if (value == (_sendtime == null)) _sendtime = value ? sendtime : (uint?)null; }
        }

        /// <summary>
        /// Absent and present-with-0 both read as 0 here, so rewardSpecified is the only way to
        /// tell them apart.
        /// </summary>
        private uint? _reward;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint reward
        {
            get { return _reward ?? default(uint); }
            set { _reward = value; }
        }

        public bool rewardSpecified
        {
            get { return _reward != null; }
            set { if (value == (_reward == null)) _reward = value ? reward : (uint?)null; }
        }

        /// <summary>
        /// Unknown tags land here during decoding and are written back on encode. The object is
        /// created lazily by Extensible.GetExtensionObject when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
