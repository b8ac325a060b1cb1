/*
 * Carries a string room_type (field 1) and two optional uint fields, coin and last_enter (fields 2
 * and 3). Values live in nullable backing fields that stay null when unset, while the getters hand
 * back "" or 0. Each Specified property is therefore the only presence test.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgChampionship")]
    public partial class MsgChampionship : global::ProtoBuf.IExtensible
    {
        public MsgChampionship() {}

        private string _room_type;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"room_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string room_type
        {
            // Returns an empty string for an unset field, so callers never see null here;
            // assigning null through the setter makes the field absent again.
            get { return _room_type ?? ""; }
            set { _room_type = value; }
        }

        public bool room_typeSpecified
        {
            get { return _room_type != null; }
            // Example: room_typeSpecified = true on a fresh message stores "" as present, unlike
            // leaving it null; setting it to false discards whatever string was held.
            set { if (value == (_room_type == null)) _room_type = value ? room_type : (string)null; }
        }

        private uint? _coin;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint coin
        {
            get { return _coin ?? default(uint); }
            set { _coin = value; }
        }

        public bool coinSpecified
        {
            get { return _coin != null; }
            set { if (value == (_coin == null)) _coin = value ? coin : (uint?)null; }
        }

        private uint? _last_enter;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"last_enter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_enter
        {
            get { return _last_enter ?? default(uint); }
            set { _last_enter = value; }
        }

        public bool last_enterSpecified
        {
            get { return _last_enter != null; }
            set { if (value == (_last_enter == null)) _last_enter = value ? last_enter : (uint?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
