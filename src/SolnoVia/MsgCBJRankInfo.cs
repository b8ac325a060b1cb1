/*
 * Wraps one repeated field, info_list (field 1), of MsgCBJRankInfoList entries. The list is
 * readonly, never null, and gets each decoded entry appended in wire order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCBJRankInfo")]
    public partial class MsgCBJRankInfo : global::ProtoBuf.IExtensible
    {
        public MsgCBJRankInfo() {}

        private readonly List<MsgCBJRankInfoList> _info_list = new List<MsgCBJRankInfoList>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgCBJRankInfoList> info_list
        {
            get { return _info_list; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Keeps undeclared fields from the wire, creating the store only when asked to.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
