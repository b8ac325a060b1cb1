/*
 * Carries a protobuf message whose only field, tag 1, is a repeated list of MsgChampionship
 * entries, each written as an embedded message. Tags this class does not declare are kept in the
 * extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgChampionshipList")]
    public partial class MsgChampionshipList : global::ProtoBuf.IExtensible
    {
        public MsgChampionshipList() {}

        /// <summary>
        /// Readonly and exposed through a getter only, so callers add or clear entries instead of
        /// assigning a new list. Decoding appends to it, and an empty list puts nothing on the
        /// wire.
        /// </summary>
        private readonly List<MsgChampionship> _champ_list = new List<MsgChampionship>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"champ_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgChampionship> champ_list
        {
            get { return _champ_list; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
