/*
 * Wraps a single optional string, str, as field 1 of a protobuf message, written length-delimited
 * in UTF-8. Unknown fields are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgString")]
    public partial class MsgString : global::ProtoBuf.IExtensible
    {
        public MsgString() {}

        private string _str;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"str", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string str
        {
            // An absent string and an empty one both read as "". strSpecified is the only way to
            // tell a sent empty string from no string at all.
            get { return _str ?? ""; }
            set { _str = value; }
        }

        public bool strSpecified
        {
            get { return _str != null; }
            set { if (value == (_str == null)) _str = value ? str : (string)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
