/*
 * Carries three optional unsigned values, angle, add_money and curr_money, as varint fields 1 to 3
 * of a protobuf message. No value is derived from another here. Each is stored on its own in a
 * nullable field whose presence its Specified property reports and toggles. Unrecognised fields
 * are retained through the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRoulette")]
    public partial class MsgRoulette : global::ProtoBuf.IExtensible
    {
        public MsgRoulette() {}

        private uint? _angle;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"angle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint angle
        {
            // An angle of 0 is sent only when angleSpecified is true, because the getter alone
            // cannot show whether 0 was assigned or never set.
            get { return _angle ?? default(uint); }
            set { _angle = value; }
        }

        public bool angleSpecified
        {
            get { return _angle != null; }
            set { if (value == (_angle == null)) _angle = value ? angle : (uint?)null; }
        }

        private ulong? _add_money;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"add_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong add_money
        {
            // The value is stored as given, with no range check. The full ulong range is accepted
            // and encodes in one to ten varint bytes.
            get { return _add_money ?? default(ulong); }
            set { _add_money = value; }
        }

        public bool add_moneySpecified
        {
            get { return _add_money != null; }
            set { if (value == (_add_money == null)) _add_money = value ? add_money : (ulong?)null; }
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
            // Requesting the presence the field already has does nothing, so this setter never
            // overwrites a stored value.
            set { if (value == (_curr_money == null)) _curr_money = value ? curr_money : (ulong?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
