/*
 * Snapshot of a blackjack room, with fields numbered 1 to 5. It holds a TBlackJackState, a signed
 * sur_time, a makers entry, a player_list of MsgBlackjackPlayerInfo, and a seats list of ulong
 * values. State and time are optional scalars with presence tracking. makers is a nested message
 * left null when absent. The two lists are created empty and filled during decoding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBlackjackRoomInfo")]
    public partial class MsgBlackjackRoomInfo : global::ProtoBuf.IExtensible
    {
        public MsgBlackjackRoomInfo() {}

        private TBlackJackState? _room_state;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"room_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(TBlackJackState))]
        public TBlackJackState room_state
        {
            // An absent state reads as the enum's zero value, so room_stateSpecified must be
            // checked to tell it apart from a state that was actually sent.
            get { return _room_state ?? default(TBlackJackState); }
            set { _room_state = value; }
        }

        public bool room_stateSpecified
        {
            get { return _room_state != null; }
            set { if (value == (_room_state == null)) _room_state = value ? room_state : (TBlackJackState?)null; }
        }

        private long? _sur_time;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"sur_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long sur_time
        {
            get { return _sur_time ?? default(long); }
            set { _sur_time = value; }
        }

        public bool sur_timeSpecified
        {
            get { return _sur_time != null; }
            set { if (value == (_sur_time == null)) _sur_time = value ? sur_time : (long?)null; }
        }

        /// <summary>
        /// Null until set or decoded; there is no Specified property, and presence is simply a
        /// non-null value.
        /// </summary>
        private MsgBlackjackPlayerInfo _makers;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"makers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public MsgBlackjackPlayerInfo makers
        {
            get { return _makers; }
            set { _makers = value; }
        }

        private readonly List<MsgBlackjackPlayerInfo> _player_list = new List<MsgBlackjackPlayerInfo>();

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgBlackjackPlayerInfo> player_list
        {
            get { return _player_list; }
        }

        /// <summary>
        /// IsPacked is not set, so each ulong is written as its own field-5 varint; order and
        /// duplicates stay as received.
        /// </summary>
        private readonly List<ulong> _seats = new List<ulong>();

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"seats", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<ulong> seats
        {
            get { return _seats; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
