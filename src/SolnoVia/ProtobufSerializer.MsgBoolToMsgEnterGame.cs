using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace SolnoVia
{
	public sealed partial class ProtobufSerializer : TypeModel
	{
		/// <summary>
		/// Only fields whose Specified flag is set are written, so a false value with valSpecified
		/// set is still sent. val=false gives the bytes 08 00, while a cleared flag writes nothing
		/// for field 1.
		/// </summary>
		private static void Write(MsgBool a, ProtoWriter b)
		{
			// The exact-type check rejects subclasses. This writer knows only MsgBool's own fields
			// and would drop anything a derived type adds.
			if (a.GetType() != typeof(MsgBool))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgBool), a.GetType());
			}
			if (a.valSpecified)
			{
				bool val = a.val;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteBoolean(val, b);
			}
			// Unknown fields kept from an earlier read go out after the known ones, so a message
			// passed back through this client keeps them.
			ProtoWriter.AppendExtensionData(a, b);
		}

		/// <summary>
		/// The instance is created when the first field header is seen, or at the end if none is.
		/// An empty payload still returns a new MsgBool, never null. When a caller passes an
		/// existing object, the fields read are set on it instead.
		/// </summary>
		private static MsgBool Read(MsgBool a, ProtoReader b)
		{
			int fieldNumber;
			// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
			// loop.
			while ((fieldNumber = b.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (a == null)
					{
						MsgBool msgBool = new MsgBool();
						// The new object is registered with the reader before any of its fields
						// are filled, as the reader's object tracking expects.
						ProtoReader.NoteObject(msgBool, b);
						a = msgBool;
					}
					// Any other field number is stored as extension data rather than skipped,
					// which is what lets Write re-emit it.
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						MsgBool msgBool2 = new MsgBool();
						ProtoReader.NoteObject(msgBool2, b);
						a = msgBool2;
					}
					bool val = b.ReadBoolean();
					a.val = val;
					a.valSpecified = true;
				}
			}
			if (a == null)
			{
				MsgBool msgBool3 = new MsgBool();
				ProtoReader.NoteObject(msgBool3, b);
				a = msgBool3;
			}
			return a;
		}

		/// <summary>
		/// Each list entry becomes its own field-1 record holding a length-prefixed sub-message. A
		/// null list writes nothing, the same as an empty one.
		/// </summary>
		private static void Write(MsgCBJRankInfo a, ProtoWriter b)
		{
			if (a.GetType() != typeof(MsgCBJRankInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgCBJRankInfo), a.GetType());
			}
			List<MsgCBJRankInfoList> info_list = a.info_list;
			if (info_list != null)
			{
				foreach (MsgCBJRankInfoList item in info_list)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					// StartSubItem and EndSubItem bracket the nested write so the length prefix
					// matches the bytes written between them. They must stay paired.
					SubItemToken token = ProtoWriter.StartSubItem(item, b);
					Write(item, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
			ProtoWriter.AppendExtensionData(a, b);
		}

		private static MsgCBJRankInfo Read(MsgCBJRankInfo a, ProtoReader b)
		{
			int fieldNumber;
			while ((fieldNumber = b.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (a == null)
					{
						MsgCBJRankInfo msgCBJRankInfo = new MsgCBJRankInfo();
						ProtoReader.NoteObject(msgCBJRankInfo, b);
						a = msgCBJRankInfo;
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						MsgCBJRankInfo msgCBJRankInfo2 = new MsgCBJRankInfo();
						ProtoReader.NoteObject(msgCBJRankInfo2, b);
						a = msgCBJRankInfo2;
					}
					List<MsgCBJRankInfoList> info_list = a.info_list;
					if (info_list == null)
					{
						info_list = new List<MsgCBJRankInfoList>();
					}
					// Consecutive field-1 records are consumed by this inner loop. A field-1
					// record that comes after some other field re-enters this branch.
					int fieldNumber2 = b.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(b);
						// Passing null makes the nested Read create a fresh entry for each record
						// instead of setting fields on an earlier one.
						MsgCBJRankInfoList item = Read((MsgCBJRankInfoList)null, b);
						ProtoReader.EndSubItem(token, b);
						info_list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber2));
				}
			}
			if (a == null)
			{
				MsgCBJRankInfo msgCBJRankInfo3 = new MsgCBJRankInfo();
				ProtoReader.NoteObject(msgCBJRankInfo3, b);
				a = msgCBJRankInfo3;
			}
			return a;
		}

		private static void Write(MsgCBJRankInfoList a, ProtoWriter b)
		{
			if (a.GetType() != typeof(MsgCBJRankInfoList))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgCBJRankInfoList), a.GetType());
			}
			// pid and rank go out as plain varints. rank 300 takes two bytes, AC 02, after the
			// header byte 10.
			if (a.pidSpecified)
			{
				ulong pid = a.pid;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteUInt64(pid, b);
			}
			if (a.rankSpecified)
			{
				uint rank = a.rank;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteUInt32(rank, b);
			}
			ProtoWriter.AppendExtensionData(a, b);
		}

		private static MsgCBJRankInfoList Read(MsgCBJRankInfoList a, ProtoReader b)
		{
			int fieldNumber;
			while ((fieldNumber = b.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					if (a == null)
					{
						MsgCBJRankInfoList msgCBJRankInfoList = new MsgCBJRankInfoList();
						ProtoReader.NoteObject(msgCBJRankInfoList, b);
						a = msgCBJRankInfoList;
					}
					ulong pid = b.ReadUInt64();
					a.pid = pid;
					a.pidSpecified = true;
					break;
				}
				case 2:
				{
					if (a == null)
					{
						MsgCBJRankInfoList msgCBJRankInfoList2 = new MsgCBJRankInfoList();
						ProtoReader.NoteObject(msgCBJRankInfoList2, b);
						a = msgCBJRankInfoList2;
					}
					uint rank = b.ReadUInt32();
					a.rank = rank;
					a.rankSpecified = true;
					break;
				}
				default:
				{
					if (a == null)
					{
						MsgCBJRankInfoList msgCBJRankInfoList3 = new MsgCBJRankInfoList();
						ProtoReader.NoteObject(msgCBJRankInfoList3, b);
						a = msgCBJRankInfoList3;
					}
					b.AppendExtensionData(a);
					break;
				}
				}
			}
			if (a == null)
			{
				MsgCBJRankInfoList msgCBJRankInfoList4 = new MsgCBJRankInfoList();
				ProtoReader.NoteObject(msgCBJRankInfoList4, b);
				a = msgCBJRankInfoList4;
			}
			return a;
		}

		private static void Write(MsgChampionship a, ProtoWriter b)
		{
			if (a.GetType() != typeof(MsgChampionship))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgChampionship), a.GetType());
			}
			// A string field needs both its Specified flag and a non-null value. With the flag set
			// and the value null, nothing is written for field 1.
			if (a.room_typeSpecified)
			{
				string room_type = a.room_type;
				if (room_type != null)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					ProtoWriter.WriteString(room_type, b);
				}
			}
			if (a.coinSpecified)
			{
				uint coin = a.coin;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteUInt32(coin, b);
			}
			if (a.last_enterSpecified)
			{
				uint last_enter = a.last_enter;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
				ProtoWriter.WriteUInt32(last_enter, b);
			}
			ProtoWriter.AppendExtensionData(a, b);
		}

		private static MsgChampionship Read(MsgChampionship a, ProtoReader b)
		{
			int fieldNumber;
			while ((fieldNumber = b.ReadFieldHeader()) > 0)
			{
				string room_type;
				uint last_enter;
				switch (fieldNumber)
				{
				case 1:
					if (a == null)
					{
						MsgChampionship msgChampionship = new MsgChampionship();
						ProtoReader.NoteObject(msgChampionship, b);
						a = msgChampionship;
					}
					// The Specified flag is set even when ReadString yields null, and in that case
					// the current room_type is kept.
					room_type = b.ReadString();
					if (room_type != null)
					{
						a.room_type = room_type;
					}
					a.room_typeSpecified = true;
					break;
				case 2:
					if (a == null)
					{
						MsgChampionship msgChampionship2 = new MsgChampionship();
						ProtoReader.NoteObject(msgChampionship2, b);
						a = msgChampionship2;
					}
					last_enter = b.ReadUInt32();
					a.coin = last_enter;
					a.coinSpecified = true;
					break;
				case 3:
					if (a == null)
					{
						MsgChampionship msgChampionship3 = new MsgChampionship();
						ProtoReader.NoteObject(msgChampionship3, b);
						a = msgChampionship3;
					}
					last_enter = b.ReadUInt32();
					a.last_enter = last_enter;
					a.last_enterSpecified = true;
					break;
				default:
					if (a == null)
					{
						MsgChampionship msgChampionship4 = new MsgChampionship();
						ProtoReader.NoteObject(msgChampionship4, b);
						a = msgChampionship4;
					}
					b.AppendExtensionData(a);
					break;
				}
			}
			if (a == null)
			{
				MsgChampionship msgChampionship5 = new MsgChampionship();
				ProtoReader.NoteObject(msgChampionship5, b);
				a = msgChampionship5;
			}
			return a;
		}

		private static void Write(MsgChampionshipList a, ProtoWriter b)
		{
			if (a.GetType() != typeof(MsgChampionshipList))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgChampionshipList), a.GetType());
			}
			List<MsgChampionship> champ_list = a.champ_list;
			if (champ_list != null)
			{
				foreach (MsgChampionship item in champ_list)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(item, b);
					Write(item, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
			ProtoWriter.AppendExtensionData(a, b);
		}

		private static MsgChampionshipList Read(MsgChampionshipList a, ProtoReader b)
		{
			int fieldNumber;
			while ((fieldNumber = b.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (a == null)
					{
						MsgChampionshipList msgChampionshipList = new MsgChampionshipList();
						ProtoReader.NoteObject(msgChampionshipList, b);
						a = msgChampionshipList;
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						MsgChampionshipList msgChampionshipList2 = new MsgChampionshipList();
						ProtoReader.NoteObject(msgChampionshipList2, b);
						a = msgChampionshipList2;
					}
					List<MsgChampionship> champ_list = a.champ_list;
					if (champ_list == null)
					{
						champ_list = new List<MsgChampionship>();
					}
					int fieldNumber2 = b.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(b);
						MsgChampionship item = Read((MsgChampionship)null, b);
						ProtoReader.EndSubItem(token, b);
						champ_list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber2));
				}
			}
			if (a == null)
			{
				MsgChampionshipList msgChampionshipList3 = new MsgChampionshipList();
				ProtoReader.NoteObject(msgChampionshipList3, b);
				a = msgChampionshipList3;
			}
			return a;
		}

		private static void Write(MsgChat a, ProtoWriter b)
		{
			if (a.GetType() != typeof(MsgChat))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgChat), a.GetType());
			}
			if (a.pidSpecified)
			{
				ulong pid = a.pid;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteUInt64(pid, b);
			}
			if (a.textSpecified)
			{
				string text = a.text;
				if (text != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, b);
					ProtoWriter.WriteString(text, b);
				}
			}
			if (a.voiceSpecified)
			{
				byte[] voice = a.voice;
				if (voice != null)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, b);
					ProtoWriter.WriteBytes(voice, b);
				}
			}
			// Only the two channels listed here can be sent, and any other value throws. World
			// goes out as 0 and Private as 1, whatever numbers the C# enum uses.
			if (a.channelSpecified)
			{
				TMsgChannel channel = a.channel;
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
				switch (channel)
				{
				case TMsgChannel.TMsgChannel_World:
					ProtoWriter.WriteInt32(0, b);
					break;
				case TMsgChannel.TMsgChannel_Private:
					ProtoWriter.WriteInt32(1, b);
					break;
				default:
					ProtoWriter.ThrowEnumException(b, channel);
					break;
				}
			}
			if (a.channel_idSpecified)
			{
				uint channel_id = a.channel_id;
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
				ProtoWriter.WriteUInt32(channel_id, b);
			}
			if (a.usernameSpecified)
			{
				string username = a.username;
				if (username != null)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.String, b);
					ProtoWriter.WriteString(username, b);
				}
			}
			ProtoWriter.AppendExtensionData(a, b);
		}

		private static MsgChat Read(MsgChat a, ProtoReader b)
		{
			TMsgChannel channel = default(TMsgChannel);
			int fieldNumber;
			while ((fieldNumber = b.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					if (a == null)
					{
						MsgChat msgChat = new MsgChat();
						ProtoReader.NoteObject(msgChat, b);
						a = msgChat;
					}
					ulong pid = b.ReadUInt64();
					a.pid = pid;
					a.pidSpecified = true;
					break;
				}
				case 2:
				{
					if (a == null)
					{
						MsgChat msgChat2 = new MsgChat();
						ProtoReader.NoteObject(msgChat2, b);
						a = msgChat2;
					}
					string text = b.ReadString();
					if (text != null)
					{
						a.text = text;
					}
					a.textSpecified = true;
					break;
				}
				case 3:
				{
					if (a == null)
					{
						MsgChat msgChat3 = new MsgChat();
						ProtoReader.NoteObject(msgChat3, b);
						a = msgChat3;
					}
					// AppendBytes adds the incoming bytes to what a.voice already holds. Two
					// field-3 records, or a read into an object that already has voice data,
					// concatenate instead of replacing.
					byte[] array = ProtoReader.AppendBytes(a.voice, b);
					if (array != null)
					{
						a.voice = array;
					}
					a.voiceSpecified = true;
					break;
				}
				case 4:
				{
					if (a == null)
					{
						MsgChat msgChat4 = new MsgChat();
						ProtoReader.NoteObject(msgChat4, b);
						a = msgChat4;
					}
					// Wire values other than 0 and 1 throw, so the assignment below runs only for
					// a known channel.
					int num = b.ReadInt32();
					switch (num)
					{
					case 0:
						channel = TMsgChannel.TMsgChannel_World;
						break;
					case 1:
						channel = TMsgChannel.TMsgChannel_Private;
						break;
					default:
						b.ThrowEnumException(typeof(TMsgChannel), num);
						break;
					}
					a.channel = channel;
					a.channelSpecified = true;
					break;
				}
				case 5:
				{
					if (a == null)
					{
						MsgChat msgChat5 = new MsgChat();
						ProtoReader.NoteObject(msgChat5, b);
						a = msgChat5;
					}
					uint channel_id = b.ReadUInt32();
					a.channel_id = channel_id;
					a.channel_idSpecified = true;
					break;
				}
				case 6:
				{
					if (a == null)
					{
						MsgChat msgChat6 = new MsgChat();
						ProtoReader.NoteObject(msgChat6, b);
						a = msgChat6;
					}
					string username = b.ReadString();
					if (username != null)
					{
						a.username = username;
					}
					a.usernameSpecified = true;
					break;
				}
				default:
				{
					if (a == null)
					{
						MsgChat msgChat7 = new MsgChat();
						ProtoReader.NoteObject(msgChat7, b);
						a = msgChat7;
					}
					b.AppendExtensionData(a);
					break;
				}
				}
			}
			if (a == null)
			{
				MsgChat msgChat8 = new MsgChat();
				ProtoReader.NoteObject(msgChat8, b);
				a = msgChat8;
			}
			return a;
		}

		private static void Write(MsgCheckState a, ProtoWriter b)
		{
			if (a.GetType() != typeof(MsgCheckState))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgCheckState), a.GetType());
			}
			// Lists are written unpacked, with one header per value. commonList [1, 2] gives 08 01
			// 08 02, and systemList uses header 10 in the same way.
			List<ulong> commonList = a.commonList;
			if (commonList != null)
			{
				foreach (ulong item in commonList)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
					ProtoWriter.WriteUInt64(item, b);
				}
			}
			List<ulong> systemList = a.systemList;
			if (systemList != null)
			{
				foreach (ulong item2 in systemList)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
					ProtoWriter.WriteUInt64(item2, b);
				}
			}
			ProtoWriter.AppendExtensionData(a, b);
		}

		private static MsgCheckState Read(MsgCheckState a, ProtoReader b)
		{
			int fieldNumber;
			while ((fieldNumber = b.ReadFieldHeader()) > 0)
			{
				List<ulong> list;
				int fieldNumber2;
				switch (fieldNumber)
				{
				case 1:
					if (a == null)
					{
						MsgCheckState msgCheckState = new MsgCheckState();
						ProtoReader.NoteObject(msgCheckState, b);
						a = msgCheckState;
					}
					list = a.commonList;
					if (list == null)
					{
						list = new List<ulong>();
					}
					// Both forms are accepted. A varint wire type means one value per header,
					// while a length-delimited one carries packed values, for example 0A 02 01 02
					// for the same [1, 2].
					if (b.WireType != WireType.String)
					{
						fieldNumber2 = b.FieldNumber;
						do
						{
							list.Add(b.ReadUInt64());
						}
						while (b.TryReadFieldHeader(fieldNumber2));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(b);
						// HasSubValue stops at the end of the packed block's declared length, so a
						// block with no values adds nothing.
						while (ProtoReader.HasSubValue(WireType.Variant, b))
						{
							list.Add(b.ReadUInt64());
						}
						ProtoReader.EndSubItem(token, b);
					}
					break;
				case 2:
					if (a == null)
					{
						MsgCheckState msgCheckState2 = new MsgCheckState();
						ProtoReader.NoteObject(msgCheckState2, b);
						a = msgCheckState2;
					}
					list = a.systemList;
					if (list == null)
					{
						list = new List<ulong>();
					}
					if (b.WireType != WireType.String)
					{
						fieldNumber2 = b.FieldNumber;
						do
						{
							list.Add(b.ReadUInt64());
						}
						while (b.TryReadFieldHeader(fieldNumber2));
					}
					else
					{
						SubItemToken token2 = ProtoReader.StartSubItem(b);
						while (ProtoReader.HasSubValue(WireType.Variant, b))
						{
							list.Add(b.ReadUInt64());
						}
						ProtoReader.EndSubItem(token2, b);
					}
					break;
				default:
					if (a == null)
					{
						MsgCheckState msgCheckState3 = new MsgCheckState();
						ProtoReader.NoteObject(msgCheckState3, b);
						a = msgCheckState3;
					}
					b.AppendExtensionData(a);
					break;
				}
			}
			if (a == null)
			{
				MsgCheckState msgCheckState4 = new MsgCheckState();
				ProtoReader.NoteObject(msgCheckState4, b);
				a = msgCheckState4;
			}
			return a;
		}

		private static void Write(MsgCommonMail a, ProtoWriter b)
		{
			if (a.GetType() != typeof(MsgCommonMail))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgCommonMail), a.GetType());
			}
			// Fields are written in ascending number order, but the reader accepts them in any
			// order. Field numbers must stay in step with the cases in Read below.
			if (a.mailidSpecified)
			{
				ulong mailid = a.mailid;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteUInt64(mailid, b);
			}
			if (a.sendidSpecified)
			{
				ulong sendid = a.sendid;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteUInt64(sendid, b);
			}
			if (a.recvidSpecified)
			{
				ulong recvid = a.recvid;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
				ProtoWriter.WriteUInt64(recvid, b);
			}
			if (a.nameSpecified)
			{
				string name = a.name;
				if (name != null)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, b);
					ProtoWriter.WriteString(name, b);
				}
			}
			if (a.titleSpecified)
			{
				string title = a.title;
				if (title != null)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.String, b);
					ProtoWriter.WriteString(title, b);
				}
			}
			if (a.contentSpecified)
			{
				string content = a.content;
				if (content != null)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.String, b);
					ProtoWriter.WriteString(content, b);
				}
			}
			if (a.sendtimeSpecified)
			{
				uint sendtime = a.sendtime;
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
				ProtoWriter.WriteUInt32(sendtime, b);
			}
			// reward and sendtime are uint varints. A value of 0 with its flag set is still
			// written as two bytes.
			if (a.rewardSpecified)
			{
				uint reward = a.reward;
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
				ProtoWriter.WriteUInt32(reward, b);
			}
			ProtoWriter.AppendExtensionData(a, b);
		}

		private static MsgCommonMail Read(MsgCommonMail a, ProtoReader b)
		{
			int fieldNumber;
			while ((fieldNumber = b.ReadFieldHeader()) > 0)
			{
				string name;
				uint reward;
				switch (fieldNumber)
				{
				case 1:
				{
					if (a == null)
					{
						MsgCommonMail msgCommonMail = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail, b);
						a = msgCommonMail;
					}
					ulong mailid = b.ReadUInt64();
					a.mailid = mailid;
					a.mailidSpecified = true;
					break;
				}
				case 2:
				{
					if (a == null)
					{
						MsgCommonMail msgCommonMail2 = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail2, b);
						a = msgCommonMail2;
					}
					ulong sendid = b.ReadUInt64();
					a.sendid = sendid;
					a.sendidSpecified = true;
					break;
				}
				case 3:
				{
					if (a == null)
					{
						MsgCommonMail msgCommonMail3 = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail3, b);
						a = msgCommonMail3;
					}
					ulong recvid = b.ReadUInt64();
					a.recvid = recvid;
					a.recvidSpecified = true;
					break;
				}
				case 4:
				{
					if (a == null)
					{
						MsgCommonMail msgCommonMail4 = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail4, b);
						a = msgCommonMail4;
					}
					name = b.ReadString();
					if (name != null)
					{
						a.name = name;
					}
					a.nameSpecified = true;
					break;
				}
				case 5:
				{
					if (a == null)
					{
						MsgCommonMail msgCommonMail5 = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail5, b);
						a = msgCommonMail5;
					}
					name = b.ReadString();
					if (name != null)
					{
						a.title = name;
					}
					a.titleSpecified = true;
					break;
				}
				case 6:
				{
					if (a == null)
					{
						MsgCommonMail msgCommonMail6 = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail6, b);
						a = msgCommonMail6;
					}
					name = b.ReadString();
					if (name != null)
					{
						a.content = name;
					}
					a.contentSpecified = true;
					break;
				}
				case 7:
				{
					if (a == null)
					{
						MsgCommonMail msgCommonMail7 = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail7, b);
						a = msgCommonMail7;
					}
					reward = b.ReadUInt32();
					a.sendtime = reward;
					a.sendtimeSpecified = true;
					break;
				}
				case 8:
				{
					if (a == null)
					{
						MsgCommonMail msgCommonMail8 = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail8, b);
						a = msgCommonMail8;
					}
					reward = b.ReadUInt32();
					a.reward = reward;
					a.rewardSpecified = true;
					break;
				}
				default:
				{
					if (a == null)
					{
						MsgCommonMail msgCommonMail9 = new MsgCommonMail();
						ProtoReader.NoteObject(msgCommonMail9, b);
						a = msgCommonMail9;
					}
					b.AppendExtensionData(a);
					break;
				}
				}
			}
			if (a == null)
			{
				MsgCommonMail msgCommonMail10 = new MsgCommonMail();
				ProtoReader.NoteObject(msgCommonMail10, b);
				a = msgCommonMail10;
			}
			return a;
		}

		private static void Write(MsgCreatePlayer a, ProtoWriter b)
		{
			if (a.GetType() != typeof(MsgCreatePlayer))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgCreatePlayer), a.GetType());
			}
			if (a.nameSpecified)
			{
				string name = a.name;
				if (name != null)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					ProtoWriter.WriteString(name, b);
				}
			}
			ProtoWriter.AppendExtensionData(a, b);
		}

		private static MsgCreatePlayer Read(MsgCreatePlayer a, ProtoReader b)
		{
			int fieldNumber;
			while ((fieldNumber = b.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (a == null)
					{
						MsgCreatePlayer msgCreatePlayer = new MsgCreatePlayer();
						ProtoReader.NoteObject(msgCreatePlayer, b);
						a = msgCreatePlayer;
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						MsgCreatePlayer msgCreatePlayer2 = new MsgCreatePlayer();
						ProtoReader.NoteObject(msgCreatePlayer2, b);
						a = msgCreatePlayer2;
					}
					string name = b.ReadString();
					if (name != null)
					{
						a.name = name;
					}
					a.nameSpecified = true;
				}
			}
			if (a == null)
			{
				MsgCreatePlayer msgCreatePlayer3 = new MsgCreatePlayer();
				ProtoReader.NoteObject(msgCreatePlayer3, b);
				a = msgCreatePlayer3;
			}
			return a;
		}

		private static void Write(MsgDeleteMail a, ProtoWriter b)
		{
			if (a.GetType() != typeof(MsgDeleteMail))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgDeleteMail), a.GetType());
			}
			// idx covers the full ulong range. Values at or above 2^63 take the maximum ten varint
			// bytes.
			if (a.idxSpecified)
			{
				ulong idx = a.idx;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteUInt64(idx, b);
			}
			ProtoWriter.AppendExtensionData(a, b);
		}

		private static MsgDeleteMail Read(MsgDeleteMail a, ProtoReader b)
		{
			int fieldNumber;
			while ((fieldNumber = b.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (a == null)
					{
						MsgDeleteMail msgDeleteMail = new MsgDeleteMail();
						ProtoReader.NoteObject(msgDeleteMail, b);
						a = msgDeleteMail;
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						MsgDeleteMail msgDeleteMail2 = new MsgDeleteMail();
						ProtoReader.NoteObject(msgDeleteMail2, b);
						a = msgDeleteMail2;
					}
					ulong idx = b.ReadUInt64();
					a.idx = idx;
					a.idxSpecified = true;
				}
			}
			if (a == null)
			{
				MsgDeleteMail msgDeleteMail3 = new MsgDeleteMail();
				ProtoReader.NoteObject(msgDeleteMail3, b);
				a = msgDeleteMail3;
			}
			return a;
		}

		private static void Write(MsgEnterGame a, ProtoWriter b)
		{
			if (a.GetType() != typeof(MsgEnterGame))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgEnterGame), a.GetType());
			}
			if (a.room_typeSpecified)
			{
				string room_type = a.room_type;
				if (room_type != null)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					ProtoWriter.WriteString(room_type, b);
				}
			}
			// param_0 is written as a field-2 varint only when its flag is set. A value of 0 with
			// the flag set still costs two bytes, 10 00.
			if (a.param_0Specified)
			{
				uint param_ = a.param_0;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteUInt32(param_, b);
			}
			ProtoWriter.AppendExtensionData(a, b);
		}
	}
}
