/*
 * Carries a username, a password, a version number and a TChannel auth_type as a protobuf-net
 * contract. The two strings read as empty when unset, and auth_type falls back to
 * TChannel.E_ch_NO. The version travels as a fixed four-byte value rather than a varint. Every
 * field keeps a nullable store plus a Specified flag, so an empty string or zero that was set
 * differs from one that was never set.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgVLP")]
    public class MsgVLP : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Null marks the field as unset. Assigning null through username clears it as well,
        /// because the setter stores the value as given.
        /// </summary>
        private string _username;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string username
        {
            get { return _username ?? ""; }
            set { _username = value; }
        }

        public bool usernameSpecified
        {
            get { return _username != null; }
            // Turning presence on while the field is null stores the getter's fallback, so the
            // field becomes an explicitly set empty string. Turning it off discards any text.
            set { if (value == (_username == null)) _username = value ? username : (string)null; }
        }

        private string _password;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string password
        {
            get { return _password ?? ""; }
            set { _password = value; }
        }

        public bool passwordSpecified
        {
            get { return _password != null; }
            set { if (value == (_password == null)) _password = value ? password : (string)null; }
        }

        private uint? _version;

        /// <summary>
        /// FixedSize writes this as fixed32, so it always takes four bytes on the wire; for
        /// example, version 3 still uses four bytes where a varint would use one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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

        /// <summary>
        /// TChannel.E_ch_NO is both what the getter returns when the field is unset and the
        /// declared default value.
        /// </summary>
        private TChannel? _auth_type;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"auth_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(TChannel.E_ch_NO)]
        public TChannel auth_type
        {
            get { return _auth_type ?? TChannel.E_ch_NO; }
            set { _auth_type = value; }
        }

        public bool auth_typeSpecified
        {
            get { return _auth_type != null; }
            set { if (value == (_auth_type == null)) _auth_type = value ? auth_type : (TChannel?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    
}
