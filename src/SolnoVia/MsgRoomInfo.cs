/*
 * Groups a game_type string with a repeated list of MsgRoomInfoList entries, each an embedded
 * message holding room_type and room_num. The list is readonly and filled in place, while the
 * string uses null storage to mean absent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRoomInfo")]
    public partial class MsgRoomInfo : global::ProtoBuf.IExtensible
    {
        public MsgRoomInfo() {}

        private string _game_type;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"game_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string game_type
        {
            // Reads never yield null. Assigning null through the setter instead clears presence,
            // so game_typeSpecified then reports false.
            get { return _game_type ?? ""; }
            set { _game_type = value; }
        }

        public bool game_typeSpecified
        {
            get { return _game_type != null; }
            set { if (value == (_game_type == null)) _game_type = value ? game_type : (string)null; }
        }

        private readonly List<MsgRoomInfoList> _info_list = new List<MsgRoomInfoList>();

        /// <summary>
        /// Each entry is written under tag 2 as a length-delimited sub-message, one per element, in
        /// list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgRoomInfoList> info_list
        {
            get { return _info_list; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
