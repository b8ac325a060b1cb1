/*
 * Describes one ranked entry as optional protobuf fields 1 to 6: a name, an unsigned 64-bit score
 * and reward, a username, a channel id and a role id. Every member keeps a nullable backing field,
 * falls back to 0 or an empty string when absent, and has a Specified property for presence. The
 * class computes nothing from score or reward.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRankingPlayer")]
    public partial class MsgRankingPlayer : global::ProtoBuf.IExtensible
    {
        public MsgRankingPlayer() {}

        private string _name;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
        /// score is a ulong varint, so scores up to 127 cost one byte and 1000 costs two; the
        /// getter returns 0 for an absent score.
        /// </summary>
        private ulong? _score;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong score
        {
            get { return _score ?? default(ulong); }
            set { _score = value; }
        }

        public bool scoreSpecified
        {
            get { return _score != null; }
            // State changes only when the flag differs from current presence: on stores 0, and off
            // clears the score so it is left out of the output.
            set { if (value == (_score == null)) _score = value ? score : (ulong?)null; }
        }

        /// <summary>
        /// reward is a separate optional ulong with its own presence; nothing here derives it from
        /// score.
        /// </summary>
        private ulong? _reward;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong reward
        {
            get { return _reward ?? default(ulong); }
            set { _reward = value; }
        }

        public bool rewardSpecified
        {
            get { return _reward != null; }
            set { if (value == (_reward == null)) _reward = value ? reward : (ulong?)null; }
        }

        /// <summary>
        /// name and username are distinct string fields 1 and 4, and each reads as "" when absent.
        /// </summary>
        private string _username;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
        /// channel_id is 32-bit here, while roleid below is 64-bit; both are unsigned varints.
        /// </summary>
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

        private ulong? _roleid;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong roleid
        {
            get { return _roleid ?? default(ulong); }
            set { _roleid = value; }
        }

        public bool roleidSpecified
        {
            get { return _roleid != null; }
            // The same toggle applies: roleidSpecified = true on an absent roleid stores 0, and
            // false removes it from what gets written.
            set { if (value == (_roleid == null)) _roleid = value ? roleid : (ulong?)null; }
        }

        /// <summary>
        /// Holds unknown fields read from the wire so they can be written back; it stays null until
        /// requested with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
