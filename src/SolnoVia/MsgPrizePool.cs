/*
 * Pairs a room-type string with an unsigned 64-bit prize_pool amount as protobuf fields 1 and 2.
 * Nullable backing fields keep absent values from being serialized or confused with zero or an
 * empty string.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgPrizePool")]
    public partial class MsgPrizePool : global::ProtoBuf.IExtensible
    {
        public MsgPrizePool() {}

        private string _room_type;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"room_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string room_type
        {
            get { return _room_type ?? ""; }
            set { _room_type = value; }
        }

        public bool room_typeSpecified
        {
            get { return _room_type != null; }
            // Turning room_type presence on for an absent value stores an empty string, which is
            // then sent as a zero-length field.
            set { if (value == (_room_type == null)) _room_type = value ? room_type : (string)null; }
        }

        private ulong? _prize_pool;

        /// <summary>
        /// prize_pool is a ulong varint and never negative. Amounts below 128 use one byte, and
        /// each further seven bits adds a byte, up to ten for the maximum.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"prize_pool", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong prize_pool
        {
            get { return _prize_pool ?? default(ulong); }
            set { _prize_pool = value; }
        }

        public bool prize_poolSpecified
        {
            get { return _prize_pool != null; }
            set { if (value == (_prize_pool == null)) _prize_pool = value ? prize_pool : (ulong?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
