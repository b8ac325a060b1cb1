/*
 * Carries an id, a name string and a money amount as optional protobuf fields at tags 1 to 3. It
 * differs from MsgFriendGift by the added name. Each field is stored in a nullable backing field
 * with a ...Specified property for presence, and unknown tags go to the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgFriendGiftResult")]
    public partial class MsgFriendGiftResult : global::ProtoBuf.IExtensible
    {
        public MsgFriendGiftResult() {}

        /// <summary>
        /// A ulong written as a varint. Absent reads as 0.
        /// </summary>
        private ulong? _id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong id
        {
            get { return _id ?? default(ulong); }
            set { _id = value; }
        }

        public bool idSpecified
        {
            get { return _id != null; }
            set { if (value == (_id == null)) _id = value ? id : (ulong?)null; }
        }

        private string _name;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name ?? ""; }
            set { _name = value; }
        }

        /// <summary>
        /// Setting true while absent stores an empty string, making the name present but empty.
        /// Setting false clears it.
        /// </summary>
        public bool nameSpecified
        {
            get { return _name != null; }
            set { if (value == (_name == null)) _name = value ? name : (string)null; }
        }

        private ulong? _money;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong money
        {
            get { return _money ?? default(ulong); }
            set { _money = value; }
        }

        public bool moneySpecified
        {
            get { return _money != null; }
            set { if (value == (_money == null)) _money = value ? money : (ulong?)null; }
        }

        /// <summary>
        /// Holds undeclared tags so they are written back on re-encode. It is created lazily on a
        /// request with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
