/*
 * Carries a snapshot of a Texas poker room as a protobuf-net contract: an optional room state, a
 * list of players, a list of center cards as unsigned integers, and optional run_time and
 * total_pour counters. Each optional scalar keeps a nullable backing field, and a matching
 * Specified property reports whether it is set, so an unset field can be told apart from an
 * explicit zero. The two lists are created empty and are never null.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace SolnoVia {
    /// <summary>
    ///     德州扑克服务器返回德州扑克场状态类
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTexasPokerRoomInfo")]
    public partial class MsgTexasPokerRoomInfo : global::ProtoBuf.IExtensible
    {
        public MsgTexasPokerRoomInfo() {}
        
        /// <summary>
        /// Null means field 1 was never set or decoded; the getter then returns the enum's default,
        /// so check room_stateSpecified to learn whether a state was actually sent.
        /// </summary>
        private TTexasPokerState? _room_state;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"room_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(TTexasPokerState))]
        public TTexasPokerState room_state
        {
            get { return _room_state ?? default(TTexasPokerState); }
            set { _room_state = value; }
        }

        public bool room_stateSpecified
        {
            get { return _room_state != null; }
            // Changes the field only when presence flips. For example, with _room_state null,
            // setting true stores default(TTexasPokerState); setting true again changes nothing;
            // setting false clears it.
            set { if (value == (_room_state == null)) _room_state = value ? room_state : (TTexasPokerState?)null; }
        }

        /// <summary>
        /// Readonly with no setter, so deserialization adds into this existing list instead of
        /// replacing it; callers edit the list in place.
        /// </summary>
        private readonly List<MsgTexasPokerPlayerInfo> _player_list = new List<MsgTexasPokerPlayerInfo>();

        [global::ProtoBuf.ProtoMember(2, Name = @"player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgTexasPokerPlayerInfo> player_list
        {
            get { return _player_list; }
        }

        private readonly List<uint> _center_card = new List<uint>();

        /// <summary>
        /// Each card number is a varint under tag 3, and the list keeps the order the values arrive
        /// in.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"center_card", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> center_card
        {
            get { return _center_card; }
        }

        private ulong? _run_time;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"run_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong run_time
        {
            get { return _run_time ?? default(ulong); }
            set { _run_time = value; }
        }

        public bool run_timeSpecified
        {
            get { return _run_time != null; }
            set { if (value == (_run_time == null)) _run_time = value ? run_time : (ulong?)null; }
        }

        private ulong? _total_pour;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"total_pour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong total_pour
        {
            get { return _total_pour ?? default(ulong); }
            set { _total_pour = value; }
        }

        public bool total_pourSpecified
        {
            get { return _total_pour != null; }
            set { if (value == (_total_pour == null)) _total_pour = value ? total_pour : (ulong?)null; }
        }

        private IExtension extensionObject;

        /// <summary>
        /// Creates storage for undeclared fields only when createIfMissing is true, so unknown tags
        /// survive a decode and re-encode.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
