/*
 * Carries a tip message from server to client as a protobuf-net contract with three optional
 * varint fields: two ulong ids, src_pid and dec_pid, and a uint tip_type. Each field has a
 * nullable backing store and a Specified property, so a zero that was sent on purpose differs from
 * a field that was never set.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia {
    /// <summary>
    ///     服务器给客户端发送提示信息
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTip")]
    public partial class MsgTip : global::ProtoBuf.IExtensible
    {
        public MsgTip() {}
        
        /// <summary>
        /// Null until it is assigned or decoded; src_pid then reads 0, which looks the same as a
        /// real 0 unless you check src_pidSpecified.
        /// </summary>
        private ulong? _src_pid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"src_pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong src_pid
        {
            get { return _src_pid ?? default(ulong); }
            set { _src_pid = value; }
        }

        public bool src_pidSpecified
        {
            get { return _src_pid != null; }
            // Setting true on an unset field stores 0, and setting false on a set field clears it.
            // A request that matches the current state does nothing.
            set { if (value == (_src_pid == null)) _src_pid = value ? src_pid : (ulong?)null; }
        }

        private ulong? _dec_pid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"dec_pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong dec_pid
        {
            get { return _dec_pid ?? default(ulong); }
            set { _dec_pid = value; }
        }

        public bool dec_pidSpecified
        {
            get { return _dec_pid != null; }
            set { if (value == (_dec_pid == null)) _dec_pid = value ? dec_pid : (ulong?)null; }
        }

        private uint? _tip_type;

        /// <summary>
        /// Encoded as a varint under tag 3; when it is absent the getter returns 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"tip_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint tip_type
        {
            get { return _tip_type ?? default(uint); }
            set { _tip_type = value; }
        }

        public bool tip_typeSpecified
        {
            get { return _tip_type != null; }
            set { if (value == (_tip_type == null)) _tip_type = value ? tip_type : (uint?)null; }
        }

        private IExtension extensionObject;

        /// <summary>
        /// Unknown fields found while decoding are kept here and are only allocated on request.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
