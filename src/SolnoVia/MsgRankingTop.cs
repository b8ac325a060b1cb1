/*
 * Carries one ranking reply as a protobuf message: a repeated list of MsgRankingPlayer entries and
 * three optional scalars, my_rank, my_reward and prize_pool. Each scalar lives in a nullable field
 * so that an absent value and an explicit zero stay distinct. The value property reads zero when
 * the field is absent, and the paired Specified property reports and toggles presence;
 * protobuf-net checks that property when deciding whether to write the field. Unknown fields met
 * while reading are kept in the extension object, so they survive a read-and-write round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRankingTop")]
    public partial class MsgRankingTop : global::ProtoBuf.IExtensible
    {
        public MsgRankingTop() {}

        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net appends decoded elements into
        /// this same instance. An empty list writes nothing for field 1.
        /// </summary>
        private readonly List<MsgRankingPlayer> _player_list = new List<MsgRankingPlayer>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgRankingPlayer> player_list
        {
            get { return _player_list; }
        }

        private uint? _my_rank;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"my_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint my_rank
        {
            get { return _my_rank ?? default(uint); }
            set { _my_rank = value; }
        }

        public bool my_rankSpecified
        {
            get { return _my_rank != null; }
            // The setter acts only when the request disagrees with current presence. True on an
            // absent rank stores 0 and marks it present, false clears it to null, and true on an
            // already present 7 leaves 7 untouched.
            set { if (value == (_my_rank == null)) _my_rank = value ? my_rank : (uint?)null; }
        }

        private ulong? _my_reward;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"my_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong my_reward
        {
            get { return _my_reward ?? default(ulong); }
            set { _my_reward = value; }
        }

        public bool my_rewardSpecified
        {
            get { return _my_reward != null; }
            set { if (value == (_my_reward == null)) _my_reward = value ? my_reward : (ulong?)null; }
        }

        private ulong? _prize_pool;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"prize_pool", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
