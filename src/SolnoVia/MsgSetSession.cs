/*
 * Carries an optional seed and session as fixed-width fields of four and eight bytes. The session
 * member uses the same fixed64 encoding as MsgSession.session but sits at field 2 here rather than
 * 1. Presence of each field is kept in nullable storage and exposed through its Specified
 * property.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgSetSession")]
    public partial class MsgSetSession : global::ProtoBuf.IExtensible
    {
        public MsgSetSession() {}

        private uint? _seed;

        /// <summary>
        /// A seed always takes four bytes on the wire, so the message size does not vary with the
        /// seed's value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"seed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint seed
        {
            get { return _seed ?? default(uint); }
            set { _seed = value; }
        }

        public bool seedSpecified
        {
            get { return _seed != null; }
            set { if (value == (_seed == null)) _seed = value ? seed : (uint?)null; }
        }

        private ulong? _session;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"session", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong session
        {
            get { return _session ?? default(ulong); }
            set { _session = value; }
        }

        public bool sessionSpecified
        {
            get { return _session != null; }
            // Clearing presence drops the session entirely, so it is left out of the written
            // message rather than sent as 0.
            set { if (value == (_session == null)) _session = value ? session : (ulong?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
