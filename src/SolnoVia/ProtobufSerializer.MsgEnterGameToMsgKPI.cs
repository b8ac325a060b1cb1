/*
 * Converts several friend, game-entry, reward, id and KPI message types to and from the protocol
 * buffers wire format, using private static Write and Read overloads on a partial TypeModel. Each
 * Write first rejects subclasses by exact runtime type. It then emits each field whose Specified
 * flag is set (strings must also be non-null) as a field header plus value, and finally appends
 * retained unknown fields. Each Read loops over field headers until the reader returns zero,
 * creating the target lazily, setting a value and its Specified flag per known field and keeping
 * unknown fields as extension data. Nested messages and list items are bracketed by
 * StartSubItem/EndSubItem around a call to the matching overload, so the reader or writer must
 * stay inside that bracket while the inner fields are handled.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::ProtoBuf;
namespace SolnoVia {
public sealed partial class ProtobufSerializer : pb::Meta.TypeModel {
    /// <summary>
    /// Fills a MsgEnterGame from the current message or sub-item, merging into the passed instance
    /// when it is non-null. ReadFieldHeader yields the next field number and 0 at the end of the
    /// message or the enclosing sub-item, which is what ends the loop.
    /// </summary>
    private static global::SolnoVia.MsgEnterGame Read(global::SolnoVia.MsgEnterGame instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num) {
            case 1: {
                // The object is created only when the first field arrives, and NoteObject
                // registers it with the reader straight away, before any of its fields are filled
                // in.
                if(instance == null) {
                    instance = new global::SolnoVia.MsgEnterGame();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // A null string leaves room_type as it was, but the Specified flag is still set
                // because the field was present on the wire.
                string value = source.ReadString();
                if (value != null) { instance.room_type = value; }
                instance.room_typeSpecified = true;
                break; //case 0x1:
            }
            case 2: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgEnterGame();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // Field 2 arrives as a varint read as unsigned 32-bit; for example, bytes 0x10
                // 0x05 mean field 2 with varint type, giving param_0 = 5 and param_0Specified =
                // true.
                uint value = source.ReadUInt32();
                instance.param_0 = value;
                instance.param_0Specified = true;
                break; //case 0x2:
            }
            default: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgEnterGame();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // Unknown field numbers are not dropped: AppendExtensionData keeps the raw field
                // on the instance, so a later Write of the same object can emit it again after the
                // known fields.
                source.AppendExtensionData(instance);
                break;
            }
        }
        // An empty message never enters the loop body, so this still returns a fresh, noted
        // instance instead of null; a passed-in instance with no fields read is returned
        // unchanged.
        if(instance == null) {
            instance = new global::SolnoVia.MsgEnterGame();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a MsgFriendBase in field order 1 to 6. Only fields whose Specified flag is true are
    /// emitted, so a default object with no flags set produces no bytes apart from any extension
    /// data.
    /// </summary>
    private static void Write(global::SolnoVia.MsgFriendBase instance, global::ProtoBuf.ProtoWriter dest)
    {
        // The exact-type comparison throws for any subclass, since this method only knows the
        // fields of MsgFriendBase itself and would silently lose the subclass's data.
        if(instance.GetType() != typeof(global::SolnoVia.MsgFriendBase)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgFriendBase), instance.GetType());
    
        if (instance.roleidSpecified) {
            // Header then value: field 1 with varint wire type is the tag byte 0x08, then roleid
            // as an unsigned varint, so 300 becomes 0xAC 0x02.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(instance.roleid, dest);
        }
        // Strings need both the flag and a non-null value; a flagged null name writes nothing, so
        // it reads back as absent rather than as an empty string.
        if (instance.nameSpecified) {
            string value = instance.name;
            if (value != null) {
                // WireType.String is the length-delimited type: field 2 gives tag byte 0x12,
                // followed by the UTF-8 byte length and then the bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
        }
        if (instance.portraitSpecified) {
            string value = instance.portrait;
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
        }
        if (instance.stateSpecified) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            // The bool travels as a one-byte varint, 1 for true and 0 for false.
            global::ProtoBuf.ProtoWriter.WriteBoolean(instance.state, dest);
        }
        if (instance.channel_idSpecified) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            // channel_id is an unsigned 32-bit varint, so values up to 127 take one byte and
            // larger ones grow by a byte per 7 bits.
            global::ProtoBuf.ProtoWriter.WriteUInt32(instance.channel_id, dest);
        }
        if (instance.usernameSpecified) {
            string value = instance.username;
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
        }
        // Extension data kept by the matching Read is written last, after every known field.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Mirrors the Write above: each case number equals the field number written there, so a
    /// renumbering has to change both methods together or data lands in the wrong member.
    /// </summary>
    private static global::SolnoVia.MsgFriendBase Read(global::SolnoVia.MsgFriendBase instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num) {
            case 1: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendBase();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // ReadUInt64 takes the full unsigned 64-bit varint, matching WriteUInt64 on the
                // writing side.
                ulong value = source.ReadUInt64();
                instance.roleid = value;
                instance.roleidSpecified = true;
                break; //case 0x1:
            }
            case 2: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendBase();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                string value = source.ReadString();
                // As in the other string cases, a null result keeps the previous name while
                // nameSpecified still becomes true.
                if (value != null) { instance.name = value; }
                instance.nameSpecified = true;
                break; //case 0x2:
            }
            case 3: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendBase();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                string value = source.ReadString();
                if (value != null) { instance.portrait = value; }
                instance.portraitSpecified = true;
                break; //case 0x3:
            }
            case 4: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendBase();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // Any nonzero varint reads as true here.
                bool value = source.ReadBoolean();
                instance.state = value;
                instance.stateSpecified = true;
                break; //case 0x4:
            }
            case 5: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendBase();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                uint value = source.ReadUInt32();
                instance.channel_id = value;
                instance.channel_idSpecified = true;
                break; //case 0x5:
            }
            case 6: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendBase();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                string value = source.ReadString();
                if (value != null) { instance.username = value; }
                instance.usernameSpecified = true;
                break; //case 0x6:
            }
            default: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendBase();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // Fields 7 and above, or any number not listed, end up as extension data on the
                // instance.
                source.AppendExtensionData(instance);
                break;
            }
        }
        // With zero fields on the wire the caller still gets a registered MsgFriendBase, never
        // null.
        if(instance == null) {
            instance = new global::SolnoVia.MsgFriendBase();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// count and info are nested messages without Specified flags, so they are written exactly when
    /// the reference is non-null; the scalar and string fields still follow the flag rules.
    /// </summary>
    private static void Write(global::SolnoVia.MsgFriendDetail instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Subclasses of MsgFriendDetail are rejected here for the same reason as in the
        // MsgFriendBase writer.
        if(instance.GetType() != typeof(global::SolnoVia.MsgFriendDetail)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgFriendDetail), instance.GetType());
    
        if (instance.roleidSpecified) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(instance.roleid, dest);
        }
        if (instance.nationalitySpecified) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(instance.nationality, dest);
        }
        if (instance.sexSpecified) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(instance.sex, dest);
        }
        if (instance.moneySpecified) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(instance.money, dest);
        }
        if (instance.gametypeSpecified) {
            string value = instance.gametype;
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
        }
            // Field 6 holds a MsgKPICount written by the overload for that type inside a
            // length-delimited sub-item.
            global::SolnoVia.MsgKPICount value_count = instance.count;
        if (value_count != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            // StartSubItem reserves the length prefix, and the returned token must be handed back to
            // EndSubItem, which fills in the length once the nested fields are written. Start and
            // end calls must nest in this order.
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value_count, dest);
                Write(value_count, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
            // Field 7 nests a whole MsgFriendBase through the Write shown above, which rejects
            // subclasses of MsgFriendBase in this position as well.
            global::SolnoVia.MsgFriendBase value_info = instance.info;
        if (value_info != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value_info, dest);
                Write(value_info, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // channel_id and username use fields 8 and 9 in this type, not 5 and 6 as in
        // MsgFriendBase, so field numbers must be looked up per type.
        if (instance.channel_idSpecified) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(instance.channel_id, dest);
        }
        if (instance.usernameSpecified) {
            string value = instance.username;
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads a MsgFriendDetail; scalar and string cases behave like those in the MsgFriendBase
    /// Read, and cases 6 and 7 descend into nested messages.
    /// </summary>
    private static global::SolnoVia.MsgFriendDetail Read(global::SolnoVia.MsgFriendDetail instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num) {
            case 1: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendDetail();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                ulong value = source.ReadUInt64();
                instance.roleid = value;
                instance.roleidSpecified = true;
                break; //case 0x1:
            }
            case 2: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendDetail();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                uint value = source.ReadUInt32();
                instance.nationality = value;
                instance.nationalitySpecified = true;
                break; //case 0x2:
            }
            case 3: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendDetail();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                uint value = source.ReadUInt32();
                instance.sex = value;
                instance.sexSpecified = true;
                break; //case 0x3:
            }
            case 4: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendDetail();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // money is read as an unsigned 64-bit varint, as written by the matching Write.
                ulong value = source.ReadUInt64();
                instance.money = value;
                instance.moneySpecified = true;
                break; //case 0x4:
            }
            case 5: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendDetail();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                string value = source.ReadString();
                if (value != null) { instance.gametype = value; }
                instance.gametypeSpecified = true;
                break; //case 0x5:
            }
            case 6: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendDetail();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                    // StartSubItem reads the length prefix and bounds the reader to it, so the
                    // nested Read's header loop returns 0 at the end of the item instead of
                    // running on into later outer fields; EndSubItem then restores the outer
                    // message's bounds.
                    var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Passing the current count lets a repeated field 6 merge into the existing object
            // instead of replacing it; if the nested Read returns null, the previous count is
            // kept.
            global::SolnoVia.MsgKPICount value = Read(instance.count, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (value != null) { instance.count = value; }
                break; //case 0x6:
            }
            case 7: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendDetail();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                    var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Same pattern as field 6, using the MsgFriendBase Read above, so a second field 7
            // merges into the existing info object.
            global::SolnoVia.MsgFriendBase value = Read(instance.info, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (value != null) { instance.info = value; }
                break; //case 0x7:
            }
            case 8: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendDetail();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // Field 8 here carries channel_id, matching the number used by this type's Write.
                uint value = source.ReadUInt32();
                instance.channel_id = value;
                instance.channel_idSpecified = true;
                break; //case 0x8:
            }
            case 9: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendDetail();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                string value = source.ReadString();
                if (value != null) { instance.username = value; }
                instance.usernameSpecified = true;
                break; //case 0x9:
            }
            default: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendDetail();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // Unknown fields inside this message are stored on the MsgFriendDetail itself,
                // while unknown fields inside a nested item are stored on that nested object.
                source.AppendExtensionData(instance);
                break;
            }
        }
        if(instance == null) {
            instance = new global::SolnoVia.MsgFriendDetail();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a MsgFriendGift as two unsigned 64-bit varints, roleid as field 1 and money as field
    /// 2.
    /// </summary>
    private static void Write(global::SolnoVia.MsgFriendGift instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::SolnoVia.MsgFriendGift)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgFriendGift), instance.GetType());
    
        if (instance.roleidSpecified) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(instance.roleid, dest);
        }
        if (instance.moneySpecified) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            // A money value of 0 still costs two bytes (tag 0x10 and 0x00) when moneySpecified is
            // true, because the flag rather than the value decides presence.
            global::ProtoBuf.ProtoWriter.WriteUInt64(instance.money, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads the two varint fields of MsgFriendGift; anything else goes to extension data.
    /// </summary>
    private static global::SolnoVia.MsgFriendGift Read(global::SolnoVia.MsgFriendGift instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num) {
            case 1: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendGift();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                ulong value = source.ReadUInt64();
                instance.roleid = value;
                instance.roleidSpecified = true;
                break; //case 0x1:
            }
            case 2: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendGift();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // money is read as unsigned 64-bit, matching WriteUInt64 in the writer.
                ulong value = source.ReadUInt64();
                instance.money = value;
                instance.moneySpecified = true;
                break; //case 0x2:
            }
            default: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendGift();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if(instance == null) {
            instance = new global::SolnoVia.MsgFriendGift();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a MsgFriendGiftResult: id as field 1, name as a length-delimited field 2 and money as
    /// field 3.
    /// </summary>
    private static void Write(global::SolnoVia.MsgFriendGiftResult instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::SolnoVia.MsgFriendGiftResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgFriendGiftResult), instance.GetType());
    
        if (instance.idSpecified) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(instance.id, dest);
        }
        if (instance.nameSpecified) {
            string value = instance.name;
            // A flagged but null name is skipped entirely, so field 2 is absent on the wire.
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
        }
        if (instance.moneySpecified) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(instance.money, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads the three fields of MsgFriendGiftResult in whatever order they arrive on the wire;
    /// later duplicates overwrite earlier values.
    /// </summary>
    private static global::SolnoVia.MsgFriendGiftResult Read(global::SolnoVia.MsgFriendGiftResult instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num) {
            case 1: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendGiftResult();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                ulong value = source.ReadUInt64();
                instance.id = value;
                instance.idSpecified = true;
                break; //case 0x1:
            }
            case 2: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendGiftResult();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                string value = source.ReadString();
                // The null check keeps any earlier name if the reader returns null, while
                // nameSpecified is still set.
                if (value != null) { instance.name = value; }
                instance.nameSpecified = true;
                break; //case 0x2:
            }
            case 3: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendGiftResult();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                ulong value = source.ReadUInt64();
                instance.money = value;
                instance.moneySpecified = true;
                break; //case 0x3:
            }
            default: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendGiftResult();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if(instance == null) {
            instance = new global::SolnoVia.MsgFriendGiftResult();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a MsgFriendList: the check value, then every friend as its own field-2 entry.
    /// </summary>
    private static void Write(global::SolnoVia.MsgFriendList instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::SolnoVia.MsgFriendList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgFriendList), instance.GetType());
    
        if (instance.checkSpecified) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(instance.check, dest);
        }
            // friend_list has no Specified flag; a null or empty list simply writes no field-2
            // entries.
            global::System.Collections.Generic.List<global::SolnoVia.MsgFriendBase> value_friend_list = instance.friend_list;
        if (value_friend_list != null) {
            // Entries are repeated, not packed: each friend gets its own header and length prefix,
            // so three friends produce three tag-2 entries. Items must be non-null, because the
            // nested Write calls GetType on each.
            foreach (var item in value_friend_list) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads a MsgFriendList; case 2 consumes a whole run of consecutive friend entries in one
    /// pass.
    /// </summary>
    private static global::SolnoVia.MsgFriendList Read(global::SolnoVia.MsgFriendList instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num) {
            case 1: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendList();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                uint value = source.ReadUInt32();
                instance.check = value;
                instance.checkSpecified = true;
                break; //case 0x1:
            }
            case 2: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendList();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // When friend_list already holds items, newly read friends are added after them
                // rather than replacing them.
                global::System.Collections.Generic.List<global::SolnoVia.MsgFriendBase> list = instance.friend_list ?? new global::System.Collections.Generic.List<global::SolnoVia.MsgFriendBase>();
                // FieldNumber is the number of the header just read, here 2, kept so the loop can
                // recognise further entries of the same field.
                int fieldNumber = source.FieldNumber;
                do {
                    global::SolnoVia.MsgFriendBase friend;
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing null makes the MsgFriendBase Read create and note a fresh object for
                    // every entry, so separate friends never merge into one.
                    friend = Read((global::SolnoVia.MsgFriendBase)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // After each add, TryReadFieldHeader consumes the next header only if it is
                    // field 2 again; with three adjacent friend entries the loop runs three times,
                    // and any other field is left for the outer ReadFieldHeader.
                    list.Add(friend);
                } while (source.TryReadFieldHeader(fieldNumber));
                break; //case 0x2:
            }
            default: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgFriendList();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // Unknown fields interleaved with friend entries are kept as extension data, and a
                // later field-2 run is then handled by a new pass through case 2.
                source.AppendExtensionData(instance);
                break;
            }
        }
        if(instance == null) {
            instance = new global::SolnoVia.MsgFriendList();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a MsgGainReward with its single field idx as an unsigned 64-bit varint under field 1.
    /// </summary>
    private static void Write(global::SolnoVia.MsgGainReward instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::SolnoVia.MsgGainReward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgGainReward), instance.GetType());
    
        if (instance.idxSpecified) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(instance.idx, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads the single idx field; a message without field 1 still returns an instance whose
    /// idxSpecified stays as it was.
    /// </summary>
    private static global::SolnoVia.MsgGainReward Read(global::SolnoVia.MsgGainReward instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num) {
            case 1: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgGainReward();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                ulong value = source.ReadUInt64();
                instance.idx = value;
                instance.idxSpecified = true;
                break; //case 0x1:
            }
            default: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgGainReward();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if(instance == null) {
            instance = new global::SolnoVia.MsgGainReward();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a MsgInt32 whose only field, id, is an unsigned 32-bit varint under field 1.
    /// </summary>
    private static void Write(global::SolnoVia.MsgInt32 instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::SolnoVia.MsgInt32)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgInt32), instance.GetType());
    
        if (instance.idSpecified) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(instance.id, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads the single id field; ReadUInt32 returns it as unsigned, matching the writer.
    /// </summary>
    private static global::SolnoVia.MsgInt32 Read(global::SolnoVia.MsgInt32 instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num) {
            case 1: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgInt32();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                uint value = source.ReadUInt32();
                instance.id = value;
                instance.idSpecified = true;
                break; //case 0x1:
            }
            default: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgInt32();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if(instance == null) {
            instance = new global::SolnoVia.MsgInt32();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a MsgInt64 whose only field, dbid, is an unsigned 64-bit varint under field 1.
    /// </summary>
    private static void Write(global::SolnoVia.MsgInt64 instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::SolnoVia.MsgInt64)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgInt64), instance.GetType());
    
        if (instance.dbidSpecified) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(instance.dbid, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads dbid back as unsigned 64-bit; other field numbers are kept as extension data.
    /// </summary>
    private static global::SolnoVia.MsgInt64 Read(global::SolnoVia.MsgInt64 instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num) {
            case 1: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgInt64();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                ulong value = source.ReadUInt64();
                instance.dbid = value;
                instance.dbidSpecified = true;
                break; //case 0x1:
            }
            default: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgInt64();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if(instance == null) {
            instance = new global::SolnoVia.MsgInt64();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a MsgInviteEnter: tarID as field 1 and roomType as a length-delimited field 2.
    /// </summary>
    private static void Write(global::SolnoVia.MsgInviteEnter instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::SolnoVia.MsgInviteEnter)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgInviteEnter), instance.GetType());
    
        if (instance.tarIDSpecified) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(instance.tarID, dest);
        }
        if (instance.roomTypeSpecified) {
            string value = instance.roomType;
            // roomType needs both the flag and a non-null value before anything is written.
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads the two MsgInviteEnter fields, setting each Specified flag whenever its field number
    /// is present.
    /// </summary>
    private static global::SolnoVia.MsgInviteEnter Read(global::SolnoVia.MsgInviteEnter instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num) {
            case 1: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgInviteEnter();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                ulong value = source.ReadUInt64();
                instance.tarID = value;
                instance.tarIDSpecified = true;
                break; //case 0x1:
            }
            case 2: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgInviteEnter();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                string value = source.ReadString();
                // A null string keeps the previous roomType, yet roomTypeSpecified still becomes
                // true.
                if (value != null) { instance.roomType = value; }
                instance.roomTypeSpecified = true;
                break; //case 0x2:
            }
            default: {
                if(instance == null) {
                    instance = new global::SolnoVia.MsgInviteEnter();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if(instance == null) {
            instance = new global::SolnoVia.MsgInviteEnter();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a MsgKPI: the KPI type as field 1 and its signed value as field 3; this type writes
    /// no field 2.
    /// </summary>
    private static void Write(global::SolnoVia.MsgKPI instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::SolnoVia.MsgKPI)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgKPI), instance.GetType());
    
        if (instance.kpi_typeSpecified) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // Each known TKPIType member is mapped to an explicit wire number from 1 to 4 instead
            // of being cast, so a member that is to be sent needs its own case here.
            switch (instance.kpi_type)
            {
                case global::SolnoVia.TKPIType.KPI_BJ_WIN_COUNT:
                    // The number is written as a plain Int32 varint after the field-1 header, so
                    // KPI_BJ_WIN_COUNT appears on the wire as bytes 0x08 0x01.
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case global::SolnoVia.TKPIType.KPI_BJ_WIN_MONEY:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case global::SolnoVia.TKPIType.KPI_BJ_LOSE_COUNT:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case global::SolnoVia.TKPIType.KPI_BJ_LOSE_MONEY:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                default:
                    // Any other value, including an integer cast to TKPIType that matches no
                    // member, makes ThrowEnumException throw after the header has been written, so
                    // the message cannot be completed.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance.kpi_type);
                    break;
            }
        }
        if (instance.kpi_valueSpecified) {
            // SignedVariant means zigzag encoding: a kpi_value of -1 becomes 1 and 1 becomes 2, so
            // small negative numbers take one byte instead of ten.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(instance.kpi_value, dest);
        }
        // Extension data on the MsgKPI follows both known fields, in the same way as in every
        // other writer here.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}

}
#endregion
#pragma warning restore 1591, 0612
