/*
 * Holds a detailed friend record as a protobuf message: a role id, nationality, sex, money, a
 * gametype string, a nested MsgKPICount, a nested MsgFriendBase, a channel id and a username, at
 * tags 1 to 9. Scalars and strings use nullable backing fields with ...Specified twins to track
 * presence. The two nested messages have no twin and are simply absent when null. Undeclared tags
 * are preserved in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgFriendDetail")]
    public partial class MsgFriendDetail : global::ProtoBuf.IExtensible
    {
        public MsgFriendDetail() {}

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

        /// <summary>
        /// Absent reads as 0, so callers that need to know whether nationality was sent should
        /// check nationalitySpecified.
        /// </summary>
        private uint? _nationality;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nationality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint nationality
        {
            get { return _nationality ?? default(uint); }
            set { _nationality = value; }
        }

        public bool nationalitySpecified
        {
            get { return _nationality != null; }
            set { if (value == (_nationality == null)) _nationality = value ? nationality : (uint?)null; }
        }

        private uint? _sex;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sex
        {
            get { return _sex ?? default(uint); }
            set { _sex = value; }
        }

        public bool sexSpecified
        {
            get { return _sex != null; }
            set { if (value == (_sex == null)) _sex = value ? sex : (uint?)null; }
        }

        /// <summary>
        /// 64-bit unsigned, so a value over uint.MaxValue, such as 5000000000, still fits. Absent
        /// reads as 0.
        /// </summary>
        private ulong? _money;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong money
        {
            get { return _money ?? default(ulong); }
            set { _money = value; }
        }

        public bool moneySpecified
        {
            get { return _money != null; }
            set { if (value == (_money == null)) _money = value ? money : (ulong?)null; }
        }

        /// <summary>
        /// Null when absent, and the getter substitutes an empty string.
        /// </summary>
        private string _gametype;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"gametype", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string gametype
        {
            get { return _gametype ?? ""; }
            set { _gametype = value; }
        }

        public bool gametypeSpecified
        {
            get { return _gametype != null; }
            set { if (value == (_gametype == null)) _gametype = value ? gametype : (string)null; }
        }

        /// <summary>
        /// Unlike the scalar fields, this one has no presence flag. Null means absent and the
        /// getter returns null, so callers must null-check before reading its members.
        /// </summary>
        private MsgKPICount _count;

        /// <summary>
        /// Encoded as a length-prefixed embedded message when non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public MsgKPICount count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Holds a MsgFriendBase, which carries its own role id, channel id and username fields.
        /// Nothing in this class keeps those in step with the top-level roleid, channel_id and
        /// username.
        /// </summary>
        private MsgFriendBase _info;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public MsgFriendBase info
        {
            get { return _info; }
            set { _info = value; }
        }

        private uint? _channel_id;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"channel_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint channel_id
        {
            get { return _channel_id ?? default(uint); }
            set { _channel_id = value; }
        }

        /// <summary>
        /// Setting true while absent stores 0. Setting false drops the value, and repeating the
        /// current state is a no-op.
        /// </summary>
        public bool channel_idSpecified
        {
            get { return _channel_id != null; }
            set { if (value == (_channel_id == null)) _channel_id = value ? channel_id : (uint?)null; }
        }

        private string _username;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
        /// Keeps undeclared tags for round-tripping. It is created only when protobuf-net passes
        /// createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
