/*
 * Pairs an optional 32-bit check value at tag 1 with a repeated list of MsgFriendBase entries at
 * tag 2, each written as an embedded message. Unknown tags are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgFriendList")]
    public partial class MsgFriendList : global::ProtoBuf.IExtensible
    {
        public MsgFriendList() {}

        /// <summary>
        /// Null means absent. The getter reads that as 0, and checkSpecified tells the two apart.
        /// </summary>
        private uint? _check;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"check", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint check
        {
            get { return _check ?? default(uint); }
            set { _check = value; }
        }

        public bool checkSpecified
        {
            get { return _check != null; }
            set { if (value == (_check == null)) _check = value ? check : (uint?)null; }
        }

        /// <summary>
        /// Created with the object and never replaced. Decoding appends to it, so merging into an
        /// instance that already has entries keeps the old ones.
        /// </summary>
        private readonly List<MsgFriendBase> _friend_list = new List<MsgFriendBase>();

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"friend_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgFriendBase> friend_list
        {
            get { return _friend_list; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
