/*
 * Carries an optional room_type string and an optional unsigned 32-bit param_0. Each has a
 * nullable backing field and a ...Specified property, so absence is tracked separately from an
 * empty string or zero. Unknown tags are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgEnterGame")]
    public partial class MsgEnterGame : global::ProtoBuf.IExtensible
    {
        public MsgEnterGame() {}

        private string _room_type;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"room_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string room_type
        {
            // Absent reads as an empty string. Check room_typeSpecified to tell that apart from an
            // explicit empty value.
            get { return _room_type ?? ""; }
            set { _room_type = value; }
        }

        public bool room_typeSpecified
        {
            get { return _room_type != null; }
            set { if (value == (_room_type == null)) _room_type = value ? room_type : (string)null; }
        }

        private uint? _param_0;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"param_0", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint param_0
        {
            get { return _param_0 ?? default(uint); }
            set { _param_0 = value; }
        }

        /// <summary>
        /// Example: on a fresh object, param_0Specified = true gives true == true, so _param_0
        /// becomes 0 and is now present. A second true is a no-op.
        /// </summary>
        public bool param_0Specified
        {
            get { return _param_0 != null; }
            set { if (value == (_param_0 == null)) _param_0 = value ? param_0 : (uint?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
