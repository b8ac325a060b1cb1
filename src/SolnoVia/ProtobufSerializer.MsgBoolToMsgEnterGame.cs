/*
 * Serializes a set of message classes to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader. Each message has a Write that emits its fields in field-number
 * order, guarded by the matching Specified flag, and ends by writing back any unknown fields kept
 * as extension data. Each Read loops over field headers until the end of the message, creates the
 * instance on first need and registers it with the reader, and sends unknown field numbers into
 * that extension data. Message lists nest by calling the element type's Write or Read between
 * StartSubItem and EndSubItem, so these overloads call one another.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace SolnoVia
{
	public sealed partial class ProtobufSerializer : TypeModel
	{
		/// <summary>
		/// Writes MsgBool: field 1 goes out as a varint only when valSpecified is true, so a
		/// specified false is still sent, while an unspecified value produces no field at all, only
		/// any stored extension data.
		/// </summary>
		private static void Write(MsgBool instance, ProtoWriter dest)
		{
			// The check matches the exact type, so a subclass is rejected rather than written with
			// only the base fields; ThrowUnexpectedSubtype throws, and nothing after it runs.
			if (instance.GetType() != typeof(MsgBool))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgBool), instance.GetType());
			}
			if (instance.valSpecified)
			{
				bool val = instance.val;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteBoolean(val, dest);
			}
			// Re-emits unknown fields captured by a previous Read, so a message passed through
			// this code keeps fields that MsgBool has no member for.
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reads fields until ReadFieldHeader returns 0, which marks the end of the message or
		/// sub-item. If field 1 appears more than once, the last value wins. A caller may pass an
		/// existing instance to merge into, or null to get a new one.
		/// </summary>
		private static MsgBool Read(MsgBool instance, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (instance == null)
					{
						MsgBool msgBool = new MsgBool();
						// Registers the new object with the reader before any of its fields are
						// read into it.
						ProtoReader.NoteObject(msgBool, source);
						instance = msgBool;
					}
					// Consumes the unknown field's payload and stores it on the instance, so the
					// next ReadFieldHeader starts at the following field instead of inside this
					// one.
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						MsgBool msgBool2 = new MsgBool();
						ProtoReader.NoteObject(msgBool2, source);
						instance = msgBool2;
					}
					bool val = source.ReadBoolean();
					instance.val = val;
					instance.valSpecified = true;
				}
			}
			// With an empty input, the loop never runs, so this step makes Read return a default
			// MsgBool rather than null.
			if (instance == null)
			{
				MsgBool msgBool3 = new MsgBool();
				ProtoReader.NoteObject(msgBool3, source);
				instance = msgBool3;
			}
			return instance;
		}

		/// <summary>
		/// Writes each info_list entry as its own length-delimited field 1. A null list and an
		/// empty list both write no field 1 at all.
		/// </summary>
		private static void Write(MsgCBJRankInfo instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(MsgCBJRankInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgCBJRankInfo), instance.GetType());
			}
			List<MsgCBJRankInfoList> info_list = instance.info_list;
			if (info_list != null)
			{
				foreach (MsgCBJRankInfoList item in info_list)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					// StartSubItem and EndSubItem bracket the nested Write so the writer can
					// produce the length prefix for the embedded message; each token must go back
					// to the EndSubItem that matches it.
					SubItemToken token = ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reads MsgCBJRankInfo. Field 1 is a repeated embedded MsgCBJRankInfoList, and any other
		/// field number goes to extension data.
		/// </summary>
		private static MsgCBJRankInfo Read(MsgCBJRankInfo instance, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (instance == null)
					{
						MsgCBJRankInfo msgCBJRankInfo = new MsgCBJRankInfo();
						ProtoReader.NoteObject(msgCBJRankInfo, source);
						instance = msgCBJRankInfo;
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						MsgCBJRankInfo msgCBJRankInfo2 = new MsgCBJRankInfo();
						ProtoReader.NoteObject(msgCBJRankInfo2, source);
						instance = msgCBJRankInfo2;
					}
					List<MsgCBJRankInfoList> info_list = instance.info_list;
					if (info_list == null)
					{
						info_list = new List<MsgCBJRankInfoList>();
					}
					// Saves the current field number so TryReadFieldHeader only consumes the next
					// header when it is field 1 again. For example, three back-to-back field-1
					// records are all read in this do-while; a header for another field is left
					// for the outer loop.
					int fieldNumber2 = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						// Passing null makes the nested Read build a fresh element for each record
						// rather than merging into an existing one.
						MsgCBJRankInfoList item = Read((MsgCBJRankInfoList)null, source);
						ProtoReader.EndSubItem(token, source);
						info_list.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber2));
				}
			}
			if (instance == null)
			{
				MsgCBJRankInfo msgCBJRankInfo3 = new MsgCBJRankInfo();
				ProtoReader.NoteObject(msgCBJRankInfo3, source);
				instance = msgCBJRankInfo3;
			}
			return instance;
		}

		/// <summary>
		/// Writes pid as field 1, an unsigned 64-bit varint, and rank as field 2, an unsigned
		/// 32-bit varint, each only when its Specified flag is set.
		/// </summary>
		private static void Write(MsgCBJRankInfoList instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(MsgCBJRankInfoList))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgCBJRankInfoList), instance.GetType());
			}
			if (instance.pidSpecified)
			{
				ulong pid = instance.pid;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt64(pid, dest);
			}
			if (instance.rankSpecified)
			{
				uint rank = instance.rank;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(rank, dest);
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reads fields 1 and 2 back into pid and rank and marks each as specified. Unknown numbers
		/// go to extension data, and the instance is created on the first field of any kind.
		/// </summary>
		private static MsgCBJRankInfoList Read(MsgCBJRankInfoList instance, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					if (instance == null)
					{
						MsgCBJRankInfoList msgCBJRankInfoList = new MsgCBJRankInfoList();
						ProtoReader.NoteObject(msgCBJRankInfoList, source);
						instance = msgCBJRankInfoList;
					}
					ulong pid = source.ReadUInt64();
					instance.pid = pid;
					instance.pidSpecified = true;
					break;
				}
				case 2:
				{
					if (instance == null)
					{
						MsgCBJRankInfoList msgCBJRankInfoList2 = new MsgCBJRankInfoList();
						ProtoReader.NoteObject(msgCBJRankInfoList2, source);
						instance = msgCBJRankInfoList2;
					}
					uint rank = source.ReadUInt32();
					instance.rank = rank;
					instance.rankSpecified = true;
					break;
				}
				default:
				{
					if (instance == null)
					{
						MsgCBJRankInfoList msgCBJRankInfoList3 = new MsgCBJRankInfoList();
						ProtoReader.NoteObject(msgCBJRankInfoList3, source);
						instance = msgCBJRankInfoList3;
					}
					source.AppendExtensionData(instance);
					break;
				}
				}
			}
			if (instance == null)
			{
				MsgCBJRankInfoList msgCBJRankInfoList4 = new MsgCBJRankInfoList();
				ProtoReader.NoteObject(msgCBJRankInfoList4, source);
				instance = msgCBJRankInfoList4;
			}
			return instance;
		}

		/// <summary>
		/// Writes MsgChampionship's three fields. For room_type, both the Specified flag and a
		/// non-null value are needed; if the flag is set but the string is null, no field 1 is
		/// written.
		/// </summary>
		private static void Write(MsgChampionship instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(MsgChampionship))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgChampionship), instance.GetType());
			}
			if (instance.room_typeSpecified)
			{
				string room_type = instance.room_type;
				if (room_type != null)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					ProtoWriter.WriteString(room_type, dest);
				}
			}
			if (instance.coinSpecified)
			{
				uint coin = instance.coin;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(coin, dest);
			}
			if (instance.last_enterSpecified)
			{
				uint last_enter = instance.last_enter;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(last_enter, dest);
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reads MsgChampionship fields 1 to 3. The two locals declared in the loop are scratch
		/// variables shared across the switch cases.
		/// </summary>
		private static MsgChampionship Read(MsgChampionship instance, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				string room_type;
				uint last_enter;
				switch (fieldNumber)
				{
				case 1:
					if (instance == null)
					{
						MsgChampionship msgChampionship = new MsgChampionship();
						ProtoReader.NoteObject(msgChampionship, source);
						instance = msgChampionship;
					}
					// A null from ReadString leaves any existing room_type unchanged, but the
					// Specified flag below is still set.
					room_type = source.ReadString();
					if (room_type != null)
					{
						instance.room_type = room_type;
					}
					instance.room_typeSpecified = true;
					break;
				case 2:
					if (instance == null)
					{
						MsgChampionship msgChampionship2 = new MsgChampionship();
						ProtoReader.NoteObject(msgChampionship2, source);
						instance = msgChampionship2;
					}
					// The scratch variable last_enter carries the field-2 value here; it ends up
					// in coin, not in last_enter.
					last_enter = source.ReadUInt32();
					instance.coin = last_enter;
					instance.coinSpecified = true;
					break;
				case 3:
					if (instance == null)
					{
						MsgChampionship msgChampionship3 = new MsgChampionship();
						ProtoReader.NoteObject(msgChampionship3, source);
						instance = msgChampionship3;
					}
					// Field 3 is read the same way as field 2, and this value goes into
					// last_enter.
					last_enter = source.ReadUInt32();
					instance.last_enter = last_enter;
					instance.last_enterSpecified = true;
					break;
				default:
					if (instance == null)
					{
						MsgChampionship msgChampionship4 = new MsgChampionship();
						ProtoReader.NoteObject(msgChampionship4, source);
						instance = msgChampionship4;
					}
					// Field numbers other than 1 to 3 are kept, and the Write above replays them
					// after field 3.
					source.AppendExtensionData(instance);
					break;
				}
			}
			if (instance == null)
			{
				MsgChampionship msgChampionship5 = new MsgChampionship();
				ProtoReader.NoteObject(msgChampionship5, source);
				instance = msgChampionship5;
			}
			return instance;
		}

		/// <summary>
		/// Writes each champ_list entry as a length-delimited field 1 by calling the
		/// MsgChampionship Write inside a sub-item.
		/// </summary>
		private static void Write(MsgChampionshipList instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(MsgChampionshipList))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgChampionshipList), instance.GetType());
			}
			List<MsgChampionship> champ_list = instance.champ_list;
			if (champ_list != null)
			{
				foreach (MsgChampionship item in champ_list)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reads the repeated field 1 as embedded MsgChampionship messages, using the same
		/// consecutive-header loop as the rank list.
		/// </summary>
		private static MsgChampionshipList Read(MsgChampionshipList instance, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (instance == null)
					{
						MsgChampionshipList msgChampionshipList = new MsgChampionshipList();
						ProtoReader.NoteObject(msgChampionshipList, source);
						instance = msgChampionshipList;
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						MsgChampionshipList msgChampionshipList2 = new MsgChampionshipList();
						ProtoReader.NoteObject(msgChampionshipList2, source);
						instance = msgChampionshipList2;
					}
					List<MsgChampionship> champ_list = instance.champ_list;
					if (champ_list == null)
					{
						champ_list = new List<MsgChampionship>();
					}
					// As with the rank list, TryReadFieldHeader keeps consuming while the next
					// header is field 1 again.
					int fieldNumber2 = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						// Each embedded record is read into a new MsgChampionship because null is
						// passed in.
						MsgChampionship item = Read((MsgChampionship)null, source);
						ProtoReader.EndSubItem(token, source);
						champ_list.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber2));
				}
			}
			if (instance == null)
			{
				MsgChampionshipList msgChampionshipList3 = new MsgChampionshipList();
				ProtoReader.NoteObject(msgChampionshipList3, source);
				instance = msgChampionshipList3;
			}
			return instance;
		}

		/// <summary>
		/// Writes MsgChat fields 1 to 6 in order. pid and channel_id are varints; text, voice and
		/// username are length-delimited, and each of those is skipped when null.
		/// </summary>
		private static void Write(MsgChat instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(MsgChat))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgChat), instance.GetType());
			}
			if (instance.pidSpecified)
			{
				ulong pid = instance.pid;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt64(pid, dest);
			}
			if (instance.textSpecified)
			{
				string text = instance.text;
				if (text != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					ProtoWriter.WriteString(text, dest);
				}
			}
			if (instance.voiceSpecified)
			{
				byte[] voice = instance.voice;
				if (voice != null)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
					ProtoWriter.WriteBytes(voice, dest);
				}
			}
			if (instance.channelSpecified)
			{
				TMsgChannel channel = instance.channel;
				// The header for field 4 is written before the enum is checked, so an unmapped
				// channel value throws after the header is already in the output.
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				// Maps each enum member explicitly to its wire number: MSG_SYSTEM becomes 0 and
				// MSG_CHAT becomes 1. Any other value, such as a cast integer, goes to
				// ThrowEnumException.
				switch (channel)
				{
				case TMsgChannel.MSG_SYSTEM:
					ProtoWriter.WriteInt32(0, dest);
					break;
				case TMsgChannel.MSG_CHAT:
					ProtoWriter.WriteInt32(1, dest);
					break;
				default:
					ProtoWriter.ThrowEnumException(dest, channel);
					break;
				}
			}
			if (instance.channel_idSpecified)
			{
				uint channel_id = instance.channel_id;
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(channel_id, dest);
			}
			if (instance.usernameSpecified)
			{
				string username = instance.username;
				if (username != null)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
					ProtoWriter.WriteString(username, dest);
				}
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reads MsgChat fields 1 to 6. Strings and bytes keep the earlier value when the reader
		/// returns null, and every field read sets its Specified flag.
		/// </summary>
		private static MsgChat Read(MsgChat instance, ProtoReader source)
		{
			// The language's definite-assignment rule needs a value here, because the default
			// branch below calls ThrowEnumException, which is an ordinary method call. The
			// variable also lives outside the loop across all fields.
			TMsgChannel channel = default(TMsgChannel);
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					if (instance == null)
					{
						MsgChat msgChat = new MsgChat();
						ProtoReader.NoteObject(msgChat, source);
						instance = msgChat;
					}
					ulong pid = source.ReadUInt64();
					instance.pid = pid;
					instance.pidSpecified = true;
					break;
				}
				case 2:
				{
					if (instance == null)
					{
						MsgChat msgChat2 = new MsgChat();
						ProtoReader.NoteObject(msgChat2, source);
						instance = msgChat2;
					}
					string text = source.ReadString();
					if (text != null)
					{
						instance.text = text;
					}
					instance.textSpecified = true;
					break;
				}
				case 3:
				{
					if (instance == null)
					{
						MsgChat msgChat3 = new MsgChat();
						ProtoReader.NoteObject(msgChat3, source);
						instance = msgChat3;
					}
					// AppendBytes adds the incoming bytes to what instance.voice already holds. Two
					// field-3 records, or a read into an object that already has voice data,
					// concatenate instead of replacing.
					byte[] array = ProtoReader.AppendBytes(instance.voice, source);
					// Only a non-null result replaces voice, but voiceSpecified is set either way.
					if (array != null)
					{
						instance.voice = array;
					}
					instance.voiceSpecified = true;
					break;
				}
				case 4:
				{
					if (instance == null)
					{
						MsgChat msgChat4 = new MsgChat();
						ProtoReader.NoteObject(msgChat4, source);
						instance = msgChat4;
					}
					// Wire value 0 maps to MSG_SYSTEM and 1 maps to MSG_CHAT; any other number,
					// for example 2, is passed to ThrowEnumException.
					int num = source.ReadInt32();
					switch (num)
					{
					case 0:
						channel = TMsgChannel.MSG_SYSTEM;
						break;
					case 1:
						channel = TMsgChannel.MSG_CHAT;
						break;
					default:
						source.ThrowEnumException(typeof(TMsgChannel), num);
						break;
					}
					instance.channel = channel;
					instance.channelSpecified = true;
					break;
				}
				case 5:
				{
					if (instance == null)
					{
						MsgChat msgChat5 = new MsgChat();
						ProtoReader.NoteObject(msgChat5, source);
						instance = msgChat5;
					}
					uint channel_id = source.ReadUInt32();
					instance.channel_id = channel_id;
					instance.channel_idSpecified = true;
					break;
				}
				case 6:
				{
					if (instance == null)
					{
						MsgChat msgChat6 = new MsgChat();
						ProtoReader.NoteObject(msgChat6, source);
						instance = msgChat6;
					}
					string username = source.ReadString();
					if (username != null)
					{
						instance.username = username;
					}
					instance.usernameSpecified = true;
					break;
				}
				default:
				{
					if (instance == null)
					{
						MsgChat msgChat7 = new MsgChat();
						ProtoReader.NoteObject(msgChat7, source);
						instance = msgChat7;
					}
					// Unknown fields are kept, so the Write above replays them after field 6.
					source.AppendExtensionData(instance);
					break;
				}
				}
			}
			if (instance == null)
			{
				MsgChat msgChat8 = new MsgChat();
				ProtoReader.NoteObject(msgChat8, source);
				instance = msgChat8;
			}
			return instance;
		}

		/// <summary>
		/// Writes commonList as field 1 and systemList as field 2, unpacked, with one header per
		/// element. For example, commonList [5, 7] produces two separate field-1 varints. Null
		/// lists write nothing.
		/// </summary>
		private static void Write(MsgCheckState instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(MsgCheckState))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgCheckState), instance.GetType());
			}
			List<ulong> commonList = instance.commonList;
			if (commonList != null)
			{
				foreach (ulong item in commonList)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
					ProtoWriter.WriteUInt64(item, dest);
				}
			}
			List<ulong> systemList = instance.systemList;
			if (systemList != null)
			{
				foreach (ulong item2 in systemList)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
					ProtoWriter.WriteUInt64(item2, dest);
				}
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reads both repeated uint64 lists and accepts either the unpacked or the packed encoding
		/// for each of them.
		/// </summary>
		private static MsgCheckState Read(MsgCheckState instance, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				List<ulong> list;
				int fieldNumber2;
				switch (fieldNumber)
				{
				case 1:
					if (instance == null)
					{
						MsgCheckState msgCheckState = new MsgCheckState();
						ProtoReader.NoteObject(msgCheckState, source);
						instance = msgCheckState;
					}
					list = instance.commonList;
					if (list == null)
					{
						list = new List<ulong>();
					}
					// A WireType of String means the packed form, one length-delimited block
					// holding many varints. Any other wire type is the unpacked form, where each
					// element has its own header and consecutive ones are read in the do-while.
					if (source.WireType != WireType.String)
					{
						// Consecutive field-1 headers are consumed here; an unrelated header stops
						// the loop and is left for the outer while.
						fieldNumber2 = source.FieldNumber;
						do
						{
							list.Add(source.ReadUInt64());
						}
						while (source.TryReadFieldHeader(fieldNumber2));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						// HasSubValue stays true while bytes remain in the packed block. For
						// example, a block of two varints adds two items before EndSubItem closes
						// the block.
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadUInt64());
						}
						ProtoReader.EndSubItem(token, source);
					}
					break;
				case 2:
					if (instance == null)
					{
						MsgCheckState msgCheckState2 = new MsgCheckState();
						ProtoReader.NoteObject(msgCheckState2, source);
						instance = msgCheckState2;
					}
					list = instance.systemList;
					if (list == null)
					{
						list = new List<ulong>();
					}
					// Field 2 follows the same rule: a packed block or a run of separate headers.
					if (source.WireType != WireType.String)
					{
						fieldNumber2 = source.FieldNumber;
						do
						{
							list.Add(source.ReadUInt64());
						}
						while (source.TryReadFieldHeader(fieldNumber2));
					}
					else
					{
						// Same packed-block reading as for field 1, with its own token.
						SubItemToken token2 = ProtoReader.StartSubItem(source);
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadUInt64());
						}
						ProtoReader.EndSubItem(token2, source);
					}
					break;
				default:
					if (instance == null)
					{
						MsgCheckState msgCheckState3 = new MsgCheckState();
						ProtoReader.NoteObject(msgCheckState3, source);
						instance = msgCheckState3;
					}
					source.AppendExtensionData(instance);
					break;
				}
			}
			if (instance == null)
			{
				MsgCheckState msgCheckState4 = new MsgCheckState();
				ProtoReader.NoteObject(msgCheckState4, source);
				instance = msgCheckState4;
			}
			return instance;
		}

		/// <summary>
		/// Writes MsgCommonMail fields 1 to 8: three 64-bit ids, three strings skipped when null,
		/// then sendtime and reward as 32-bit varints, each gated by its Specified flag.
		/// </summary>
		private static void Write(MsgCommonMail instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(MsgCommonMail))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgCommonMail), instance.GetType());
			}
			if (instance.mailidSpecified)
			{
				ulong mailid = instance.mailid;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt64(mailid, dest);
			}
			if (instance.sendidSpecified)
			{
				ulong sendid = instance.sendid;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteUInt64(sendid, dest);
			}
			if (instance.recvidSpecified)
			{
				ulong recvid = instance.recvid;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteUInt64(recvid, dest);
			}
			if (instance.nameSpecified)
			{
				string name = instance.name;
				if (name != null)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
					ProtoWriter.WriteString(name, dest);
				}
			}
			if (instance.titleSpecified)
			{
				string title = instance.title;
				if (title != null)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
					ProtoWriter.WriteString(title, dest);
				}
			}
			if (instance.contentSpecified)
			{
				string content = instance.content;
				if (content != null)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
					ProtoWriter.WriteString(content, dest);
				}
			}
			if (instance.sendtimeSpecified)
			{
				uint sendtime = instance.sendtime;
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(sendtime, dest);
			}
			if (instance.rewardSpecified)
			{
				uint reward = instance.reward;
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(reward, dest);
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reads MsgCommonMail. The locals name and reward are scratch variables shared by the
		/// string cases (fields 4 to 6) and the uint cases (fields 7 and 8).
		/// </summary>
		private static MsgCommonMail Read(MsgCommonMail instance, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				string name;
				uint reward;
				switch (fieldNumber)
				{
				case 1:
				{
					if (instance == null)
					{
						MsgCommonMail msgCommonMail = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail, source);
						instance = msgCommonMail;
					}
					ulong mailid = source.ReadUInt64();
					instance.mailid = mailid;
					instance.mailidSpecified = true;
					break;
				}
				case 2:
				{
					if (instance == null)
					{
						MsgCommonMail msgCommonMail2 = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail2, source);
						instance = msgCommonMail2;
					}
					ulong sendid = source.ReadUInt64();
					instance.sendid = sendid;
					instance.sendidSpecified = true;
					break;
				}
				case 3:
				{
					if (instance == null)
					{
						MsgCommonMail msgCommonMail3 = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail3, source);
						instance = msgCommonMail3;
					}
					ulong recvid = source.ReadUInt64();
					instance.recvid = recvid;
					instance.recvidSpecified = true;
					break;
				}
				case 4:
				{
					if (instance == null)
					{
						MsgCommonMail msgCommonMail4 = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail4, source);
						instance = msgCommonMail4;
					}
					name = source.ReadString();
					if (name != null)
					{
						instance.name = name;
					}
					instance.nameSpecified = true;
					break;
				}
				case 5:
				{
					if (instance == null)
					{
						MsgCommonMail msgCommonMail5 = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail5, source);
						instance = msgCommonMail5;
					}
					// The scratch variable name holds the field-5 value, which goes into title.
					name = source.ReadString();
					if (name != null)
					{
						instance.title = name;
					}
					instance.titleSpecified = true;
					break;
				}
				case 6:
				{
					if (instance == null)
					{
						MsgCommonMail msgCommonMail6 = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail6, source);
						instance = msgCommonMail6;
					}
					// Field 6 uses the same scratch variable and ends up in content.
					name = source.ReadString();
					if (name != null)
					{
						instance.content = name;
					}
					instance.contentSpecified = true;
					break;
				}
				case 7:
				{
					if (instance == null)
					{
						MsgCommonMail msgCommonMail7 = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail7, source);
						instance = msgCommonMail7;
					}
					// The scratch variable reward holds the field-7 value, which goes into
					// sendtime.
					reward = source.ReadUInt32();
					instance.sendtime = reward;
					instance.sendtimeSpecified = true;
					break;
				}
				case 8:
				{
					if (instance == null)
					{
						MsgCommonMail msgCommonMail8 = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail8, source);
						instance = msgCommonMail8;
					}
					reward = source.ReadUInt32();
					instance.reward = reward;
					instance.rewardSpecified = true;
					break;
				}
				default:
				{
					if (instance == null)
					{
						MsgCommonMail msgCommonMail9 = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail9, source);
						instance = msgCommonMail9;
					}
					// Any field number outside 1 to 8 is kept as extension data.
					source.AppendExtensionData(instance);
					break;
				}
				}
			}
			if (instance == null)
			{
				MsgCommonMail msgCommonMail10 = new MsgCommonMail();
				ProtoReader.NoteObject(msgCommonMail10, source);
				instance = msgCommonMail10;
			}
			return instance;
		}

		/// <summary>
		/// Writes the single name field as field 1, only when it is specified and non-null.
		/// </summary>
		private static void Write(MsgCreatePlayer instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(MsgCreatePlayer))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgCreatePlayer), instance.GetType());
			}
			if (instance.nameSpecified)
			{
				string name = instance.name;
				if (name != null)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					ProtoWriter.WriteString(name, dest);
				}
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reads field 1 into name. A null string leaves the previous name but still sets
		/// nameSpecified.
		/// </summary>
		private static MsgCreatePlayer Read(MsgCreatePlayer instance, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (instance == null)
					{
						MsgCreatePlayer msgCreatePlayer = new MsgCreatePlayer();
						ProtoReader.NoteObject(msgCreatePlayer, source);
						instance = msgCreatePlayer;
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						MsgCreatePlayer msgCreatePlayer2 = new MsgCreatePlayer();
						ProtoReader.NoteObject(msgCreatePlayer2, source);
						instance = msgCreatePlayer2;
					}
					string name = source.ReadString();
					if (name != null)
					{
						instance.name = name;
					}
					instance.nameSpecified = true;
				}
			}
			if (instance == null)
			{
				MsgCreatePlayer msgCreatePlayer3 = new MsgCreatePlayer();
				ProtoReader.NoteObject(msgCreatePlayer3, source);
				instance = msgCreatePlayer3;
			}
			return instance;
		}

		/// <summary>
		/// Writes idx as field 1, an unsigned 64-bit varint, when idxSpecified is set.
		/// </summary>
		private static void Write(MsgDeleteMail instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(MsgDeleteMail))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgDeleteMail), instance.GetType());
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
		/// Reads field 1 into idx and marks it specified; later duplicates overwrite earlier ones.
		/// </summary>
		private static MsgDeleteMail Read(MsgDeleteMail instance, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (instance == null)
					{
						MsgDeleteMail msgDeleteMail = new MsgDeleteMail();
						ProtoReader.NoteObject(msgDeleteMail, source);
						instance = msgDeleteMail;
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						MsgDeleteMail msgDeleteMail2 = new MsgDeleteMail();
						ProtoReader.NoteObject(msgDeleteMail2, source);
						instance = msgDeleteMail2;
					}
					ulong idx = source.ReadUInt64();
					instance.idx = idx;
					instance.idxSpecified = true;
				}
			}
			// An empty message still returns a new MsgDeleteMail rather than null.
			if (instance == null)
			{
				MsgDeleteMail msgDeleteMail3 = new MsgDeleteMail();
				ProtoReader.NoteObject(msgDeleteMail3, source);
				instance = msgDeleteMail3;
			}
			return instance;
		}

		/// <summary>
		/// Writes room_type as field 1, a string skipped when null, and param_0 as field 2, a
		/// 32-bit varint, each only when its Specified flag is true, followed by any stored
		/// extension data.
		/// </summary>
		private static void Write(MsgEnterGame instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(MsgEnterGame))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgEnterGame), instance.GetType());
			}
			if (instance.room_typeSpecified)
			{
				string room_type = instance.room_type;
				if (room_type != null)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					ProtoWriter.WriteString(room_type, dest);
				}
			}
			if (instance.param_0Specified)
			{
				uint param_ = instance.param_0;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(param_, dest);
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}
	}
}
