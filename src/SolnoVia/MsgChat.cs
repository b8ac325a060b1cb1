/*
 * Describes a chat protobuf message of six optional fields: an id, text, raw voice bytes, a
 * channel enum, a channel id and a username. Each field sits in a nullable backing store, so
 * "never set" stays distinct from "set to the default". The paired ...Specified property reads and
 * toggles that presence. Unknown tags read from the wire are kept in extensionObject so they
 * survive a round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgChat")]
    public partial class MsgChat : global::ProtoBuf.IExtensible
    {
        public MsgChat() {}

        /// <summary>
        /// Null means the field was absent on the wire or never assigned. Any assignment, even 0,
        /// marks it present.
        /// </summary>
        private ulong? _pid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong pid
        {
            get { return _pid ?? default(ulong); }
            set { _pid = value; }
        }

        /// <summary>
        /// Setting true while absent stores the getter's current value, 0, so the field becomes
        /// present with 0. Setting false clears it, and asking for the state it already has does
        /// nothing. Example: with _pid = 7, pidSpecified = false gives false == false, so _pid
        /// becomes null.
        /// </summary>
        public bool pidSpecified
        {
            get { return _pid != null; }
            set { if (value == (_pid == null)) _pid = value ? pid : (ulong?)null; }
        }

        private string _text;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string text
        {
            // An absent text reads as an empty string, never null. Assigning null through the
            // setter makes it absent again.
            get { return _text ?? ""; }
            set { _text = value; }
        }

        public bool textSpecified
        {
            get { return _text != null; }
            set { if (value == (_text == null)) _text = value ? text : (string)null; }
        }

        private byte[] _voice;

        /// <summary>
        /// Unlike the other fields, this getter hands back null when absent, so callers must check
        /// before using the array.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"voice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] voice
        {
            get { return _voice; }
            set { _voice = value; }
        }

        public bool voiceSpecified
        {
            get { return _voice != null; }
            // Turning presence on stores a fresh zero-length array rather than the getter value,
            // which would still be null.
            set { if (value == (_voice == null)) _voice = value ? new byte[0] : (byte[])null; }
        }

        private TMsgChannel? _channel;

        /// <summary>
        /// The enum is written as a plain varint of its numeric value. An absent field reads as the
        /// enum's zero value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(TMsgChannel))]
        public TMsgChannel channel
        {
            get { return _channel ?? default(TMsgChannel); }
            set { _channel = value; }
        }

        public bool channelSpecified
        {
            get { return _channel != null; }
            set { if (value == (_channel == null)) _channel = value ? channel : (TMsgChannel?)null; }
        }

        private uint? _channel_id;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"channel_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint channel_id
        {
            get { return _channel_id ?? default(uint); }
            set { _channel_id = value; }
        }

        public bool channel_idSpecified
        {
            get { return _channel_id != null; }
            set { if (value == (_channel_id == null)) _channel_id = value ? channel_id : (uint?)null; }
        }

        private string _username;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string username
        {
            get { return _username ?? ""; }
            set { _username = value; }
        }

        public bool usernameSpecified
        {
            get { return _username != null; }
            set { if (value == (_username == null)) _username = value ? username : (string)null; }
        }

        /// <summary>
        /// Holds tags this class does not declare, so they survive a decode and re-encode. It stays
        /// null until protobuf-net asks for it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
