/*
 * Serializes and deserializes a set of message classes in the Protocol Buffers wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as part of a TypeModel subclass. Each Write checks
 * the exact runtime type. It then emits only the fields whose Specified flag is set (and, for
 * strings, only non-null values), and finally appends any stored extension data. Each Read loops
 * over field headers until the reader reports none left and dispatches by field number. It creates
 * the instance lazily and sends unrecognised fields into extension data. Lists of nested messages
 * recurse into the matching Read or Write overload inside a length-prefixed sub-item.
 */
using System;

namespace SolnoVia {
    public sealed partial class ProtobufSerializer: ProtoBuf.Meta.TypeModel
    {
/// <summary>
/// ReadFieldHeader returns 0 when the current message or sub-item has no more fields, which ends
/// the loop. A non-null instance passed in is merged into, so fields absent from the stream keep
/// their earlier values.
/// </summary>
private static MsgPour Read(MsgPour instance, ProtoBuf.ProtoReader source)
{ int num; while((num = source.ReadFieldHeader()) > 0) {
	if (num == 1) {
		// The instance is created only when the first field is seen. NoteObject registers it with
		// the reader before anything else is read into it.
		if (instance == null) { instance = new MsgPour(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		// Field 1 arrives as a varint. Header byte 0x08 ((1 << 3) | 0) followed by 0xAC 0x02
		// decodes to pour = 300.
		uint val_pour = source.ReadUInt32();
		instance.pour = val_pour;
		// The flag records that the field was present, even when the value read is 0. Write
		// overloads use these flags to decide whether to emit a field.
		instance.pourSpecified = true;
		continue;
	}
	if (num == 2) {
		if (instance == null) { instance = new MsgPour(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		uint val_num = source.ReadUInt32();
		instance.num = val_num;
		instance.numSpecified = true;
		continue;
	}
	// Any field number not handled above is kept as extension data on the instance rather than
	// dropped.
	if (instance == null) { instance = new MsgPour(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
	source.AppendExtensionData((ProtoBuf.IExtensible)instance);

} if (instance == null) { instance = new MsgPour(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
// An empty stream still yields a new, non-null object, created just after the loop, so this method
// never returns null.
return instance;
}


/// <summary>
/// The exact-type check throws for any subclass, so only objects whose fields match this layout are
/// written.
/// </summary>
private static void Write(MsgPrizePool instance, ProtoBuf.ProtoWriter dest)
{ if(instance.GetType() != typeof(MsgPrizePool))
	{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MsgPrizePool), instance.GetType()); }
// A string goes out only when its flag is set and it is non-null. If room_typeSpecified is true
// but room_type is null, no field 1 appears, and a reader sees the field as absent.
if(instance.room_typeSpecified) { string val_room_type = instance.room_type; if (val_room_type != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(val_room_type, dest);

}}
// Field 2 is a varint, so prize_pool = 1 takes one byte after header 0x10. Values near the top of
// the ulong range take up to ten bytes.
if(instance.prize_poolSpecified) { ulong val_prize_pool = instance.prize_pool; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt64(val_prize_pool, dest);
}
// Extension data collected on the instance is written after the known fields, so unrecognised
// fields from an earlier read go back out.
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
private static MsgPrizePool Read(MsgPrizePool instance, ProtoBuf.ProtoReader source)
{ int num; while((num = source.ReadFieldHeader()) > 0) {
	if (num == 1) {
		if (instance == null) { instance = new MsgPrizePool(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		string val_room_type = source.ReadString();
		// A null string from the reader leaves the existing room_type untouched, yet the flag is
		// still set. Merging into an existing instance therefore keeps its old text while marking
		// the field present.
		if (val_room_type != null) { instance.room_type = val_room_type; } instance.room_typeSpecified = true;
		continue;
	}
	if (num == 2) {
		if (instance == null) { instance = new MsgPrizePool(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		// Values are read as full 64-bit unsigned varints, matching WriteUInt64 in the Write
		// overload above.
		ulong val_prize_pool = source.ReadUInt64();
		instance.prize_pool = val_prize_pool;
		instance.prize_poolSpecified = true;
		continue;
	}
	if (instance == null) { instance = new MsgPrizePool(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
	source.AppendExtensionData((ProtoBuf.IExtensible)instance);

} if (instance == null) { instance = new MsgPrizePool(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
return instance;
}


/// <summary>
/// The six optional fields are written in field-number order, 1 to 6, each behind its own flag. A
/// player with only score set produces just header 0x10 and the score's varint.
/// </summary>
private static void Write(MsgRankingPlayer instance, ProtoBuf.ProtoWriter dest)
{ if(instance.GetType() != typeof(MsgRankingPlayer))
	{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MsgRankingPlayer), instance.GetType()); }
if(instance.nameSpecified) { string val_name = instance.name; if (val_name != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(val_name, dest);

}}
if(instance.scoreSpecified) { ulong val_score = instance.score; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt64(val_score, dest);
}
if(instance.rewardSpecified) { ulong val_reward = instance.reward; ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt64(val_reward, dest);
}
// username follows the same rule as name: flag set and non-null, or nothing is written.
if(instance.usernameSpecified) { string val_username = instance.username; if (val_username != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(val_username, dest);

}}
// channel_id is a 32-bit value, written as a varint of at most five bytes.
if(instance.channel_idSpecified) { uint val_channel_id = instance.channel_id; ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt32(val_channel_id, dest);
}
if(instance.roleidSpecified) { ulong val_roleid = instance.roleid; ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt64(val_roleid, dest);
}
// Unrecognised fields kept from a previous read are re-emitted after field 6.
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
/// <summary>
/// Fields may arrive in any order. Each branch assigns rather than accumulates, so a repeated
/// scalar field number leaves the last value read.
/// </summary>
private static MsgRankingPlayer Read(MsgRankingPlayer instance, ProtoBuf.ProtoReader source)
{ int num; while((num = source.ReadFieldHeader()) > 0) {
	if (num == 1) {
		if (instance == null) { instance = new MsgRankingPlayer(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		string val_name = source.ReadString();
		// As with other strings here, a null result keeps the previous name but still sets
		// nameSpecified.
		if (val_name != null) { instance.name = val_name; } instance.nameSpecified = true;
		continue;
	}
	if (num == 2) {
		if (instance == null) { instance = new MsgRankingPlayer(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		ulong val_score = source.ReadUInt64();
		instance.score = val_score;
		instance.scoreSpecified = true;
		continue;
	}
	if (num == 3) {
		if (instance == null) { instance = new MsgRankingPlayer(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		ulong val_reward = source.ReadUInt64();
		instance.reward = val_reward;
		instance.rewardSpecified = true;
		continue;
	}
	if (num == 4) {
		if (instance == null) { instance = new MsgRankingPlayer(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		string val_username = source.ReadString();
		if (val_username != null) { instance.username = val_username; } instance.usernameSpecified = true;
		continue;
	}
	if (num == 5) {
		if (instance == null) { instance = new MsgRankingPlayer(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		uint val_channel_id = source.ReadUInt32();
		instance.channel_id = val_channel_id;
		instance.channel_idSpecified = true;
		continue;
	}
	if (num == 6) {
		if (instance == null) { instance = new MsgRankingPlayer(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		ulong val_roleid = source.ReadUInt64();
		instance.roleid = val_roleid;
		instance.roleidSpecified = true;
		continue;
	}
	if (instance == null) { instance = new MsgRankingPlayer(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
	source.AppendExtensionData((ProtoBuf.IExtensible)instance);

} if (instance == null) { instance = new MsgRankingPlayer(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
return instance;
}


/// <summary>
/// Each player_list entry is written as repeated field 1, a length-delimited sub-message.
/// StartSubItem opens it, the MsgRankingPlayer Write fills the body, and EndSubItem completes the
/// length prefix, so the three calls must stay paired in this order.
/// </summary>
private static void Write(MsgRankingTop instance, ProtoBuf.ProtoWriter dest)
{ if(instance.GetType() != typeof(MsgRankingTop))
	{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MsgRankingTop), instance.GetType()); }
// A null list and an empty list both write nothing for field 1, so a reader cannot tell the two
// apart.
if(instance.player_list != null) { foreach(MsgRankingPlayer list_element in instance.player_list) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
var tok = ProtoBuf.ProtoWriter.StartSubItem(list_element, dest); Write(list_element, dest);
ProtoBuf.ProtoWriter.EndSubItem(tok, dest); } }
// my_rank, my_reward and prize_pool follow as fields 2 to 4, each emitted only when its flag is
// set.
if(instance.my_rankSpecified) { uint val_my_rank = instance.my_rank; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt32(val_my_rank, dest);
}
if(instance.my_rewardSpecified) { ulong val_my_reward = instance.my_reward; ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt64(val_my_reward, dest);
}
if(instance.prize_poolSpecified) { ulong val_prize_pool = instance.prize_pool; ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt64(val_prize_pool, dest);
}
// Extension data goes last, after the nested player entries and the scalar fields.
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
private static MsgRankingTop Read(MsgRankingTop instance, ProtoBuf.ProtoReader source)
{ int num; while((num = source.ReadFieldHeader()) > 0) {
	if (num == 1) {
		if (instance == null) { instance = new MsgRankingTop(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		var list_player_list = instance.player_list;
		if (list_player_list == null) list_player_list = new System.Collections.Generic.List<MsgRankingPlayer>();
		// The field number is saved so that TryReadFieldHeader can keep taking consecutive entries
		// with the same number. It consumes a header only when the number matches and leaves any
		// other header for the outer loop.
		int field_player_list = source.FieldNumber;
		do { 
			// StartSubItem limits the nested Read to the element's length prefix. The nested loop
			// ends when ReadFieldHeader reaches that limit, and EndSubItem then returns the reader
			// to the outer message.
			var tok = ProtoBuf.ProtoReader.StartSubItem(source);
			// Passing null makes the nested Read build a new MsgRankingPlayer for each element, so
			// even a zero-length sub-message yields a non-null item.
			MsgRankingPlayer item = Read((MsgRankingPlayer)null, source);
			ProtoBuf.ProtoReader.EndSubItem(tok, source);
			list_player_list.Add(item);
		} while(source.TryReadFieldHeader(field_player_list));
		continue;
	}
	if (num == 2) {
		if (instance == null) { instance = new MsgRankingTop(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		uint val_my_rank = source.ReadUInt32();
		instance.my_rank = val_my_rank;
		instance.my_rankSpecified = true;
		continue;
	}
	if (num == 3) {
		if (instance == null) { instance = new MsgRankingTop(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		ulong val_my_reward = source.ReadUInt64();
		instance.my_reward = val_my_reward;
		instance.my_rewardSpecified = true;
		continue;
	}
	if (num == 4) {
		if (instance == null) { instance = new MsgRankingTop(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		ulong val_prize_pool = source.ReadUInt64();
		instance.prize_pool = val_prize_pool;
		instance.prize_poolSpecified = true;
		continue;
	}
	if (instance == null) { instance = new MsgRankingTop(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
	source.AppendExtensionData((ProtoBuf.IExtensible)instance);

} if (instance == null) { instance = new MsgRankingTop(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
return instance;
}


/// <summary>
/// MsgRequestList has one field, check, written as a varint only when checkSpecified is set.
/// </summary>
private static void Write(MsgRequestList instance, ProtoBuf.ProtoWriter dest)
{ if(instance.GetType() != typeof(MsgRequestList))
	{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MsgRequestList), instance.GetType()); }
if(instance.checkSpecified) { uint val_check = instance.check; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt32(val_check, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
private static MsgRequestList Read(MsgRequestList instance, ProtoBuf.ProtoReader source)
{ int num; while((num = source.ReadFieldHeader()) > 0) {
	if (num == 1) {
		if (instance == null) { instance = new MsgRequestList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		// check = 0 still arrives as 0x08 0x00 and sets checkSpecified.
		uint val_check = source.ReadUInt32();
		instance.check = val_check;
		instance.checkSpecified = true;
		continue;
	}
	if (instance == null) { instance = new MsgRequestList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
	source.AppendExtensionData((ProtoBuf.IExtensible)instance);

} if (instance == null) { instance = new MsgRequestList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
return instance;
}


private static void Write(MsgRequestMail instance, ProtoBuf.ProtoWriter dest)
{ if(instance.GetType() != typeof(MsgRequestMail))
	{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MsgRequestMail), instance.GetType()); }
// Both lists are written unpacked, with a header before every element. commonList [5, 7] becomes
// 0x08 0x05 0x08 0x07.
if(instance.commonList != null) { foreach(ulong list_element in instance.commonList) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt64(list_element, dest); } }
// systemList uses field 2, so the same values would be 0x10 0x05 0x10 0x07.
if(instance.systemList != null) { foreach(ulong list_element in instance.systemList) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt64(list_element, dest); } }
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
/// <summary>
/// Each list field accepts both encodings of a repeated varint, packed and unpacked, chosen by the
/// wire type of the header just read.
/// </summary>
private static MsgRequestMail Read(MsgRequestMail instance, ProtoBuf.ProtoReader source)
{ int num; while((num = source.ReadFieldHeader()) > 0) {
	if (num == 1) {
		if (instance == null) { instance = new MsgRequestMail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		var list_commonList = instance.commonList;
		if (list_commonList == null) list_commonList = new System.Collections.Generic.List<ulong>();
		// Wire type String here means a packed block: one length prefix followed by back-to-back
		// varints. For example, 0x0A 0x02 0x05 0x07 holds 5 and 7.
		if (source.WireType == ProtoBuf.WireType.String)
		{
			var tok = ProtoBuf.ProtoReader.StartSubItem(source);
			// HasSubValue reports whether bytes remain before the sub-item's end, so the loop
			// stops exactly at the packed block's length.
			while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
				list_commonList.Add(source.ReadUInt64());
			ProtoBuf.ProtoReader.EndSubItem(tok, source);
		}
		else
		{
			// In the unpacked form the first value follows the header already read. More values
			// are taken while the next header repeats the same field number.
			int field_commonList = source.FieldNumber;
			do { list_commonList.Add(source.ReadUInt64());
			} while(source.TryReadFieldHeader(field_commonList));
		}
		continue;
	}
	if (num == 2) {
		if (instance == null) { instance = new MsgRequestMail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		var list_systemList = instance.systemList;
		if (list_systemList == null) list_systemList = new System.Collections.Generic.List<ulong>();
		// Field 2 is handled the same two ways as field 1, so a packed block with header 0x12 is
		// read in one pass.
		if (source.WireType == ProtoBuf.WireType.String)
		{
			var tok = ProtoBuf.ProtoReader.StartSubItem(source);
			while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
				list_systemList.Add(source.ReadUInt64());
			ProtoBuf.ProtoReader.EndSubItem(tok, source);
		}
		else
		{
			// A run of unpacked field-2 headers is read as one batch, as for field 1.
			int field_systemList = source.FieldNumber;
			do { list_systemList.Add(source.ReadUInt64());
			} while(source.TryReadFieldHeader(field_systemList));
		}
		continue;
	}
	if (instance == null) { instance = new MsgRequestMail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
	source.AppendExtensionData((ProtoBuf.IExtensible)instance);

} if (instance == null) { instance = new MsgRequestMail(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
return instance;
}


/// <summary>
/// MsgReward mixes varint fields (1 to 3) with one fixed-width float (4). Each is written only when
/// its flag is set.
/// </summary>
private static void Write(MsgReward instance, ProtoBuf.ProtoWriter dest)
{ if(instance.GetType() != typeof(MsgReward))
	{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MsgReward), instance.GetType()); }
if(instance.moneySpecified) { ulong val_money = instance.money; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt64(val_money, dest);
}
if(instance.timeSpecified) { uint val_time = instance.time; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt32(val_time, dest);
}
if(instance.curr_moneySpecified) { ulong val_curr_money = instance.curr_money; ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt64(val_curr_money, dest);
}
// rate is sent as Fixed32: header 0x25 ((4 << 3) | 5) followed by exactly four bytes, whatever the
// value.
if(instance.rateSpecified) { float val_rate = instance.rate; ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
ProtoBuf.ProtoWriter.WriteSingle(val_rate, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
/// <summary>
/// Fields 1 to 4 are read back with the reader call that matches the Write above. A mismatch in
/// wire type for a field would make the reader fail on that field.
/// </summary>
private static MsgReward Read(MsgReward instance, ProtoBuf.ProtoReader source)
{ int num; while((num = source.ReadFieldHeader()) > 0) {
	if (num == 1) {
		if (instance == null) { instance = new MsgReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		ulong val_money = source.ReadUInt64();
		instance.money = val_money;
		instance.moneySpecified = true;
		continue;
	}
	if (num == 2) {
		if (instance == null) { instance = new MsgReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		uint val_time = source.ReadUInt32();
		instance.time = val_time;
		instance.timeSpecified = true;
		continue;
	}
	if (num == 3) {
		if (instance == null) { instance = new MsgReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		ulong val_curr_money = source.ReadUInt64();
		instance.curr_money = val_curr_money;
		instance.curr_moneySpecified = true;
		continue;
	}
	if (num == 4) {
		if (instance == null) { instance = new MsgReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		// ReadSingle takes the four Fixed32 bytes written by WriteSingle.
		float val_rate = source.ReadSingle();
		instance.rate = val_rate;
		instance.rateSpecified = true;
		continue;
	}
	if (instance == null) { instance = new MsgReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
	source.AppendExtensionData((ProtoBuf.IExtensible)instance);

} if (instance == null) { instance = new MsgReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
return instance;
}


/// <summary>
/// roleID is written as a 64-bit varint and state as a 32-bit varint, each behind its flag.
/// </summary>
private static void Write(MsgRoleAction instance, ProtoBuf.ProtoWriter dest)
{ if(instance.GetType() != typeof(MsgRoleAction))
	{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MsgRoleAction), instance.GetType()); }
if(instance.roleIDSpecified) { ulong val_roleID = instance.roleID; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt64(val_roleID, dest);
}
if(instance.stateSpecified) { uint val_state = instance.state; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt32(val_state, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
/// <summary>
/// roleID and state are the only known fields. Any other number goes to extension data.
/// </summary>
private static MsgRoleAction Read(MsgRoleAction instance, ProtoBuf.ProtoReader source)
{ int num; while((num = source.ReadFieldHeader()) > 0) {
	if (num == 1) {
		if (instance == null) { instance = new MsgRoleAction(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		ulong val_roleID = source.ReadUInt64();
		instance.roleID = val_roleID;
		instance.roleIDSpecified = true;
		continue;
	}
	if (num == 2) {
		if (instance == null) { instance = new MsgRoleAction(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		uint val_state = source.ReadUInt32();
		instance.state = val_state;
		instance.stateSpecified = true;
		continue;
	}
	if (instance == null) { instance = new MsgRoleAction(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
	source.AppendExtensionData((ProtoBuf.IExtensible)instance);

} if (instance == null) { instance = new MsgRoleAction(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
return instance;
}


/// <summary>
/// game_type is written first, then each info_list entry as a length-delimited field 2 through the
/// MsgRoomInfoList Write.
/// </summary>
private static void Write(MsgRoomInfo instance, ProtoBuf.ProtoWriter dest)
{ if(instance.GetType() != typeof(MsgRoomInfo))
	{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MsgRoomInfo), instance.GetType()); }
if(instance.game_typeSpecified) { string val_game_type = instance.game_type; if (val_game_type != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(val_game_type, dest);

}}
// A null info_list is skipped entirely. Each element is framed by StartSubItem and EndSubItem
// around the nested Write.
if(instance.info_list != null) { foreach(MsgRoomInfoList list_element in instance.info_list) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
var tok = ProtoBuf.ProtoWriter.StartSubItem(list_element, dest); Write(list_element, dest);
ProtoBuf.ProtoWriter.EndSubItem(tok, dest); } }
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
/// <summary>
/// Field 2 reads a run of sub-messages the same way player_list does in the MsgRankingTop Read.
/// </summary>
private static MsgRoomInfo Read(MsgRoomInfo instance, ProtoBuf.ProtoReader source)
{ int num; while((num = source.ReadFieldHeader()) > 0) {
	if (num == 1) {
		if (instance == null) { instance = new MsgRoomInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		string val_game_type = source.ReadString();
		if (val_game_type != null) { instance.game_type = val_game_type; } instance.game_typeSpecified = true;
		continue;
	}
	if (num == 2) {
		if (instance == null) { instance = new MsgRoomInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		var list_info_list = instance.info_list;
		if (list_info_list == null) list_info_list = new System.Collections.Generic.List<MsgRoomInfoList>();
		// The saved field number lets TryReadFieldHeader continue only while the next header is
		// also field 2.
		int field_info_list = source.FieldNumber;
		do { 
			var tok = ProtoBuf.ProtoReader.StartSubItem(source);
			// Each element gets a new MsgRoomInfoList from the nested Read, bounded by its own
			// length prefix.
			MsgRoomInfoList item = Read((MsgRoomInfoList)null, source);
			ProtoBuf.ProtoReader.EndSubItem(tok, source);
			list_info_list.Add(item);
		} while(source.TryReadFieldHeader(field_info_list));
		continue;
	}
	if (instance == null) { instance = new MsgRoomInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
	source.AppendExtensionData((ProtoBuf.IExtensible)instance);

} if (instance == null) { instance = new MsgRoomInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
return instance;
}


/// <summary>
/// room_type is written as field 1 (string, non-null only) and room_num as field 2 (varint).
/// </summary>
private static void Write(MsgRoomInfoList instance, ProtoBuf.ProtoWriter dest)
{ if(instance.GetType() != typeof(MsgRoomInfoList))
	{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MsgRoomInfoList), instance.GetType()); }
if(instance.room_typeSpecified) { string val_room_type = instance.room_type; if (val_room_type != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(val_room_type, dest);

}}
if(instance.room_numSpecified) { uint val_room_num = instance.room_num; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt32(val_room_num, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
/// <summary>
/// Nested in MsgRoomInfo, this Read runs inside a sub-item, so its loop ends at the element's
/// length rather than at the end of the whole stream.
/// </summary>
private static MsgRoomInfoList Read(MsgRoomInfoList instance, ProtoBuf.ProtoReader source)
{ int num; while((num = source.ReadFieldHeader()) > 0) {
	if (num == 1) {
		if (instance == null) { instance = new MsgRoomInfoList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		string val_room_type = source.ReadString();
		// A null string leaves room_type as it was but marks it present.
		if (val_room_type != null) { instance.room_type = val_room_type; } instance.room_typeSpecified = true;
		continue;
	}
	if (num == 2) {
		if (instance == null) { instance = new MsgRoomInfoList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		uint val_room_num = source.ReadUInt32();
		instance.room_num = val_room_num;
		instance.room_numSpecified = true;
		continue;
	}
	if (instance == null) { instance = new MsgRoomInfoList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
	source.AppendExtensionData((ProtoBuf.IExtensible)instance);

} if (instance == null) { instance = new MsgRoomInfoList(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
return instance;
}


/// <summary>
/// angle, add_money and curr_money are fields 1 to 3, each a varint omitted when its flag is clear.
/// angle = 0 with its flag set still takes two bytes, 0x08 0x00.
/// </summary>
private static void Write(MsgRoulette instance, ProtoBuf.ProtoWriter dest)
{ if(instance.GetType() != typeof(MsgRoulette))
	{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MsgRoulette), instance.GetType()); }
if(instance.angleSpecified) { uint val_angle = instance.angle; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt32(val_angle, dest);
}
if(instance.add_moneySpecified) { ulong val_add_money = instance.add_money; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt64(val_add_money, dest);
}
if(instance.curr_moneySpecified) { ulong val_curr_money = instance.curr_money; ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteUInt64(val_curr_money, dest);
}
// Extension data is appended last, as in every other Write here.
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
}
}
}
