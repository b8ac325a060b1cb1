/*
 * Per-type protobuf-net routines that turn each message class into protocol-buffer bytes and back,
 * inside a partial TypeModel subclass. Each Write checks that the object is exactly its declared
 * class, emits only fields whose Specified flag is set, in ascending field-number order, and ends
 * with any stored extension data. Each Read loops over field headers until the reader reports 0,
 * fills matching fields and sets their Specified flags, and stores unknown fields as extension
 * data. A Read fills a caller-supplied instance in place, or creates and registers one on demand
 * when given null. Repeated nested messages are wrapped in StartSubItem/EndSubItem pairs and
 * handed to the element type's own Read or Write overload.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace SolnoVia
{
    public sealed partial class ProtobufSerializer : TypeModel
    {
        /// <summary>
        /// Fills instance, or a new MsgKPI when instance is null, from the current message and
        /// returns it. Field 1 is read as an enum and field 3 as a zigzag int64. Any other field
        /// number, including 2, is kept as extension data. The loop ends when ReadFieldHeader
        /// returns 0, which happens at the end of the stream or at the end of the enclosing
        /// sub-item that a list reader opened.
        /// </summary>
        private static MsgKPI Read(MsgKPI instance, ProtoReader source)
        {
            // Holds the mapped enum value between the inner switch and the store into kpi_type.
            // The starting 0 is replaced on every path that does not throw.
            TKPIType kpiType = 0;
            for (int field; (field = source.ReadFieldHeader()) > 0; )
            {
                switch (field)
                {
                    case 1:
                        // The object is created only when a field actually arrives, and NoteObject
                        // registers it with the reader's reference tracking. A caller-supplied
                        // instance skips this step and is filled in place, which is what lets a
                        // Read merge into an existing object.
                        if (instance == null)
                        {
                            MsgKPI created = new MsgKPI();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // Wire integers map to enum members explicitly: 1 to KPI_BJ_WIN_COUNT, 2
                        // to KPI_BJ_WIN_MONEY, 3 to KPI_BJ_LOSE_COUNT and 4 to KPI_BJ_LOSE_MONEY.
                        // Any other number, such as 0 or 5, reaches ThrowEnumException, which
                        // reports the enum type and the raw value.
                        int rawValue = source.ReadInt32();
                        switch (rawValue)
                        {
                            case 1:
                                kpiType = TKPIType.KPI_BJ_WIN_COUNT;
                                break;
                            case 2:
                                kpiType = TKPIType.KPI_BJ_WIN_MONEY;
                                break;
                            case 3:
                                kpiType = TKPIType.KPI_BJ_LOSE_COUNT;
                                break;
                            case 4:
                                kpiType = TKPIType.KPI_BJ_LOSE_MONEY;
                                break;
                            default:
                                source.ThrowEnumException(typeof(TKPIType), rawValue);
                                break;
                        }
                        // Setting the Specified flag next to the value lets the writer tell a
                        // received value from an untouched default. If field 1 appears twice, the
                        // later value overwrites the earlier one.
                        instance.kpi_type = kpiType;
                        instance.kpi_typeSpecified = true;
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            MsgKPI created = new MsgKPI();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // Hint switches the pending varint to zigzag decoding, to match a writer
                        // that used SignedVariant. Under zigzag, wire 1 decodes to -1, wire 2 to 1
                        // and wire 5 to -3. Without the hint, a zigzag-encoded -1 would come back
                        // as 1.
                        source.Hint(WireType.SignedVariant);
                        long kpiValue = source.ReadInt64();
                        instance.kpi_value = kpiValue;
                        instance.kpi_valueSpecified = true;
                        continue;
                }
                // Field numbers the switch does not handle fall through to here. The instance is
                // still created if needed, so the raw field has an object to live on.
                if (instance == null)
                {
                    MsgKPI created = new MsgKPI();
                    ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // AppendExtensionData copies the unrecognised field into the object's extension
                // store. A later ProtoWriter.AppendExtensionData re-emits it, so unknown fields
                // survive a read-then-write round trip.
                source.AppendExtensionData(instance);
            }
            // A message with no fields at all still yields a new, registered instance with every
            // Specified flag false, so callers never receive null from this method.
            if (instance == null)
            {
                MsgKPI created = new MsgKPI();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Writes a MsgKPICount by emitting each kpi_count entry as one occurrence of repeated
        /// field 1, nested as a length-delimited sub-message, followed by any extension data.
        /// </summary>
        private static void Write(MsgKPICount instance, ProtoWriter dest)
        {
            // The exact-type check rejects derived classes, because this routine knows only the
            // fields declared for MsgKPICount. ThrowUnexpectedSubtype raises an error that names
            // both the expected type and the actual one.
            if (instance.GetType() != typeof(MsgKPICount))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(MsgKPICount), instance.GetType());
            }
            List<MsgKPI> items = instance.kpi_count;
            // A null list and an empty list both produce no field 1 at all, so a reader sees the
            // same bytes for either.
            if (items != null)
            {
                foreach (MsgKPI item in items)
                {
                    // WireType.String is protobuf's length-delimited wire type. It carries nested
                    // messages as well as text.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    // StartSubItem opens a length-delimited region, and EndSubItem settles its
                    // length prefix once the MsgKPI overload of Write has emitted the element's
                    // fields. Each token must go back to its own EndSubItem, in order, before the
                    // next element starts.
                    SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            // Extension data goes last, after all known fields, so stored unknown fields are
            // echoed back unchanged.
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a MsgKPICount. Every field-1 occurrence is a nested MsgKPI, decoded by the MsgKPI
        /// overload of Read, and all other fields go to extension data.
        /// </summary>
        private static MsgKPICount Read(MsgKPICount instance, ProtoReader source)
        {
            for (int field; (field = source.ReadFieldHeader()) > 0; )
            {
                switch (field)
                {
                    case 1:
                        if (instance == null)
                        {
                            MsgKPICount created = new MsgKPICount();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // Starts from the list already on the instance when there is one, so
                        // elements from several separate runs of field 1 land on the same list.
                        List<MsgKPI> items = instance.kpi_count;
                        if (items == null)
                        {
                            items = new List<MsgKPI>();
                        }
                        // Records the field number currently being read so the do-while can keep
                        // consuming consecutive elements that carry that same number.
                        int listField = source.FieldNumber;
                        // Repeated fields arrive as consecutive headers. TryReadFieldHeader
                        // consumes the next header only when its number matches listField;
                        // otherwise it leaves it for the outer loop. Three elements in a row are
                        // read by three passes of this loop. If another field sits between
                        // elements, the outer switch enters case 1 again for the rest.
                        do
                        {
                            // StartSubItem reads the element's length and limits the reader to it,
                            // so the nested Read's ReadFieldHeader returns 0 at the element's end.
                            // EndSubItem then checks the boundary and restores the outer limit.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Passing null makes the MsgKPI reader create a new object for every
                            // element instead of merging all elements into one.
                            MsgKPI item = Read((MsgKPI)null, source);
                            ProtoReader.EndSubItem(token, source);
                            items.Add(item);
                        } while (source.TryReadFieldHeader(listField));
                        continue;
                }
                // Unrecognised fields are kept as extension data, exactly as in the MsgKPI reader.
                if (instance == null)
                {
                    MsgKPICount created = new MsgKPICount();
                    ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                source.AppendExtensionData(instance);
            }
            // An empty message still returns a new, registered MsgKPICount rather than null.
            if (instance == null)
            {
                MsgKPICount created = new MsgKPICount();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Writes player_idx as varint field 1 whenever player_idxSpecified is set, so a value of 0
        /// with the flag set is still written. With the flag clear, nothing but extension data goes
        /// out. As a varint, 1 takes one byte and 300 takes two.
        /// </summary>
        private static void Write(MsgLoadPlayer instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(MsgLoadPlayer))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(MsgLoadPlayer), instance.GetType());
            }
            if (instance.player_idxSpecified)
            {
                uint value = instance.player_idx;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(value, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a MsgLoadPlayer. Field 1 becomes player_idx and sets its Specified flag, and every
        /// other field is kept as extension data.
        /// </summary>
        private static MsgLoadPlayer Read(MsgLoadPlayer instance, ProtoReader source)
        {
            for (int field; (field = source.ReadFieldHeader()) > 0; )
            {
                switch (field)
                {
                    case 1:
                        if (instance == null)
                        {
                            MsgLoadPlayer created = new MsgLoadPlayer();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // ReadUInt32 decodes according to the wire type found in the header, so a
                        // varint or a fixed32 encoding of field 1 both read correctly.
                        uint value = source.ReadUInt32();
                        instance.player_idx = value;
                        instance.player_idxSpecified = true;
                        continue;
                }
                if (instance == null)
                {
                    MsgLoadPlayer created = new MsgLoadPlayer();
                    ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                MsgLoadPlayer created = new MsgLoadPlayer();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Writes a MsgLogin: token as length-delimited string field 1 and version as fixed32 field
        /// 2. Each is written only when its Specified flag is set.
        /// </summary>
        private static void Write(MsgLogin instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(MsgLogin))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(MsgLogin), instance.GetType());
            }
            if (instance.tokenSpecified)
            {
                string token = instance.token;
                // A specified but null token is skipped, so tokenSpecified alone does not
                // guarantee that field 1 appears on the wire.
                if (token != null)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    ProtoWriter.WriteString(token, dest);
                }
            }
            if (instance.versionSpecified)
            {
                uint version = instance.version;
                // Fixed32 always spends four bytes after the header, whatever the value. A version
                // of 1 therefore costs four bytes here instead of one as a varint, while large
                // values never cost more than four.
                ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
                ProtoWriter.WriteUInt32(version, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a MsgLogin, with field 1 as a string and field 2 as a uint32. Other fields are
        /// kept as extension data.
        /// </summary>
        private static MsgLogin Read(MsgLogin instance, ProtoReader source)
        {
            for (int field; (field = source.ReadFieldHeader()) > 0; )
            {
                switch (field)
                {
                    case 1:
                        if (instance == null)
                        {
                            MsgLogin created = new MsgLogin();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        string token = source.ReadString();
                        // When ReadString yields null, the token already on the instance is left
                        // in place, yet tokenSpecified is still set to true.
                        if (token != null)
                        {
                            instance.token = token;
                        }
                        instance.tokenSpecified = true;
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            MsgLogin created = new MsgLogin();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // The writer encodes field 2 as fixed32. ReadUInt32 follows the wire type
                        // actually present, so both fixed32 and varint encodings decode to the
                        // same number.
                        uint version = source.ReadUInt32();
                        instance.version = version;
                        instance.versionSpecified = true;
                        continue;
                }
                if (instance == null)
                {
                    MsgLogin created = new MsgLogin();
                    ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                MsgLogin created = new MsgLogin();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Writes idx as uint64 varint field 1 when idxSpecified is set. Values above the 32-bit
        /// range go out unchanged and take up to ten bytes.
        /// </summary>
        private static void Write(MsgLookMail instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(MsgLookMail))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(MsgLookMail), instance.GetType());
            }
            if (instance.idxSpecified)
            {
                ulong idx = instance.idx;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt64(idx, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a MsgLookMail. Field 1 becomes idx and sets its flag, and every other field is
        /// kept as extension data.
        /// </summary>
        private static MsgLookMail Read(MsgLookMail instance, ProtoReader source)
        {
            for (int field; (field = source.ReadFieldHeader()) > 0; )
            {
                switch (field)
                {
                    case 1:
                        if (instance == null)
                        {
                            MsgLookMail created = new MsgLookMail();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // ReadUInt64 covers the full 64-bit unsigned range, matching the
                        // WriteUInt64 used on the write side.
                        ulong idx = source.ReadUInt64();
                        instance.idx = idx;
                        instance.idxSpecified = true;
                        continue;
                }
                if (instance == null)
                {
                    MsgLookMail created = new MsgLookMail();
                    ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                MsgLookMail created = new MsgLookMail();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Writes a MsgMailList in this order: commonSize as field 1, systemSize as field 2, each
        /// commonList entry as repeated field 3, and each systemList entry as repeated field 4.
        /// List entries are nested sub-messages written by their element type's Write overload.
        /// </summary>
        private static void Write(MsgMailList instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(MsgMailList))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(MsgMailList), instance.GetType());
            }
            // commonSize and systemSize come from their own properties, not from the list counts.
            // Nothing here forces them to equal the number of entries written.
            if (instance.commonSizeSpecified)
            {
                uint commonSize = instance.commonSize;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(commonSize, dest);
            }
            if (instance.systemSizeSpecified)
            {
                uint systemSize = instance.systemSize;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(systemSize, dest);
            }
            List<MsgCommonMail> commonItems = instance.commonList;
            // One token variable serves both loops. Each value from StartSubItem is consumed by
            // its matching EndSubItem before the next element opens, so the reuse is safe only
            // while the loops stay strictly sequential.
            SubItemToken subToken;
            if (commonItems != null)
            {
                foreach (MsgCommonMail commonMail in commonItems)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    subToken = ProtoWriter.StartSubItem(commonMail, dest);
                    // Hands the element to the MsgCommonMail overload of Write, which emits its
                    // fields inside the open sub-item.
                    Write(commonMail, dest);
                    ProtoWriter.EndSubItem(subToken, dest);
                }
            }
            List<MsgSystemMail> systemItems = instance.systemList;
            if (systemItems != null)
            {
                foreach (MsgSystemMail systemMail in systemItems)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    subToken = ProtoWriter.StartSubItem(systemMail, dest);
                    // Same nesting as the common list, using the MsgSystemMail overload.
                    Write(systemMail, dest);
                    ProtoWriter.EndSubItem(subToken, dest);
                }
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a MsgMailList. Fields 1 and 2 are counts, fields 3 and 4 are repeated nested
        /// mails, and anything else is kept as extension data.
        /// </summary>
        private static MsgMailList Read(MsgMailList instance, ProtoReader source)
        {
            for (int field; (field = source.ReadFieldHeader()) > 0; )
            {
                // The scratch variable size is shared by the two count fields. Each case assigns
                // it before use, so no value carries over between iterations.
                uint size;
                switch (field)
                {
                    case 1:
                        if (instance == null)
                        {
                            MsgMailList created = new MsgMailList();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        size = source.ReadUInt32();
                        instance.commonSize = size;
                        instance.commonSizeSpecified = true;
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            MsgMailList created = new MsgMailList();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        size = source.ReadUInt32();
                        instance.systemSize = size;
                        instance.systemSizeSpecified = true;
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            MsgMailList created = new MsgMailList();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // Uses the same run-reading pattern as the MsgKPICount reader. A stretch
                        // of consecutive field-3 elements is consumed in one pass, and a stretch
                        // broken by a field-4 element re-enters this case for the remaining
                        // elements.
                        List<MsgCommonMail> commonList = instance.commonList;
                        if (commonList == null)
                        {
                            commonList = new List<MsgCommonMail>();
                        }
                        int listField = source.FieldNumber;
                        do
                        {
                            SubItemToken subToken = ProtoReader.StartSubItem(source);
                            // Passing null gives each common mail its own new object.
                            MsgCommonMail commonMail = Read((MsgCommonMail)null, source);
                            ProtoReader.EndSubItem(subToken, source);
                            commonList.Add(commonMail);
                        } while (source.TryReadFieldHeader(listField));
                        continue;
                    case 4:
                        if (instance == null)
                        {
                            MsgMailList created = new MsgMailList();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        List<MsgSystemMail> systemList = instance.systemList;
                        if (systemList == null)
                        {
                            systemList = new List<MsgSystemMail>();
                        }
                        // listField belongs to the whole switch block, so it is shared with case
                        // 3. It is reassigned here before use, so it holds 4 for this run.
                        listField = source.FieldNumber;
                        do
                        {
                            SubItemToken subToken = ProtoReader.StartSubItem(source);
                            // Each system mail is decoded by the MsgSystemMail overload of Read
                            // into its own new object, bounded by the surrounding sub-item.
                            MsgSystemMail systemMail = Read((MsgSystemMail)null, source);
                            ProtoReader.EndSubItem(subToken, source);
                            systemList.Add(systemMail);
                        } while (source.TryReadFieldHeader(listField));
                        continue;
                }
                if (instance == null)
                {
                    MsgMailList created = new MsgMailList();
                    ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                MsgMailList created = new MsgMailList();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Writes a MsgPart's five optional fields: msg_idx, part_idx and part_max as uint32
        /// varints, msg_name as a string and msg_body as raw bytes. Each field needs its Specified
        /// flag set, and the string and byte array are also skipped when null.
        /// </summary>
        private static void Write(MsgPart instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(MsgPart))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(MsgPart), instance.GetType());
            }
            if (instance.msg_idxSpecified)
            {
                uint msgIdx = instance.msg_idx;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(msgIdx, dest);
            }
            if (instance.part_idxSpecified)
            {
                uint partIdx = instance.part_idx;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(partIdx, dest);
            }
            if (instance.part_maxSpecified)
            {
                uint partMax = instance.part_max;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(partMax, dest);
            }
            if (instance.msg_nameSpecified)
            {
                string msgName = instance.msg_name;
                if (msgName != null)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    ProtoWriter.WriteString(msgName, dest);
                }
            }
            if (instance.msg_bodySpecified)
            {
                byte[] msgBody = instance.msg_body;
                if (msgBody != null)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                    // WriteBytes emits a length prefix followed by the raw bytes. An empty but
                    // non-null array is still written as field 5 with length 0.
                    ProtoWriter.WriteBytes(msgBody, dest);
                }
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a MsgPart. Fields 1 to 5 fill the matching properties and set their flags, and any
        /// other field is kept as extension data.
        /// </summary>
        private static MsgPart Read(MsgPart instance, ProtoReader source)
        {
            for (int field; (field = source.ReadFieldHeader()) > 0; )
            {
                // The scratch variable value is shared by the three uint32 fields and is assigned
                // in each case before use.
                uint value;
                switch (field)
                {
                    case 1:
                        if (instance == null)
                        {
                            MsgPart created = new MsgPart();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        value = source.ReadUInt32();
                        instance.msg_idx = value;
                        instance.msg_idxSpecified = true;
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            MsgPart created = new MsgPart();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        value = source.ReadUInt32();
                        instance.part_idx = value;
                        instance.part_idxSpecified = true;
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            MsgPart created = new MsgPart();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        value = source.ReadUInt32();
                        instance.part_max = value;
                        instance.part_maxSpecified = true;
                        continue;
                    case 4:
                        if (instance == null)
                        {
                            MsgPart created = new MsgPart();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        string msgName = source.ReadString();
                        if (msgName != null)
                        {
                            instance.msg_name = msgName;
                        }
                        instance.msg_nameSpecified = true;
                        continue;
                    case 5:
                        if (instance == null)
                        {
                            MsgPart created = new MsgPart();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // AppendBytes joins the incoming bytes onto whatever msg_body already
                        // holds. If field 5 appears twice, or the caller passes an instance that
                        // already has a body, the results concatenate: three existing bytes plus
                        // two incoming bytes give a five-byte body.
                        byte[] msgBody = ProtoReader.AppendBytes(instance.msg_body, source);
                        if (msgBody != null)
                        {
                            instance.msg_body = msgBody;
                        }
                        instance.msg_bodySpecified = true;
                        continue;
                }
                if (instance == null)
                {
                    MsgPart created = new MsgPart();
                    ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                MsgPart created = new MsgPart();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Writes the sixteen optional MsgPlayerInfo fields in number order, 1 to 16, each only
        /// when its Specified flag is set. Integers use varints, vip_exp uses fixed64,
        /// roulette_rate uses fixed32, and money uses zigzag. The two strings are also skipped when
        /// null.
        /// </summary>
        private static void Write(MsgPlayerInfo instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(MsgPlayerInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(MsgPlayerInfo), instance.GetType());
            }
            if (instance.pidSpecified)
            {
                ulong pid = instance.pid;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt64(pid, dest);
            }
            if (instance.nameSpecified)
            {
                string name = instance.name;
                if (name != null)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    ProtoWriter.WriteString(name, dest);
                }
            }
            if (instance.levelSpecified)
            {
                uint level = instance.level;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(level, dest);
            }
            if (instance.vip_expSpecified)
            {
                double vipExp = instance.vip_exp;
                // A double has no varint form. Fixed64 carries its eight IEEE 754 bytes unchanged,
                // so the value round-trips exactly.
                ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, dest);
                ProtoWriter.WriteDouble(vipExp, dest);
            }
            if (instance.moneySpecified)
            {
                long money = instance.money;
                // SignedVariant zigzag-encodes money so that small negative amounts stay short.
                // Under zigzag, -1 becomes 1 and takes one byte, whereas a plain varint of -1
                // takes ten. The reader must apply the matching Hint.
                ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt64(money, dest);
            }
            if (instance.sexSpecified)
            {
                uint sex = instance.sex;
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(sex, dest);
            }
            if (instance.flag_bitSpecified)
            {
                ulong flagBit = instance.flag_bit;
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteUInt64(flagBit, dest);
            }
            if (instance.usernameSpecified)
            {
                string username = instance.username;
                if (username != null)
                {
                    ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                    ProtoWriter.WriteString(username, dest);
                }
            }
            if (instance.channel_idSpecified)
            {
                uint channelId = instance.channel_id;
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(channelId, dest);
            }
            if (instance.roulette_moneySpecified)
            {
                uint rouletteMoney = instance.roulette_money;
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(rouletteMoney, dest);
            }
            if (instance.roulette_rateSpecified)
            {
                float rouletteRate = instance.roulette_rate;
                ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, dest);
                // A float is written as its four IEEE 754 bytes under fixed32.
                ProtoWriter.WriteSingle(rouletteRate, dest);
            }
            if (instance.roulette_money_timeSpecified)
            {
                uint rouletteMoneyTime = instance.roulette_money_time;
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(rouletteMoneyTime, dest);
            }
            if (instance.roulette_rate_timeSpecified)
            {
                uint rouletteRateTime = instance.roulette_rate_time;
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(rouletteRateTime, dest);
            }
            if (instance.uidSpecified)
            {
                uint uid = instance.uid;
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(uid, dest);
            }
            if (instance.watch_ads_numberSpecified)
            {
                uint watchAdsNumber = instance.watch_ads_number;
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(watchAdsNumber, dest);
            }
            if (instance.watch_ads_timeSpecified)
            {
                uint watchAdsTime = instance.watch_ads_time;
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(watchAdsTime, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a MsgPlayerInfo. Fields 1 to 16 fill the matching properties and set their flags,
        /// and any other number is kept as extension data. Fields may arrive in any order, and for
        /// a repeated number the last value wins.
        /// </summary>
        private static MsgPlayerInfo Read(MsgPlayerInfo instance, ProtoReader source)
        {
            for (int field; (field = source.ReadFieldHeader()) > 0; )
            {
                // These scratch variables are shared across cases by type. Every case assigns its
                // variable before reading it, so nothing leaks from one field to the next.
                ulong longValue;
                string text;
                uint value;
                switch (field)
                {
                    case 1:
                        if (instance == null)
                        {
                            MsgPlayerInfo created = new MsgPlayerInfo();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        longValue = source.ReadUInt64();
                        instance.pid = longValue;
                        instance.pidSpecified = true;
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            MsgPlayerInfo created = new MsgPlayerInfo();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        text = source.ReadString();
                        if (text != null)
                        {
                            instance.name = text;
                        }
                        instance.nameSpecified = true;
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            MsgPlayerInfo created = new MsgPlayerInfo();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        value = source.ReadUInt32();
                        instance.level = value;
                        instance.levelSpecified = true;
                        continue;
                    case 4:
                        if (instance == null)
                        {
                            MsgPlayerInfo created = new MsgPlayerInfo();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // ReadDouble decodes the fixed64 value the writer produced for field 4.
                        double vipExp = source.ReadDouble();
                        instance.vip_exp = vipExp;
                        instance.vip_expSpecified = true;
                        continue;
                    case 5:
                        if (instance == null)
                        {
                            MsgPlayerInfo created = new MsgPlayerInfo();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // The zigzag hint must match the writer's SignedVariant. Without it, a
                        // money of -3, sent as wire 5, would be read back as 5.
                        source.Hint(WireType.SignedVariant);
                        long money = source.ReadInt64();
                        instance.money = money;
                        instance.moneySpecified = true;
                        continue;
                    case 6:
                        if (instance == null)
                        {
                            MsgPlayerInfo created = new MsgPlayerInfo();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        value = source.ReadUInt32();
                        instance.sex = value;
                        instance.sexSpecified = true;
                        continue;
                    case 7:
                        if (instance == null)
                        {
                            MsgPlayerInfo created = new MsgPlayerInfo();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        longValue = source.ReadUInt64();
                        instance.flag_bit = longValue;
                        instance.flag_bitSpecified = true;
                        continue;
                    case 8:
                        if (instance == null)
                        {
                            MsgPlayerInfo created = new MsgPlayerInfo();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        text = source.ReadString();
                        // When ReadString yields null, any earlier username is kept, but the flag
                        // is still set to true.
                        if (text != null)
                        {
                            instance.username = text;
                        }
                        instance.usernameSpecified = true;
                        continue;
                    case 9:
                        if (instance == null)
                        {
                            MsgPlayerInfo created = new MsgPlayerInfo();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        value = source.ReadUInt32();
                        instance.channel_id = value;
                        instance.channel_idSpecified = true;
                        continue;
                    case 10:
                        if (instance == null)
                        {
                            MsgPlayerInfo created = new MsgPlayerInfo();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        value = source.ReadUInt32();
                        instance.roulette_money = value;
                        instance.roulette_moneySpecified = true;
                        continue;
                    case 11:
                        if (instance == null)
                        {
                            MsgPlayerInfo created = new MsgPlayerInfo();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // ReadSingle decodes the four-byte fixed32 value that the writer produced
                        // for roulette_rate.
                        float rouletteRate = source.ReadSingle();
                        instance.roulette_rate = rouletteRate;
                        instance.roulette_rateSpecified = true;
                        continue;
                    case 12:
                        if (instance == null)
                        {
                            MsgPlayerInfo created = new MsgPlayerInfo();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        value = source.ReadUInt32();
                        instance.roulette_money_time = value;
                        instance.roulette_money_timeSpecified = true;
                        continue;
                    case 13:
                        if (instance == null)
                        {
                            MsgPlayerInfo created = new MsgPlayerInfo();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        value = source.ReadUInt32();
                        instance.roulette_rate_time = value;
                        instance.roulette_rate_timeSpecified = true;
                        continue;
                    case 14:
                        if (instance == null)
                        {
                            MsgPlayerInfo created = new MsgPlayerInfo();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        value = source.ReadUInt32();
                        instance.uid = value;
                        instance.uidSpecified = true;
                        continue;
                    case 15:
                        if (instance == null)
                        {
                            MsgPlayerInfo created = new MsgPlayerInfo();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        value = source.ReadUInt32();
                        instance.watch_ads_number = value;
                        instance.watch_ads_numberSpecified = true;
                        continue;
                    case 16:
                        if (instance == null)
                        {
                            MsgPlayerInfo created = new MsgPlayerInfo();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        value = source.ReadUInt32();
                        instance.watch_ads_time = value;
                        instance.watch_ads_timeSpecified = true;
                        continue;
                }
                if (instance == null)
                {
                    MsgPlayerInfo created = new MsgPlayerInfo();
                    ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                MsgPlayerInfo created = new MsgPlayerInfo();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Writes a MsgPour: pour as uint32 varint field 1 and num as uint32 varint field 2, each
        /// only when its Specified flag is set, followed by any extension data.
        /// </summary>
        private static void Write(MsgPour instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(MsgPour))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(MsgPour), instance.GetType());
            }
            if (instance.pourSpecified)
            {
                uint pour = instance.pour;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(pour, dest);
            }
            if (instance.numSpecified)
            {
                // The num value goes out as field 2, after pour, keeping the ascending field order
                // used throughout.
                uint count = instance.num;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(count, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
}
