/*
 * Carries name, title and content strings followed by varint sendtime, pasttime and reward values,
 * all optional. Nullable storage tracks each field's presence, and its Specified property reports
 * it. An empty string or a zero can therefore be sent on purpose and still be told apart from a
 * missing field. This message has no mailid and adds pasttime at field 5, so every field number
 * differs from MsgSystemMail except reward's. Unknown fields survive a round trip through the
 * extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgSystemTemplate")]
    public partial class MsgSystemTemplate : global::ProtoBuf.IExtensible
    {
        public MsgSystemTemplate() {}

        private string _name;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            // Reads never return null. A null assigned here clears nameSpecified rather than being
            // stored as empty.
            get { return _name ?? ""; }
            set { _name = value; }
        }

        public bool nameSpecified
        {
            get { return _name != null; }
            set { if (value == (_name == null)) _name = value ? name : (string)null; }
        }

        private string _title;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title ?? ""; }
            set { _title = value; }
        }

        public bool titleSpecified
        {
            get { return _title != null; }
            // Setting true on an absent title stores "", so the title is written as a present,
            // empty field.
            set { if (value == (_title == null)) _title = value ? title : (string)null; }
        }

        private string _content;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

        private uint? _sendtime;

        /// <summary>
        /// Field 4 as a varint. A sendtime of 0 is still written when sendtimeSpecified is true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"sendtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

        private uint? _pasttime;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"pasttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pasttime
        {
            // An absent pasttime reads as 0, the same as an explicit 0, so pasttimeSpecified
            // decides which case applies.
            get { return _pasttime ?? default(uint); }
            set { _pasttime = value; }
        }

        public bool pasttimeSpecified
        {
            get { return _pasttime != null; }
            set { if (value == (_pasttime == null)) _pasttime = value ? pasttime : (uint?)null; }
        }

        private uint? _reward;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint reward
        {
            get { return _reward ?? default(uint); }
            set { _reward = value; }
        }

        public bool rewardSpecified
        {
            get { return _reward != null; }
            // This acts only when the requested presence differs from the current one, so it never
            // overwrites a stored reward.
            set { if (value == (_reward == null)) _reward = value ? reward : (uint?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Passing false returns the stored extension, or null if there is none. Passing true
        /// creates one on first use, so unknown fields have somewhere to be kept.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
