/*
 * Carries a single optional string at tag 1. Its nullable backing field keeps an unset name
 * distinct from an empty one, though the getter still returns an empty string when the name is
 * unset.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCreatePlayer")]
    public partial class MsgCreatePlayer : global::ProtoBuf.IExtensible
    {
        public MsgCreatePlayer() {}

        private string _name;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name ?? ""; }
            set { _name = value; }
        }

        /// <summary>
        /// Toggling on while unset stores an empty string, and toggling off sets the field back to
        /// null. Asking for the current state changes nothing.
        /// </summary>
        public bool nameSpecified
        {
            get { return _name != null; }
            set { if (value == (_name == null)) _name = value ? name : (string)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
