/*
 * Pairs an optional 64-bit role id with an optional 64-bit money amount, both written as varints
 * at tags 1 and 2. Each has a nullable backing field, so absence is tracked apart from 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgFriendGift")]
    public partial class MsgFriendGift : global::ProtoBuf.IExtensible
    {
        public MsgFriendGift() {}

        private ulong? _roleid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong roleid
        {
            get { return _roleid ?? default(ulong); }
            set { _roleid = value; }
        }

        public bool roleidSpecified
        {
            get { return _roleid != null; }
            set { if (value == (_roleid == null)) _roleid = value ? roleid : (ulong?)null; }
        }

        /// <summary>
        /// Absent and an explicit 0 both read as 0, and moneySpecified distinguishes them.
        /// </summary>
        private ulong? _money;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong money
        {
            get { return _money ?? default(ulong); }
            set { _money = value; }
        }

        /// <summary>
        /// Setting true while absent stores 0. Setting false clears any amount, and repeating the
        /// current state is a no-op.
        /// </summary>
        public bool moneySpecified
        {
            get { return _money != null; }
            set { if (value == (_money == null)) _money = value ? money : (ulong?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
