/*
 * Wraps a repeated list of MsgShopBonusInfo entries as field 1, each written in list order as a
 * length-delimited sub-message. The list is created once and has no setter, so callers and
 * deserialization both add to the same instance. An empty list writes no field at all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgShopInfo")]
    public partial class MsgShopInfo : global::ProtoBuf.IExtensible
    {
        public MsgShopInfo() {}

        private readonly List<MsgShopBonusInfo> _shop_bonus_info = new List<MsgShopBonusInfo>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shop_bonus_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgShopBonusInfo> shop_bonus_info
        {
            get { return _shop_bonus_info; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
