/*
 * Carries an unsigned 64-bit target id and a room-type string as optional protobuf fields 1 and 2.
 * Each field has a nullable backing field whose null means the field is absent and is not written,
 * while the getters hide that by returning 0 or an empty string.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgInviteEnter")]
    public partial class MsgInviteEnter : global::ProtoBuf.IExtensible
    {
        public MsgInviteEnter() {}

        private ulong? _tarID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"tarID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong tarID
        {
            get { return _tarID ?? default(ulong); }
            set { _tarID = value; }
        }

        public bool tarIDSpecified
        {
            get { return _tarID != null; }
            set { if (value == (_tarID == null)) _tarID = value ? tarID : (ulong?)null; }
        }

        private string _roomType;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"roomType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string roomType
        {
            // An unset roomType reads as "" while roomTypeSpecified stays false, so the getter
            // alone cannot tell an empty string received on the wire from no value at all; check
            // the Specified flag for that.
            get { return _roomType ?? ""; }
            set { _roomType = value; }
        }

        public bool roomTypeSpecified
        {
            get { return _roomType != null; }
            set { if (value == (_roomType == null)) _roomType = value ? roomType : (string)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
