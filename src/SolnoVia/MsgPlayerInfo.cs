/*
 * Describes one player record as a protobuf-net message with sixteen optional fields numbered 1 to
 * 16: identifiers, name strings, level, a double, a zigzag-encoded money value, flag bits and
 * several roulette and ad values. Each member stores into a nullable backing field, so presence is
 * tracked separately from value. The public getter falls back to 0, 0.0 or an empty string when a
 * field is absent, and the matching Specified property reports or toggles presence. Unknown fields
 * read from the wire are kept in the extension object so they are written back out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgPlayerInfo")]
    public partial class MsgPlayerInfo : global::ProtoBuf.IExtensible
    {
        public MsgPlayerInfo() {}

        /// <summary>
        /// pid is a 64-bit unsigned varint: values under 128 take one byte, while the largest ulong
        /// takes ten.
        /// </summary>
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
            // Every field below uses this presence toggle. When the value matches the current
            // presence nothing happens; when it differs, true stores the getter's fallback (here
            // 0) and false nulls the field so the serializer skips it.
            set { if (value == (_pid == null)) _pid = value ? pid : (ulong?)null; }
        }

        private string _name;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            // Returns "" for an absent name, so an empty name and a missing one look alike here;
            // nameSpecified separates them.
            get { return _name ?? ""; }
            set { _name = value; }
        }

        public bool nameSpecified
        {
            get { return _name != null; }
            set { if (value == (_name == null)) _name = value ? name : (string)null; }
        }

        private uint? _level;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return _level ?? default(uint); }
            set { _level = value; }
        }

        public bool levelSpecified
        {
            get { return _level != null; }
            set { if (value == (_level == null)) _level = value ? level : (uint?)null; }
        }

        private double? _vip_exp;

        /// <summary>
        /// FixedSize makes vip_exp a fixed64 field, eight bytes for every value. Doubles have no
        /// varint form in protobuf, so this is their encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"vip_exp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double vip_exp
        {
            get { return _vip_exp ?? default(double); }
            set { _vip_exp = value; }
        }

        public bool vip_expSpecified
        {
            get { return _vip_exp != null; }
            set { if (value == (_vip_exp == null)) _vip_exp = value ? vip_exp : (double?)null; }
        }

        private long? _money;

        /// <summary>
        /// money is signed and ZigZag-encoded, so a negative balance stays compact: -3 maps to 5
        /// and takes one byte, while 3 maps to 6.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"money", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long money
        {
            get { return _money ?? default(long); }
            set { _money = value; }
        }

        public bool moneySpecified
        {
            get { return _money != null; }
            set { if (value == (_money == null)) _money = value ? money : (long?)null; }
        }

        private uint? _sex;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// flag_bit is a 64-bit unsigned varint, so its encoded size grows with the highest set
        /// bit: a value with only bit 0 set costs one byte, and one with bit 63 set costs ten.
        /// </summary>
        private ulong? _flag_bit;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"flag_bit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong flag_bit
        {
            get { return _flag_bit ?? default(ulong); }
            set { _flag_bit = value; }
        }

        public bool flag_bitSpecified
        {
            get { return _flag_bit != null; }
            set { if (value == (_flag_bit == null)) _flag_bit = value ? flag_bit : (ulong?)null; }
        }

        /// <summary>
        /// username is a separate string member from name with its own presence flag; both fall
        /// back to "" when absent.
        /// </summary>
        private string _username;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
        /// channel_id, like level and the other uint members, takes one to five varint bytes: 127
        /// fits in one, while 128 needs two.
        /// </summary>
        private uint? _channel_id;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"channel_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

        /// <summary>
        /// roulette_money is an unsigned 32-bit value, unlike the signed 64-bit money field, so it
        /// cannot hold a negative amount and tops out at 4294967295.
        /// </summary>
        private uint? _roulette_money;

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"roulette_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint roulette_money
        {
            get { return _roulette_money ?? default(uint); }
            set { _roulette_money = value; }
        }

        public bool roulette_moneySpecified
        {
            get { return _roulette_money != null; }
            set { if (value == (_roulette_money == null)) _roulette_money = value ? roulette_money : (uint?)null; }
        }

        private float? _roulette_rate;

        /// <summary>
        /// roulette_rate is a float sent as fixed32, always four bytes. An absent rate reads as
        /// 0.0f, which cannot be told apart from a sent zero without roulette_rateSpecified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"roulette_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float roulette_rate
        {
            get { return _roulette_rate ?? default(float); }
            set { _roulette_rate = value; }
        }

        public bool roulette_rateSpecified
        {
            get { return _roulette_rate != null; }
            set { if (value == (_roulette_rate == null)) _roulette_rate = value ? roulette_rate : (float?)null; }
        }

        private uint? _roulette_money_time;

        /// <summary>
        /// The two time fields, 12 and 13, are 32-bit unsigned varints. The code attaches no unit
        /// to them, and an absent one reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"roulette_money_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint roulette_money_time
        {
            get { return _roulette_money_time ?? default(uint); }
            set { _roulette_money_time = value; }
        }

        public bool roulette_money_timeSpecified
        {
            get { return _roulette_money_time != null; }
            set { if (value == (_roulette_money_time == null)) _roulette_money_time = value ? roulette_money_time : (uint?)null; }
        }

        private uint? _roulette_rate_time;

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"roulette_rate_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint roulette_rate_time
        {
            get { return _roulette_rate_time ?? default(uint); }
            set { _roulette_rate_time = value; }
        }

        public bool roulette_rate_timeSpecified
        {
            get { return _roulette_rate_time != null; }
            set { if (value == (_roulette_rate_time == null)) _roulette_rate_time = value ? roulette_rate_time : (uint?)null; }
        }

        private uint? _uid;

        /// <summary>
        /// Field 14 keeps a one-byte key. A key is the varint of field number times 8 plus wire
        /// type, so 14 gives 112, which is under 128.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uid
        {
            get { return _uid ?? default(uint); }
            set { _uid = value; }
        }

        public bool uidSpecified
        {
            get { return _uid != null; }
            set { if (value == (_uid == null)) _uid = value ? uid : (uint?)null; }
        }

        /// <summary>
        /// watch_ads_number uses the same absent-reads-as-0 fallback, so a value never sent and a
        /// value of zero look identical unless watch_ads_numberSpecified is checked.
        /// </summary>
        private uint? _watch_ads_number;

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"watch_ads_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint watch_ads_number
        {
            get { return _watch_ads_number ?? default(uint); }
            set { _watch_ads_number = value; }
        }

        public bool watch_ads_numberSpecified
        {
            get { return _watch_ads_number != null; }
            set { if (value == (_watch_ads_number == null)) _watch_ads_number = value ? watch_ads_number : (uint?)null; }
        }

        private uint? _watch_ads_time;

        /// <summary>
        /// Field 16 is the first member here whose key needs two bytes: 16 times 8 plus wire type 0
        /// is 128, which no longer fits in one varint byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"watch_ads_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint watch_ads_time
        {
            get { return _watch_ads_time ?? default(uint); }
            set { _watch_ads_time = value; }
        }

        public bool watch_ads_timeSpecified
        {
            get { return _watch_ads_time != null; }
            set { if (value == (_watch_ads_time == null)) _watch_ads_time = value ? watch_ads_time : (uint?)null; }
        }

        /// <summary>
        /// Stores fields from the wire that match none of the members above. It stays null until
        /// protobuf-net creates it on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// protobuf-net calls this explicit interface implementation. With createIfMissing true it
        /// lazily allocates the extension store through the ref; otherwise it returns the current
        /// store, possibly null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
