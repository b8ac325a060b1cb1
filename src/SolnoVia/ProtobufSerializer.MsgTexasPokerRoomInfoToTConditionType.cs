/*
 * Hand-written protobuf-net read and write routines for the room, tip, viewer-list and login-style
 * messages and several enums, as private static overloads on the partial serializer chosen by
 * parameter type. Each Write emits only the fields whose Specified flag is set, writes repeated
 * fields once per item, and then re-emits stored unknown fields. Each Read loops over field
 * headers until the reader returns 0 and stores unknown fields in the instance, so they survive a
 * read and write round trip. Nested messages sit between StartSubItem and EndSubItem, and enum
 * values pass through shared inclusive range checks that throw on any other number.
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
		/// Writes the room state as mapped below, the players, the unpacked centre cards, then run
		/// time and pour total.
		/// </summary>
		static void Write(MsgTexasPokerRoomInfo instance, ProtoWriter dest)
		{
			// ThrowUnexpectedSubtype rejects any subclass, so only the exact message type is
			// written.
			if (instance.GetType() != typeof(MsgTexasPokerRoomInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgTexasPokerRoomInfo), instance.GetType());
			}
			if (instance.room_stateSpecified)
			{
				// The header is written here because WriteTexasPokerState writes only the value,
				// after checking that it lies between the start-game and showdown members.
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				WriteTexasPokerState(instance.room_state, dest);
			}
			foreach (MsgTexasPokerPlayerInfo player in instance.player_list)
			{
				// Each player is a length-delimited sub-message. StartSubItem opens the length
				// bracket and EndSubItem closes it after the nested Write, so every Start needs
				// its matching End.
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(player, dest);
				Write(player, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			// Cards are always written unpacked, with one header per value; an empty list writes
			// nothing.
			foreach (uint card in instance.center_card)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(card, dest);
			}
			if (instance.run_timeSpecified)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				ProtoWriter.WriteUInt64(instance.run_time, dest);
			}
			if (instance.total_pourSpecified)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
				ProtoWriter.WriteUInt64(instance.total_pour, dest);
			}
			// Writes back any unknown fields that Read stored in the instance.
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Field 3 accepts both packed and unpacked card lists, as MsgTexasPokerPlayerInfo does.
		/// </summary>
		static MsgTexasPokerRoomInfo Read(MsgTexasPokerRoomInfo instance, ProtoReader source)
		{
			// A null instance means a fresh object, and NoteObject registers it with the reader
			// before any field is read into it.
			if (instance == null)
			{
				instance = new MsgTexasPokerRoomInfo();
				ProtoReader.NoteObject(instance, source);
			}
			int field;
			// ReadFieldHeader returns 0 at the end of the message or of the current sub-item,
			// which ends the loop.
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					// The flag is set after reading, so a state that arrived on the wire is
					// written out again by Write even when its value is the default.
					instance.room_state = Read(instance.room_state, source);
					instance.room_stateSpecified = true;
					break;
				case 2:
					// Each player record is read into a new object inside its own length bracket,
					// and EndSubItem returns the reader to the outer message.
					SubItemToken token = ProtoReader.StartSubItem(source);
					instance.player_list.Add(Read((MsgTexasPokerPlayerInfo)null, source));
					ProtoReader.EndSubItem(token, source);
					break;
				case 3:
					// ReadUInt32List appends, so cards from several field-3 runs accumulate in
					// arrival order.
					ReadUInt32List(instance.center_card, source);
					break;
				case 4:
					// run_time and total_pour are uint64 varints; their flags are set so that
					// Write sends them back out.
					instance.run_time = source.ReadUInt64();
					instance.run_timeSpecified = true;
					break;
				case 5:
					instance.total_pour = source.ReadUInt64();
					instance.total_pourSpecified = true;
					break;
				default:
					// Any other field number is kept in the instance's extension data rather than
					// dropped.
					source.AppendExtensionData(instance);
					break;
				}
			}
			return instance;
		}

		/// <summary>
		/// Three optional varint fields, two 64-bit ids and a 32-bit type, each written only when
		/// its Specified flag is set.
		/// </summary>
		static void Write(MsgTip instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(MsgTip))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgTip), instance.GetType());
			}
			if (instance.src_pidSpecified)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt64(instance.src_pid, dest);
			}
			if (instance.dec_pidSpecified)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteUInt64(instance.dec_pid, dest);
			}
			if (instance.tip_typeSpecified)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(instance.tip_type, dest);
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		static MsgTip Read(MsgTip instance, ProtoReader source)
		{
			if (instance == null)
			{
				instance = new MsgTip();
				ProtoReader.NoteObject(instance, source);
			}
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					// Unlike the room reader, this one assigns through the properties and sets no
					// Specified flags itself.
					instance.src_pid = source.ReadUInt64();
					break;
				case 2:
					instance.dec_pid = source.ReadUInt64();
					break;
				case 3:
					instance.tip_type = source.ReadUInt32();
					break;
				default:
					source.AppendExtensionData(instance);
					break;
				}
			}
			return instance;
		}

		/// <summary>
		/// Holds only a repeated field 1 of player records; an empty list writes just the extension
		/// data.
		/// </summary>
		static void Write(MsgViewerlist instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(MsgViewerlist))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgViewerlist), instance.GetType());
			}
			foreach (MsgPlayerInfo player in instance.player_list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(player, dest);
				Write(player, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		static MsgViewerlist Read(MsgViewerlist instance, ProtoReader source)
		{
			if (instance == null)
			{
				instance = new MsgViewerlist();
				ProtoReader.NoteObject(instance, source);
			}
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				// There is a single known field, so an if takes the place of a switch; every other
				// field goes to extension data.
				if (field == 1)
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					instance.player_list.Add(Read((MsgPlayerInfo)null, source));
					ProtoReader.EndSubItem(token, source);
				}
				else
				{
					source.AppendExtensionData(instance);
				}
			}
			return instance;
		}

		/// <summary>
		/// The version goes out as fixed32, like MsgLogin.version.
		/// </summary>
		static void Write(MsgVLP instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(MsgVLP))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(MsgVLP), instance.GetType());
			}
			if (instance.usernameSpecified)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(instance.username, dest);
			}
			if (instance.passwordSpecified)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(instance.password, dest);
			}
			if (instance.versionSpecified)
			{
				// Fixed32 always takes four bytes on the wire whatever the value, unlike the
				// varint fields around it.
				ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
				ProtoWriter.WriteUInt32(instance.version, dest);
			}
			if (instance.auth_typeSpecified)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				// Header 4 is written here and WriteChannel adds only the value, which
				// Read(TChannel) reads back without a header of its own.
				WriteChannel(instance.auth_type, dest);
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		static MsgVLP Read(MsgVLP instance, ProtoReader source)
		{
			if (instance == null)
			{
				instance = new MsgVLP();
				ProtoReader.NoteObject(instance, source);
			}
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					instance.username = source.ReadString();
					break;
				case 2:
					instance.password = source.ReadString();
					break;
				case 3:
					// ReadUInt32 decodes by the current header's wire type, so the fixed32 value
					// written above is read back here.
					instance.version = source.ReadUInt32();
					break;
				case 4:
					// Resolves to Read(TChannel) below, which rejects numbers outside the accepted
					// channels.
					instance.auth_type = Read(instance.auth_type, source);
					break;
				default:
					source.AppendExtensionData(instance);
					break;
				}
			}
			return instance;
		}

		/// <summary>
		/// The enum writers below put out field 1 as a varint, like the ones in ProtobufSerializer.cs;
		/// a value outside the enum's wire numbers throws.
		/// </summary>
		static void Write(TBlackJackState value, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// Accepts 0 through 7 inclusive; 8 or -1 reaches ThrowEnumException.
			WriteInRange((int)value, 0, 7, value, dest);
		}

		static TBlackJackState Read(TBlackJackState existingValue, ProtoReader source)
		{
			// existingValue is ignored, and the result comes only from the number on the wire.
			return (TBlackJackState)ReadInRange(source, 0, 7, typeof(TBlackJackState));
		}

		static void Write(TCardsType value, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// The range starts at 1, so 0 is rejected as well as anything above 4.
			WriteInRange((int)value, 1, 4, value, dest);
		}

		static TCardsType Read(TCardsType existingValue, ProtoReader source)
		{
			return (TCardsType)ReadInRange(source, 1, 4, typeof(TCardsType));
		}

		static void Write(TChannel value, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// The field 1 header comes from here, and WriteChannel supplies the value.
			WriteChannel(value, dest);
		}

		/// <summary>
		/// Channels are 0 to 2 and 10 (Facebook).
		/// </summary>
		static TChannel Read(TChannel existingValue, ProtoReader source)
		{
			int value = source.ReadInt32();
			// Accepts 0, 1, 2 and the Facebook member's number; 3, -1 or any other value throws.
			if (value != (int)TChannel.CHANNEL_FACEBOOK && (value < 0 || value > 2))
			{
				source.ThrowEnumException(typeof(TChannel), value);
			}
			return (TChannel)value;
		}

		/// <summary>
		/// Mirrors Read(TConditionType) in .9: 0 to 28.
		/// </summary>
		static void Write(TConditionType value, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// The range is 0 to 28 inclusive, so 29 throws.
			WriteInRange((int)value, 0, 28, value, dest);
		}

		static void WriteChannel(TChannel value, ProtoWriter dest)
		{
			// The Facebook member lies outside 0 to 2, so it is written directly before the range
			// check can reject it.
			if (value == TChannel.CHANNEL_FACEBOOK)
			{
				ProtoWriter.WriteInt32((int)value, dest);
				return;
			}
			WriteInRange((int)value, 0, 2, value, dest);
		}

		static void WriteTexasPokerState(TTexasPokerState value, ProtoWriter dest)
		{
			// The bounds are the two enum members themselves, so the accepted range follows
			// whatever numbers those members have.
			WriteInRange((int)value, (int)TTexasPokerState.TexasPokerStateStartGame, (int)TTexasPokerState.TexasPokerStateShowdown, value, dest);
		}

		static void WriteInRange(int number, int min, int max, object value, ProtoWriter dest)
		{
			// Both bounds are inclusive: with min 1 and max 4, the values 1 and 4 are written and
			// 0 or 5 throw.
			if (number < min || number > max)
			{
				ProtoWriter.ThrowEnumException(dest, value);
			}
			ProtoWriter.WriteInt32(number, dest);
		}

		static int ReadInRange(ProtoReader source, int min, int max, Type enumType)
		{
			// Reads the varint as a signed 32-bit value and checks it against inclusive bounds
			// before the caller casts it to the enum.
			int value = source.ReadInt32();
			if (value < min || value > max)
			{
				source.ThrowEnumException(enumType, value);
			}
			return value;
		}

		/// <summary>
		/// A repeated uint32 field, packed (one length prefix) or one header per value.
		/// </summary>
		static void ReadUInt32List(List<uint> list, ProtoReader source)
		{
			// A length-delimited header marks the packed form: one length prefix, then the varints
			// back to back.
			if (source.WireType == WireType.String)
			{
				SubItemToken token = ProtoReader.StartSubItem(source);
				// HasSubValue stays true until the reader reaches the end of the packed block.
				while (ProtoReader.HasSubValue(WireType.Variant, source))
				{
					list.Add(source.ReadUInt32());
				}
				ProtoReader.EndSubItem(token, source);
				return;
			}
			// In the unpacked form the first value's header is already consumed, so that value is
			// read and the loop then takes any following headers with the same field number. Three
			// cards 5, 9 and 12 sent as three field-3 entries are all added in one call, while a
			// header with a different number stops the loop and is left for the caller.
			int fieldNumber = source.FieldNumber;
			do
			{
				list.Add(source.ReadUInt32());
			}
			while (source.TryReadFieldHeader(fieldNumber));
		}
	}
}
