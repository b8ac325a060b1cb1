/*
 * Describes one room kind and its count, nested under MsgRoomInfo.info_list: room_type is an
 * optional length-delimited string and room_num an optional varint. Each field's Specified
 * property reflects whether its backing field is non-null, and unknown fields are preserved
 * through the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRoomInfoList")]
    public partial class MsgRoomInfoList : global::ProtoBuf.IExtensible
    {
        public MsgRoomInfoList() {}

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
            // Setting true on an absent room_type stores an empty string. The field is then
            // written as present with length zero rather than omitted.
            set { if (value == (_room_type == null)) _room_type = value ? room_type : (string)null; }
        }

        private uint? _room_num;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"room_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint room_num
        {
            // An absent room_num reads as 0, which cannot be told apart from an explicit 0 unless
            // room_numSpecified is checked.
            get { return _room_num ?? default(uint); }
            set { _room_num = value; }
        }

        public bool room_numSpecified
        {
            get { return _room_num != null; }
            set { if (value == (_room_num == null)) _room_num = value ? room_num : (uint?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
