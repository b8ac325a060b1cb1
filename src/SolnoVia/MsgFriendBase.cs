/*
 * Describes a friend entry as a protobuf message with six optional fields: a 64-bit role id, name,
 * portrait and username strings, a bool state and a 32-bit channel id. It is used as an element of
 * MsgFriendList.friend_list and as the info field of MsgFriendDetail. Every field keeps a nullable
 * backing store, so presence and value stay separate, and each ...Specified property reports and
 * toggles that presence.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgFriendBase")]
    public partial class MsgFriendBase : global::ProtoBuf.IExtensible
    {
        public MsgFriendBase() {}

        /// <summary>
        /// Null until assigned or decoded, and the getter then reports 0.
        /// </summary>
        private ulong? _roleid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong roleid
        {
            get { return _roleid ?? default(ulong); }
            set { _roleid = value; }
        }

        public bool roleidSpecified
        {
            get { return _roleid != null; }
            set { if (value == (_roleid == null)) _roleid = value ? roleid : (ulong?)null; }
        }

        private string _name;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

        /// <summary>
        /// Absent reads as an empty string, so an empty portrait and a missing one look alike
        /// unless portraitSpecified is checked.
        /// </summary>
        private string _portrait;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"portrait", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string portrait
        {
            get { return _portrait ?? ""; }
            set { _portrait = value; }
        }

        public bool portraitSpecified
        {
            get { return _portrait != null; }
            set { if (value == (_portrait == null)) _portrait = value ? portrait : (string)null; }
        }

        /// <summary>
        /// A nullable bool gives three states: absent, false and true. The getter folds absent into
        /// false.
        /// </summary>
        private bool? _state;

        /// <summary>
        /// Written as a varint, 0 for false and 1 for true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool state
        {
            get { return _state ?? default(bool); }
            set { _state = value; }
        }

        /// <summary>
        /// Setting true while absent stores false as an explicit value. Setting false clears the
        /// field, so stateSpecified = false does not set state to false but makes it absent.
        /// </summary>
        public bool stateSpecified
        {
            get { return _state != null; }
            set { if (value == (_state == null)) _state = value ? state : (bool?)null; }
        }

        private uint? _channel_id;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"channel_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint channel_id
        {
            get { return _channel_id ?? default(uint); }
            set { _channel_id = value; }
        }

        /// <summary>
        /// Setting true while absent stores 0 as an explicit channel id. Setting false clears any
        /// stored id.
        /// </summary>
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
        /// Collects tags this class does not declare so a decode and re-encode keeps them. It stays
        /// null until requested with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
