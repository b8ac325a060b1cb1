/*
 * Wraps a single repeated field, pour_list (field 1), of MsgPour sub-messages. The list exists
 * from construction, is never null, and decoded entries are added to it in wire order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBlackJackPourList")]
    public partial class MsgBlackJackPourList : global::ProtoBuf.IExtensible
    {
        public MsgBlackJackPourList() {}

        private readonly List<MsgPour> _pour_list = new List<MsgPour>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pour_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgPour> pour_list
        {
            get { return _pour_list; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Holds fields the contract does not declare, created lazily, so a re-serialized message
        /// keeps them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
