/*
 * Describes a reward outcome with four optional fields: money and curr_money as varint unsigned
 * 64-bit values, time as a varint unsigned 32-bit value and rate as a four-byte float. Each field
 * keeps its presence in a nullable backing field. Its Specified property exposes that presence, so
 * a zero amount or zero rate can still be sent explicitly. Unknown fields are retained through the
 * extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgReward")]
    public partial class MsgReward : global::ProtoBuf.IExtensible
    {
        public MsgReward() {}

        private ulong? _money;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong money
        {
            // An absent money reads as 0, so check moneySpecified when a missing amount must be
            // told apart from a real zero.
            get { return _money ?? default(ulong); }
            set { _money = value; }
        }

        public bool moneySpecified
        {
            get { return _money != null; }
            set { if (value == (_money == null)) _money = value ? money : (ulong?)null; }
        }

        private uint? _time;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint time
        {
            get { return _time ?? default(uint); }
            set { _time = value; }
        }

        public bool timeSpecified
        {
            get { return _time != null; }
            set { if (value == (_time == null)) _time = value ? time : (uint?)null; }
        }

        private ulong? _curr_money;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"curr_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong curr_money
        {
            get { return _curr_money ?? default(ulong); }
            set { _curr_money = value; }
        }

        public bool curr_moneySpecified
        {
            get { return _curr_money != null; }
            set { if (value == (_curr_money == null)) _curr_money = value ? curr_money : (ulong?)null; }
        }

        private float? _rate;

        /// <summary>
        /// FixedSize makes the float always take four bytes after its one-byte tag, so 1.5 and 0
        /// both cost five bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rate
        {
            get { return _rate ?? default(float); }
            set { _rate = value; }
        }

        public bool rateSpecified
        {
            get { return _rate != null; }
            // Turning presence on for an absent rate stores 0.0f. Turning it off discards any
            // stored rate.
            set { if (value == (_rate == null)) _rate = value ? rate : (float?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
