/*
 * Wraps a repeated list of MsgPlayerInfo entries under tag 1 as a protobuf-net contract, and keeps
 * unknown fields in an extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgViewerlist")]
    public class MsgViewerlist : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Getter-only and created empty, so the property is never null; decoding appends to it in
        /// wire order.
        /// </summary>
        private readonly List<MsgPlayerInfo> _player_list = new List<MsgPlayerInfo>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgPlayerInfo> player_list
        {
            get { return _player_list; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
