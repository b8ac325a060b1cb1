/*
 * Describes one entry listed inside MsgShopInfo.shop_bonus_info: an item_id string, a varint
 * weight, a four-byte float bonus and a varint time. All four fields are optional. Strings read as
 * empty and numbers as zero when absent, while each Specified property reports whether a value was
 * actually set or received. Unknown fields are preserved through the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgShopBonusInfo")]
    public partial class MsgShopBonusInfo : global::ProtoBuf.IExtensible
    {
        public MsgShopBonusInfo() {}

        private string _item_id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string item_id
        {
            // Null storage means absent. Assigning null clears item_idSpecified, while assigning
            // an empty string keeps it true.
            get { return _item_id ?? ""; }
            set { _item_id = value; }
        }

        public bool item_idSpecified
        {
            get { return _item_id != null; }
            set { if (value == (_item_id == null)) _item_id = value ? item_id : (string)null; }
        }

        private uint? _weight;

        /// <summary>
        /// The weight is stored as given. Nothing here checks it against other entries or limits
        /// its range.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint weight
        {
            get { return _weight ?? default(uint); }
            set { _weight = value; }
        }

        public bool weightSpecified
        {
            get { return _weight != null; }
            set { if (value == (_weight == null)) _weight = value ? weight : (uint?)null; }
        }

        private float? _bonus;

        /// <summary>
        /// A bonus of 0.25f is written as a tag byte plus four bytes, the same size as any other
        /// float.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"bonus", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float bonus
        {
            get { return _bonus ?? default(float); }
            set { _bonus = value; }
        }

        public bool bonusSpecified
        {
            get { return _bonus != null; }
            set { if (value == (_bonus == null)) _bonus = value ? bonus : (float?)null; }
        }

        private uint? _time;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint time
        {
            get { return _time ?? default(uint); }
            set { _time = value; }
        }

        public bool timeSpecified
        {
            get { return _time != null; }
            // The state changes only when the request differs from current presence, and turning
            // presence on stores 0.
            set { if (value == (_time == null)) _time = value ? time : (uint?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
