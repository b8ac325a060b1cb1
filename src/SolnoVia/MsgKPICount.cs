/*
 * Holds a repeated list of MsgKPI entries under protobuf field 1, each written as a
 * length-delimited sub-message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgKPICount")]
    public partial class MsgKPICount : global::ProtoBuf.IExtensible
    {
        public MsgKPICount() {}

        /// <summary>
        /// The list is readonly and created up front, so it is never null. Deserialization fills
        /// this same instance, and an empty list writes nothing.
        /// </summary>
        private readonly List<MsgKPI> _kpi_count = new List<MsgKPI>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"kpi_count", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgKPI> kpi_count
        {
            get { return _kpi_count; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
