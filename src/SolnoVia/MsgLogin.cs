/*
 * Carries an optional token string and an optional unsigned 32-bit version number as protobuf
 * fields 1 and 2. Each has a Specified flag that reports and toggles presence.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgLogin")]
    public partial class MsgLogin : global::ProtoBuf.IExtensible
    {
        public MsgLogin() {}

        private string _token;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string token
        {
            get { return _token ?? ""; }
            set { _token = value; }
        }

        public bool tokenSpecified
        {
            get { return _token != null; }
            // Setting tokenSpecified to true on an absent token stores an empty string, which is
            // then written as a zero-length field.
            set { if (value == (_token == null)) _token = value ? token : (string)null; }
        }

        private uint? _version;

        /// <summary>
        /// FixedSize writes version as fixed32, which is always four bytes, rather than as a varint
        /// that takes one to five bytes depending on size. For example, 300 costs four bytes here
        /// against two as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint version
        {
            get { return _version ?? default(uint); }
            set { _version = value; }
        }

        public bool versionSpecified
        {
            get { return _version != null; }
            set { if (value == (_version == null)) _version = value ? version : (uint?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
