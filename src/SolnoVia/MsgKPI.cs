/*
 * Pairs a TKPIType enum with a signed 64-bit value as optional protobuf fields 1 and 3. Each field
 * uses a nullable backing field to track presence.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SolnoVia
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgKPI")]
    public partial class MsgKPI : global::ProtoBuf.IExtensible
    {
        public MsgKPI() {}

        private TKPIType? _kpi_type;

        /// <summary>
        /// The enum is written as a plain varint of its underlying number, and an absent field
        /// reads back as default(TKPIType), the enum's zero value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"kpi_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(TKPIType))]
        public TKPIType kpi_type
        {
            get { return _kpi_type ?? default(TKPIType); }
            set { _kpi_type = value; }
        }

        public bool kpi_typeSpecified
        {
            get { return _kpi_type != null; }
            set { if (value == (_kpi_type == null)) _kpi_type = value ? kpi_type : (TKPIType?)null; }
        }

        private long? _kpi_value;

        /// <summary>
        /// ZigZag maps signed values to unsigned ones before varint encoding, so small negatives
        /// stay short: -1 becomes 1 and fits in one byte, where plain two's complement would spend
        /// ten bytes on it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"kpi_value", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long kpi_value
        {
            get { return _kpi_value ?? default(long); }
            set { _kpi_value = value; }
        }

        public bool kpi_valueSpecified
        {
            get { return _kpi_value != null; }
            set { if (value == (_kpi_value == null)) _kpi_value = value ? kpi_value : (long?)null; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
