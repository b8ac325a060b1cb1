/*
 * Converts several SolnoVia message types to and from the protobuf binary format, as static Read
 * and Write overloads on the partial ProtobufSerializer type model; MsgRoulette has only a Read
 * here. Each Write first rejects any runtime type other than the exact one. It then emits every
 * field whose Specified flag is set (and, for strings and references, whose value is non-null) as
 * a field header followed by the value, and finally re-emits unknown fields that were kept
 * earlier. Each Read loops over field headers until the reader reports the end, creates its
 * instance on first use, stores values and sets their flags, and keeps unrecognised fields as
 * extension data. Nested messages call the matching overload between StartSubItem and EndSubItem,
 * so MsgShopInfo depends on the MsgShopBonusInfo pair and MsgTexasPokerPlayerInfo depends on the
 * MsgPlayerInfo pair.
 */
namespace SolnoVia {
  public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills the given instance, or a new MsgRoulette when it is null, from the current message or
    /// length-limited sub-item. ReadFieldHeader yields the next field number and returns 0 once the
    /// message or enclosing sub-item is exhausted, which ends the loop. Field order on the wire
    /// does not matter, and a repeated scalar field simply overwrites the earlier value.
    /// </summary>
    private static global::SolnoVia.MsgRoulette Read(global::SolnoVia.MsgRoulette instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            // The object is created lazily on the first field and registered with the reader
            // through NoteObject. Every case repeats this block because any field, known or
            // unknown, may be the first to arrive.
            if(instance == null) {
              global::SolnoVia.MsgRoulette instance1 = new global::SolnoVia.MsgRoulette();
              global::ProtoBuf.ProtoReader.NoteObject(instance1, source);
              instance = instance1;
            }
            uint angle = default(uint);
            // ReadUInt32 decodes according to the wire type in the header just read, so field 1 is
            // accepted whether the sender encoded it as a varint or in a fixed width.
            angle = source.ReadUInt32();
            instance.angle = angle;
            // Setting the flag is what makes a later Write emit the field again, and it lets
            // callers tell a received zero apart from a field that never arrived.
            instance.angleSpecified = true;
            break;
          case 2:
            if(instance == null) {
              global::SolnoVia.MsgRoulette instance2 = new global::SolnoVia.MsgRoulette();
              global::ProtoBuf.ProtoReader.NoteObject(instance2, source);
              instance = instance2;
            }
            ulong add_money = default(ulong);
            add_money = source.ReadUInt64();
            instance.add_money = add_money;
            instance.add_moneySpecified = true;
            break;
          case 3:
            if(instance == null) {
              global::SolnoVia.MsgRoulette instance3 = new global::SolnoVia.MsgRoulette();
              global::ProtoBuf.ProtoReader.NoteObject(instance3, source);
              instance = instance3;
            }
            ulong curr_money = default(ulong);
            curr_money = source.ReadUInt64();
            instance.curr_money = curr_money;
            instance.curr_moneySpecified = true;
            break;
          // Unknown field numbers are not thrown away: AppendExtensionData copies the raw field
          // into the instance's extension store, and the type's Write appends it again, so fields
          // from a newer peer survive a read-then-write round trip.
          default:
            if(instance == null) {
              global::SolnoVia.MsgRoulette instance4 = new global::SolnoVia.MsgRoulette();
              global::ProtoBuf.ProtoReader.NoteObject(instance4, source);
              instance = instance4;
            }
            source.AppendExtensionData(instance);
            break;
        }
      }
      // An empty payload never enters the switch, so this block still returns a fresh, registered
      // instance; the caller never receives null from this method.
      if(instance == null) {
        global::SolnoVia.MsgRoulette instance5 = new global::SolnoVia.MsgRoulette();
        global::ProtoBuf.ProtoReader.NoteObject(instance5, source);
        instance = instance5;
      }
      return instance;
    }
    
    /// <summary>
    /// Serialises a MsgSession. The exact-type check makes a derived class raise an error through
    /// ThrowUnexpectedSubtype, so it is never written with only the base layout.
    /// </summary>
    private static void Write(global::SolnoVia.MsgSession instance, global::ProtoBuf.ProtoWriter dest) {
      if(instance.GetType() != typeof(global::SolnoVia.MsgSession)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgSession), instance.GetType());
      }
      // Only fields whose Specified flag is set are written. An unset field costs zero bytes, and
      // the reader leaves its flag false.
      if(instance.sessionSpecified) {
        ulong session = instance.session;
        // Fixed64 always writes session as eight bytes after the tag byte 0x09 (field 1 << 3 |
        // wire type 1), whatever the value; a value of 5 still takes eight bytes, where a varint
        // would need one.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt64(session, dest);
      }
      if(instance.checkSpecified) {
        uint check = instance.check;
        // Fixed32 gives check a constant four-byte body after tag 0x15 (2 << 3 | 5).
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(check, dest);
      }
      if(instance.indexSpecified) {
        uint index = instance.index;
        // index is a varint with tag 0x18: a value of 300 becomes 0xAC 0x02, which is two bytes,
        // while any value under 128 fits in one byte.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(index, dest);
      }
      // Appends the unknown fields captured by Read after the known ones; protobuf readers do not
      // depend on field order.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Mirrors the Write above. Because ReadUInt64 and ReadUInt32 follow the incoming wire type,
    /// fields 1 and 2 still decode if a sender used varints instead of the fixed widths that Write
    /// chooses.
    /// </summary>
    private static global::SolnoVia.MsgSession Read(global::SolnoVia.MsgSession instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if(instance == null) {
              global::SolnoVia.MsgSession instance1 = new global::SolnoVia.MsgSession();
              global::ProtoBuf.ProtoReader.NoteObject(instance1, source);
              instance = instance1;
            }
            ulong session = default(ulong);
            session = source.ReadUInt64();
            instance.session = session;
            instance.sessionSpecified = true;
            break;
          case 2:
            if(instance == null) {
              global::SolnoVia.MsgSession instance2 = new global::SolnoVia.MsgSession();
              global::ProtoBuf.ProtoReader.NoteObject(instance2, source);
              instance = instance2;
            }
            uint check = default(uint);
            check = source.ReadUInt32();
            instance.check = check;
            instance.checkSpecified = true;
            break;
          case 3:
            if(instance == null) {
              global::SolnoVia.MsgSession instance3 = new global::SolnoVia.MsgSession();
              global::ProtoBuf.ProtoReader.NoteObject(instance3, source);
              instance = instance3;
            }
            uint index = default(uint);
            index = source.ReadUInt32();
            instance.index = index;
            instance.indexSpecified = true;
            break;
          default:
            if(instance == null) {
              global::SolnoVia.MsgSession instance4 = new global::SolnoVia.MsgSession();
              global::ProtoBuf.ProtoReader.NoteObject(instance4, source);
              instance = instance4;
            }
            // Any field number other than 1 to 3 lands here and is kept for re-emission rather
            // than failing the read.
            source.AppendExtensionData(instance);
            break;
        }
      }
      if(instance == null) {
        global::SolnoVia.MsgSession instance5 = new global::SolnoVia.MsgSession();
        global::ProtoBuf.ProtoReader.NoteObject(instance5, source);
        instance = instance5;
      }
      return instance;
    }
    
    /// <summary>
    /// Writes seed as Fixed32 with tag 0x0D and session as Fixed64 with tag 0x11, each only when
    /// its flag is set. These field numbers must match the Read below and any peer that decodes the
    /// message.
    /// </summary>
    private static void Write(global::SolnoVia.MsgSetSession instance, global::ProtoBuf.ProtoWriter dest) {
      if(instance.GetType() != typeof(global::SolnoVia.MsgSetSession)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgSetSession), instance.GetType());
      }
      if(instance.seedSpecified) {
        uint seed = instance.seed;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(seed, dest);
      }
      if(instance.sessionSpecified) {
        ulong session = instance.session;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt64(session, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a MsgSetSession using the same lazy-creation pattern. When the payload is empty, the
    /// method returns an instance with both flags false.
    /// </summary>
    private static global::SolnoVia.MsgSetSession Read(global::SolnoVia.MsgSetSession instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if(instance == null) {
              global::SolnoVia.MsgSetSession instance1 = new global::SolnoVia.MsgSetSession();
              global::ProtoBuf.ProtoReader.NoteObject(instance1, source);
              instance = instance1;
            }
            uint seed = default(uint);
            seed = source.ReadUInt32();
            instance.seed = seed;
            instance.seedSpecified = true;
            break;
          case 2:
            if(instance == null) {
              global::SolnoVia.MsgSetSession instance2 = new global::SolnoVia.MsgSetSession();
              global::ProtoBuf.ProtoReader.NoteObject(instance2, source);
              instance = instance2;
            }
            ulong session = default(ulong);
            session = source.ReadUInt64();
            instance.session = session;
            instance.sessionSpecified = true;
            break;
          default:
            if(instance == null) {
              global::SolnoVia.MsgSetSession instance3 = new global::SolnoVia.MsgSetSession();
              global::ProtoBuf.ProtoReader.NoteObject(instance3, source);
              instance = instance3;
            }
            source.AppendExtensionData(instance);
            break;
        }
      }
      if(instance == null) {
        global::SolnoVia.MsgSetSession instance4 = new global::SolnoVia.MsgSetSession();
        global::ProtoBuf.ProtoReader.NoteObject(instance4, source);
        instance = instance4;
      }
      return instance;
    }
    
    private static void Write(global::SolnoVia.MsgShopBonusInfo instance, global::ProtoBuf.ProtoWriter dest) {
      if(instance.GetType() != typeof(global::SolnoVia.MsgShopBonusInfo)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgShopBonusInfo), instance.GetType());
      }
      // A string is emitted only when its flag is set and the value is non-null. A flagged null is
      // silently left out and comes back unflagged after a round trip.
      if(instance.item_idSpecified) {
        string item_id = instance.item_id;
        if(item_id != null) {
          // Strings use the length-delimited wire type: tag 0x0A, a varint byte count, then the
          // UTF-8 bytes. An item_id of "ab" is therefore written as 0x0A 0x02 0x61 0x62.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(item_id, dest);
        }
      }
      if(instance.weightSpecified) {
        uint weight = instance.weight;
        // weight is a varint under tag 0x10, so its size grows with its value, from one to five
        // bytes for a uint.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(weight, dest);
      }
      if(instance.bonusSpecified) {
        float bonus = instance.bonus;
        // bonus is a float stored as four bytes under tag 0x1D (3 << 3 | 5), and ReadSingle
        // reverses it on the way in.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(bonus, dest);
      }
      if(instance.timeSpecified) {
        uint time = instance.time;
        // time is a varint under tag 0x20 (4 << 3 | 0).
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(time, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a MsgShopBonusInfo. MsgShopInfo's Read calls it with a null instance for every list
    /// element, so each element is built as a separate new object.
    /// </summary>
    private static global::SolnoVia.MsgShopBonusInfo Read(global::SolnoVia.MsgShopBonusInfo instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if(instance == null) {
              global::SolnoVia.MsgShopBonusInfo instance1 = new global::SolnoVia.MsgShopBonusInfo();
              global::ProtoBuf.ProtoReader.NoteObject(instance1, source);
              instance = instance1;
            }
            string item_id = default(string);
            item_id = source.ReadString();
            // When ReadString yields null, any earlier item_id is left in place, yet the flag
            // below is still set.
            if(item_id != null) {
              instance.item_id = item_id;
            }
            instance.item_idSpecified = true;
            break;
          case 2:
            if(instance == null) {
              global::SolnoVia.MsgShopBonusInfo instance2 = new global::SolnoVia.MsgShopBonusInfo();
              global::ProtoBuf.ProtoReader.NoteObject(instance2, source);
              instance = instance2;
            }
            uint weight = default(uint);
            weight = source.ReadUInt32();
            instance.weight = weight;
            instance.weightSpecified = true;
            break;
          case 3:
            if(instance == null) {
              global::SolnoVia.MsgShopBonusInfo instance3 = new global::SolnoVia.MsgShopBonusInfo();
              global::ProtoBuf.ProtoReader.NoteObject(instance3, source);
              instance = instance3;
            }
            float bonus = default(float);
            // ReadSingle takes the four-byte body written by WriteSingle. Because there is no
            // Specified default, a received 0.0 still counts as present.
            bonus = source.ReadSingle();
            instance.bonus = bonus;
            instance.bonusSpecified = true;
            break;
          case 4:
            if(instance == null) {
              global::SolnoVia.MsgShopBonusInfo instance4 = new global::SolnoVia.MsgShopBonusInfo();
              global::ProtoBuf.ProtoReader.NoteObject(instance4, source);
              instance = instance4;
            }
            uint time = default(uint);
            time = source.ReadUInt32();
            instance.time = time;
            instance.timeSpecified = true;
            break;
          default:
            if(instance == null) {
              global::SolnoVia.MsgShopBonusInfo instance5 = new global::SolnoVia.MsgShopBonusInfo();
              global::ProtoBuf.ProtoReader.NoteObject(instance5, source);
              instance = instance5;
            }
            source.AppendExtensionData(instance);
            break;
        }
      }
      if(instance == null) {
        global::SolnoVia.MsgShopBonusInfo instance6 = new global::SolnoVia.MsgShopBonusInfo();
        global::ProtoBuf.ProtoReader.NoteObject(instance6, source);
        instance = instance6;
      }
      return instance;
    }
    
    /// <summary>
    /// Writes shop_bonus_info as a repeated message field. Each element gets its own field-1
    /// header, so three bonuses produce three separate length-delimited records, not one combined
    /// block.
    /// </summary>
    private static void Write(global::SolnoVia.MsgShopInfo instance, global::ProtoBuf.ProtoWriter dest) {
      if(instance.GetType() != typeof(global::SolnoVia.MsgShopInfo)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgShopInfo), instance.GetType());
      }
      // A null list writes nothing, which on the wire is the same as an empty list.
      if(instance.shop_bonus_info != null) {
        System.Collections.Generic.List<global::SolnoVia.MsgShopBonusInfo> shop_bonus_info = instance.shop_bonus_info;
        foreach (global::SolnoVia.MsgShopBonusInfo item in shop_bonus_info) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          // StartSubItem reserves room for the element's length prefix, and EndSubItem fills it in
          // once the nested Write has produced its bytes. The two calls must stay paired and in
          // this order around the nested Write.
          global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
          // Overload resolution on the static type of item selects the MsgShopBonusInfo Write
          // above.
          Write(item, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a MsgShopInfo, whose only known field is the repeated bonus list; any other field
    /// number becomes extension data.
    /// </summary>
    private static global::SolnoVia.MsgShopInfo Read(global::SolnoVia.MsgShopInfo instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if(instance == null) {
              global::SolnoVia.MsgShopInfo instance1 = new global::SolnoVia.MsgShopInfo();
              global::ProtoBuf.ProtoReader.NoteObject(instance1, source);
              instance = instance1;
            }
            System.Collections.Generic.List<global::SolnoVia.MsgShopBonusInfo> shop_bonus_info = instance.shop_bonus_info;
            if(shop_bonus_info == null) {
              shop_bonus_info = new System.Collections.Generic.List<global::SolnoVia.MsgShopBonusInfo>();
            }
            // The do-while consumes a run of consecutive entries. TryReadFieldHeader advances only
            // when the next header carries this same field number; otherwise it leaves the header
            // for the outer while loop.
            int fieldNumber = source.FieldNumber;
            do {
              System.Collections.Generic.List<global::SolnoVia.MsgShopBonusInfo> list = shop_bonus_info;
              // StartSubItem reads the length prefix and limits the nested Read to that many
              // bytes, so the nested ReadFieldHeader returns 0 at the element's end. EndSubItem
              // then restores the outer limit.
              global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
              // Passing null forces a new MsgShopBonusInfo for every element instead of merging
              // into an earlier one.
              global::SolnoVia.MsgShopBonusInfo item = Read((global::SolnoVia.MsgShopBonusInfo)null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
              // Elements are appended to the list held in shop_bonus_info in the order they appear
              // on the wire.
              list.Add(item);
            } while (source.TryReadFieldHeader(fieldNumber));
            break;
          default:
            if(instance == null) {
              global::SolnoVia.MsgShopInfo instance2 = new global::SolnoVia.MsgShopInfo();
              global::ProtoBuf.ProtoReader.NoteObject(instance2, source);
              instance = instance2;
            }
            source.AppendExtensionData(instance);
            break;
        }
      }
      if(instance == null) {
        global::SolnoVia.MsgShopInfo instance3 = new global::SolnoVia.MsgShopInfo();
        global::ProtoBuf.ProtoReader.NoteObject(instance3, source);
        instance = instance3;
      }
      return instance;
    }
    
    /// <summary>
    /// Writes MsgString's single optional string as field 1, with tag 0x0A and a length prefix,
    /// when it is flagged and non-null.
    /// </summary>
    private static void Write(global::SolnoVia.MsgString instance, global::ProtoBuf.ProtoWriter dest) {
      if(instance.GetType() != typeof(global::SolnoVia.MsgString)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgString), instance.GetType());
      }
      if(instance.strSpecified) {
        string str = instance.str;
        if(str != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a MsgString. A payload with no field 1 yields an instance whose strSpecified is
    /// false.
    /// </summary>
    private static global::SolnoVia.MsgString Read(global::SolnoVia.MsgString instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if(instance == null) {
              global::SolnoVia.MsgString instance1 = new global::SolnoVia.MsgString();
              global::ProtoBuf.ProtoReader.NoteObject(instance1, source);
              instance = instance1;
            }
            string str = default(string);
            // The length prefix read by ReadString tells it how many bytes to decode, so the
            // string may contain any characters, including zero-value ones.
            str = source.ReadString();
            if(str != null) {
              instance.str = str;
            }
            instance.strSpecified = true;
            break;
          default:
            if(instance == null) {
              global::SolnoVia.MsgString instance2 = new global::SolnoVia.MsgString();
              global::ProtoBuf.ProtoReader.NoteObject(instance2, source);
              instance = instance2;
            }
            source.AppendExtensionData(instance);
            break;
        }
      }
      if(instance == null) {
        global::SolnoVia.MsgString instance3 = new global::SolnoVia.MsgString();
        global::ProtoBuf.ProtoReader.NoteObject(instance3, source);
        instance = instance3;
      }
      return instance;
    }
    
    /// <summary>
    /// Serialises a MsgSystemMail: mailid as a varint with tag 0x08, three optional strings as
    /// fields 2 to 4, and sendtime and reward as varints 5 and 6.
    /// </summary>
    private static void Write(global::SolnoVia.MsgSystemMail instance, global::ProtoBuf.ProtoWriter dest) {
      if(instance.GetType() != typeof(global::SolnoVia.MsgSystemMail)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgSystemMail), instance.GetType());
      }
      if(instance.mailidSpecified) {
        ulong mailid = instance.mailid;
        // A ulong varint can reach ten bytes for the largest values, though small ids take one or
        // two.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt64(mailid, dest);
      }
      if(instance.nameSpecified) {
        string name = instance.name;
        if(name != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
      }
      if(instance.titleSpecified) {
        string title = instance.title;
        if(title != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(title, dest);
        }
      }
      if(instance.contentSpecified) {
        string content = instance.content;
        if(content != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(content, dest);
        }
      }
      if(instance.sendtimeSpecified) {
        uint sendtime = instance.sendtime;
        // sendtime is emitted with tag 0x28 (5 << 3 | 0); its unit is not interpreted here and is
        // passed through unchanged.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(sendtime, dest);
      }
      if(instance.rewardSpecified) {
        uint reward = instance.reward;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        // reward is emitted with tag 0x30 (6 << 3 | 0).
        global::ProtoBuf.ProtoWriter.WriteUInt32(reward, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a MsgSystemMail. Each of the six known fields sets its own flag, so a partial
    /// message leaves the absent fields unflagged with their initial values.
    /// </summary>
    private static global::SolnoVia.MsgSystemMail Read(global::SolnoVia.MsgSystemMail instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if(instance == null) {
              global::SolnoVia.MsgSystemMail instance1 = new global::SolnoVia.MsgSystemMail();
              global::ProtoBuf.ProtoReader.NoteObject(instance1, source);
              instance = instance1;
            }
            ulong mailid = default(ulong);
            // mailid was written as a varint, and ReadUInt64 decodes up to ten varint bytes, or a
            // fixed width if the header says so.
            mailid = source.ReadUInt64();
            instance.mailid = mailid;
            instance.mailidSpecified = true;
            break;
          case 2:
            if(instance == null) {
              global::SolnoVia.MsgSystemMail instance2 = new global::SolnoVia.MsgSystemMail();
              global::ProtoBuf.ProtoReader.NoteObject(instance2, source);
              instance = instance2;
            }
            string name = default(string);
            name = source.ReadString();
            // A null read leaves name untouched while still flagging it; the same rule applies to
            // title and content below.
            if(name != null) {
              instance.name = name;
            }
            instance.nameSpecified = true;
            break;
          case 3:
            if(instance == null) {
              global::SolnoVia.MsgSystemMail instance3 = new global::SolnoVia.MsgSystemMail();
              global::ProtoBuf.ProtoReader.NoteObject(instance3, source);
              instance = instance3;
            }
            string title = default(string);
            title = source.ReadString();
            if(title != null) {
              instance.title = title;
            }
            instance.titleSpecified = true;
            break;
          case 4:
            if(instance == null) {
              global::SolnoVia.MsgSystemMail instance4 = new global::SolnoVia.MsgSystemMail();
              global::ProtoBuf.ProtoReader.NoteObject(instance4, source);
              instance = instance4;
            }
            string content = default(string);
            content = source.ReadString();
            if(content != null) {
              instance.content = content;
            }
            instance.contentSpecified = true;
            break;
          case 5:
            if(instance == null) {
              global::SolnoVia.MsgSystemMail instance5 = new global::SolnoVia.MsgSystemMail();
              global::ProtoBuf.ProtoReader.NoteObject(instance5, source);
              instance = instance5;
            }
            uint sendtime = default(uint);
            sendtime = source.ReadUInt32();
            instance.sendtime = sendtime;
            instance.sendtimeSpecified = true;
            break;
          case 6:
            if(instance == null) {
              global::SolnoVia.MsgSystemMail instance6 = new global::SolnoVia.MsgSystemMail();
              global::ProtoBuf.ProtoReader.NoteObject(instance6, source);
              instance = instance6;
            }
            uint reward = default(uint);
            reward = source.ReadUInt32();
            instance.reward = reward;
            instance.rewardSpecified = true;
            break;
          default:
            if(instance == null) {
              global::SolnoVia.MsgSystemMail instance7 = new global::SolnoVia.MsgSystemMail();
              global::ProtoBuf.ProtoReader.NoteObject(instance7, source);
              instance = instance7;
            }
            source.AppendExtensionData(instance);
            break;
        }
      }
      if(instance == null) {
        global::SolnoVia.MsgSystemMail instance8 = new global::SolnoVia.MsgSystemMail();
        global::ProtoBuf.ProtoReader.NoteObject(instance8, source);
        instance = instance8;
      }
      return instance;
    }
    
    /// <summary>
    /// Serialises a MsgSystemTemplate. It has no mail id, so its strings start at field 1, and
    /// pasttime takes field 5 between sendtime and reward. These numbers must stay in step with the
    /// Read below and with any peer.
    /// </summary>
    private static void Write(global::SolnoVia.MsgSystemTemplate instance, global::ProtoBuf.ProtoWriter dest) {
      if(instance.GetType() != typeof(global::SolnoVia.MsgSystemTemplate)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgSystemTemplate), instance.GetType());
      }
      if(instance.nameSpecified) {
        string name = instance.name;
        if(name != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
      }
      if(instance.titleSpecified) {
        string title = instance.title;
        if(title != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(title, dest);
        }
      }
      if(instance.contentSpecified) {
        string content = instance.content;
        if(content != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(content, dest);
        }
      }
      if(instance.sendtimeSpecified) {
        uint sendtime = instance.sendtime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(sendtime, dest);
      }
      if(instance.pasttimeSpecified) {
        uint pasttime = instance.pasttime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        // pasttime is a varint with tag 0x28, the same tag that MsgSystemMail uses for sendtime,
        // because tags are scoped to their own message.
        global::ProtoBuf.ProtoWriter.WriteUInt32(pasttime, dest);
      }
      if(instance.rewardSpecified) {
        uint reward = instance.reward;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(reward, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a MsgSystemTemplate field by field. A field that appears twice keeps the last value,
    /// since each case simply overwrites the property.
    /// </summary>
    private static global::SolnoVia.MsgSystemTemplate Read(global::SolnoVia.MsgSystemTemplate instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if(instance == null) {
              global::SolnoVia.MsgSystemTemplate instance1 = new global::SolnoVia.MsgSystemTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(instance1, source);
              instance = instance1;
            }
            string name = default(string);
            name = source.ReadString();
            if(name != null) {
              instance.name = name;
            }
            instance.nameSpecified = true;
            break;
          case 2:
            if(instance == null) {
              global::SolnoVia.MsgSystemTemplate instance2 = new global::SolnoVia.MsgSystemTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(instance2, source);
              instance = instance2;
            }
            string title = default(string);
            title = source.ReadString();
            if(title != null) {
              instance.title = title;
            }
            instance.titleSpecified = true;
            break;
          case 3:
            if(instance == null) {
              global::SolnoVia.MsgSystemTemplate instance3 = new global::SolnoVia.MsgSystemTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(instance3, source);
              instance = instance3;
            }
            string content = default(string);
            content = source.ReadString();
            if(content != null) {
              instance.content = content;
            }
            instance.contentSpecified = true;
            break;
          case 4:
            if(instance == null) {
              global::SolnoVia.MsgSystemTemplate instance4 = new global::SolnoVia.MsgSystemTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(instance4, source);
              instance = instance4;
            }
            uint sendtime = default(uint);
            sendtime = source.ReadUInt32();
            instance.sendtime = sendtime;
            instance.sendtimeSpecified = true;
            break;
          case 5:
            if(instance == null) {
              global::SolnoVia.MsgSystemTemplate instance5 = new global::SolnoVia.MsgSystemTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(instance5, source);
              instance = instance5;
            }
            uint pasttime = default(uint);
            // Field 5 is pasttime here, while in MsgSystemMail field 5 is sendtime; the case
            // numbers must match this type's Write.
            pasttime = source.ReadUInt32();
            instance.pasttime = pasttime;
            instance.pasttimeSpecified = true;
            break;
          case 6:
            if(instance == null) {
              global::SolnoVia.MsgSystemTemplate instance6 = new global::SolnoVia.MsgSystemTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(instance6, source);
              instance = instance6;
            }
            uint reward = default(uint);
            reward = source.ReadUInt32();
            instance.reward = reward;
            instance.rewardSpecified = true;
            break;
          default:
            if(instance == null) {
              global::SolnoVia.MsgSystemTemplate instance7 = new global::SolnoVia.MsgSystemTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(instance7, source);
              instance = instance7;
            }
            source.AppendExtensionData(instance);
            break;
        }
      }
      if(instance == null) {
        global::SolnoVia.MsgSystemTemplate instance8 = new global::SolnoVia.MsgSystemTemplate();
        global::ProtoBuf.ProtoReader.NoteObject(instance8, source);
        instance = instance8;
      }
      return instance;
    }
    
    /// <summary>
    /// Serialises one poker player entry: a nested MsgPlayerInfo, a repeated list of uint cards,
    /// and two optional uints.
    /// </summary>
    private static void Write(global::SolnoVia.MsgTexasPokerPlayerInfo instance, global::ProtoBuf.ProtoWriter dest) {
      if(instance.GetType() != typeof(global::SolnoVia.MsgTexasPokerPlayerInfo)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SolnoVia.MsgTexasPokerPlayerInfo), instance.GetType());
      }
      // player_info has no Specified flag: presence is expressed by a non-null reference, and a
      // null reference writes nothing.
      if(instance.player_info != null) {
        global::SolnoVia.MsgPlayerInfo player_info = instance.player_info;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        // The nested MsgPlayerInfo is wrapped like a list element, with a length prefix reserved
        // here and filled in by EndSubItem after the MsgPlayerInfo Write runs.
        global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(player_info, dest);
        Write(player_info, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
      }
      if(instance.hand_card != null) {
        System.Collections.Generic.List<uint> hand_card = instance.hand_card;
        // hand_card is written unpacked, so every card carries its own tag 0x10. Cards 5 and 300
        // become 0x10 0x05 0x10 0xAC 0x02, five bytes in total. A null or empty list writes
        // nothing.
        foreach (uint item in hand_card) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteUInt32(item, dest);
        }
      }
      if(instance.stateSpecified) {
        uint state = instance.state;
        // state goes out as a varint with tag 0x18 when flagged, and pour below uses tag 0x20.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(state, dest);
      }
      if(instance.pourSpecified) {
        uint pour = instance.pour;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(pour, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a MsgTexasPokerPlayerInfo. It handles both the packed and the unpacked form of the
    /// card list, so input from peers using either encoding is accepted.
    /// </summary>
    private static global::SolnoVia.MsgTexasPokerPlayerInfo Read(global::SolnoVia.MsgTexasPokerPlayerInfo instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if(instance == null) {
              global::SolnoVia.MsgTexasPokerPlayerInfo instance1 = new global::SolnoVia.MsgTexasPokerPlayerInfo();
              global::ProtoBuf.ProtoReader.NoteObject(instance1, source);
              instance = instance1;
            }
            // The existing player_info is passed in so that the nested Read fills that object
            // rather than building a new one.
            global::SolnoVia.MsgPlayerInfo player_info = instance.player_info;
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::SolnoVia.MsgPlayerInfo instance2 = Read(player_info, source);
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
            // The returned object replaces player_info only when it is non-null.
            if(instance2 != null) {
              instance.player_info = instance2;
            }
            break;
          case 2:
            if(instance == null) {
              global::SolnoVia.MsgTexasPokerPlayerInfo instance3 = new global::SolnoVia.MsgTexasPokerPlayerInfo();
              global::ProtoBuf.ProtoReader.NoteObject(instance3, source);
              instance = instance3;
            }
            System.Collections.Generic.List<uint> hand_card = instance.hand_card;
            if(hand_card == null) {
              hand_card = new System.Collections.Generic.List<uint>();
            }
            // A length-delimited header here means the packed form: tag 0x12, a byte count, then
            // bare varints. Cards 5 and 300 arrive as 0x12 0x03 0x05 0xAC 0x02.
            if(source.WireType == global::ProtoBuf.WireType.String) {
              global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
              // HasSubValue returns true while bytes remain inside the packed block, and the
              // Variant argument tells the reader how to decode each value inside it.
              while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                hand_card.Add(source.ReadUInt32());
              }
              global::ProtoBuf.ProtoReader.EndSubItem(subItemToken2, source);
            } else {
              // Otherwise each card came with its own header, as this type's Write produces.
              // Consecutive entries are gathered in one pass, just as for MsgShopInfo's list.
              int fieldNumber = source.FieldNumber;
              do {
                // Cards are appended to the hand_card list in wire order, and duplicates are kept.
                hand_card.Add(source.ReadUInt32());
              } while(source.TryReadFieldHeader(fieldNumber));
            }
            break;
          case 3:
            if(instance == null) {
              global::SolnoVia.MsgTexasPokerPlayerInfo instance4 = new global::SolnoVia.MsgTexasPokerPlayerInfo();
              global::ProtoBuf.ProtoReader.NoteObject(instance4, source);
              instance = instance4;
            }
            uint state = default(uint);
            // state is read under whatever wire type its header declared and then flagged as
            // present.
            state = source.ReadUInt32();
            instance.state = state;
            instance.stateSpecified = true;
            break;
          case 4:
            if(instance == null) {
              global::SolnoVia.MsgTexasPokerPlayerInfo instance5 = new global::SolnoVia.MsgTexasPokerPlayerInfo();
              global::ProtoBuf.ProtoReader.NoteObject(instance5, source);
              instance = instance5;
            }
            uint pour = default(uint);
            // pour is read the same way as state; a later duplicate field 4 replaces the earlier
            // value.
            pour = source.ReadUInt32();
            instance.pour = pour;
            instance.pourSpecified = true;
            break;
          default:
            if(instance == null) {
              global::SolnoVia.MsgTexasPokerPlayerInfo instance6 = new global::SolnoVia.MsgTexasPokerPlayerInfo();
              global::ProtoBuf.ProtoReader.NoteObject(instance6, source);
              instance = instance6;
            }
            // Unknown fields are kept so that this type's Write can emit them again after the four
            // known fields.
            source.AppendExtensionData(instance);
            break;
        }
      }
      if(instance == null) {
        global::SolnoVia.MsgTexasPokerPlayerInfo instance7 = new global::SolnoVia.MsgTexasPokerPlayerInfo();
        global::ProtoBuf.ProtoReader.NoteObject(instance7, source);
        instance = instance7;
      }
      return instance;
    }
    
  }
  
}
