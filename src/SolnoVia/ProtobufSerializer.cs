using System;
using System.Collections.Generic;
using ATTRIB_TYPE;
using ProtoBuf;
using ProtoBuf.Meta;

namespace SolnoVia
{
	public sealed partial class ProtobufSerializer : TypeModel
	{
		/// <summary>
		/// Writes a TPokerModle as field 1 with a varint value. Only the listed members pass;
		/// anything else throws.
		/// </summary>
		static void Write(TPokerModle value, ProtoWriter dest)
		{
			// The header goes out before the value is checked. An unknown value throws with the
			// field-1 header already in dest, so the output of a failed write must be discarded.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (value)
			{
			case TPokerModle.START:
				ProtoWriter.WriteInt32((int)TPokerModle.START, dest);
				break;

			case TPokerModle.FIRSTHAND:
				ProtoWriter.WriteInt32((int)TPokerModle.FIRSTHAND, dest);
				break;

			case TPokerModle.GHOSTPLAY:
				ProtoWriter.WriteInt32((int)TPokerModle.GHOSTPLAY, dest);
				break;

			case TPokerModle.GHOSTUP:
				ProtoWriter.WriteInt32((int)TPokerModle.GHOSTUP, dest);
				break;

			case TPokerModle.BLACK3PLAY:
				ProtoWriter.WriteInt32((int)TPokerModle.BLACK3PLAY, dest);
				break;

			case TPokerModle.BLACK3UP:
				ProtoWriter.WriteInt32((int)TPokerModle.BLACK3UP, dest);
				break;

			case TPokerModle.TIANGUANPLAY:
				ProtoWriter.WriteInt32((int)TPokerModle.TIANGUANPLAY, dest);
				break;

			case TPokerModle.TIANGUANUP:
				ProtoWriter.WriteInt32((int)TPokerModle.TIANGUANUP, dest);
				break;

			case TPokerModle.PAODEKUAIPLAY:
				ProtoWriter.WriteInt32((int)TPokerModle.PAODEKUAIPLAY, dest);
				break;

			case TPokerModle.PAODEKUAIUP:
				ProtoWriter.WriteInt32((int)TPokerModle.PAODEKUAIUP, dest);
				break;

			case TPokerModle.PAOHUZIPLAY:
				ProtoWriter.WriteInt32((int)TPokerModle.PAOHUZIPLAY, dest);
				break;

			default:
				// Any integer cast to TPokerModle that is not listed, for example (TPokerModle)11,
				// ends up here and throws.
				ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		/// <summary>
		/// Maps a varint back to a TPokerModle. An unknown number throws instead of returning a
		/// default.
		/// </summary>
		static TPokerModle Read(TPokerModle existingValue, ProtoReader source)
		{
			// This reads only the varint, so the caller must already have read the field-1 header
			// that Write emits. The cases must mirror the values Write emits: 0 to 10, one per
			// member.
			int value = source.ReadInt32();
			switch (value)
			{
			case 0:
				return TPokerModle.START;
			case 1:
				return TPokerModle.FIRSTHAND;
			case 2:
				return TPokerModle.GHOSTPLAY;
			case 3:
				return TPokerModle.GHOSTUP;
			case 4:
				return TPokerModle.BLACK3PLAY;
			case 5:
				return TPokerModle.BLACK3UP;
			case 6:
				return TPokerModle.TIANGUANPLAY;
			case 7:
				return TPokerModle.TIANGUANUP;
			case 8:
				return TPokerModle.PAODEKUAIPLAY;
			case 9:
				return TPokerModle.PAODEKUAIUP;
			case 10:
				return TPokerModle.PAOHUZIPLAY;
			default:
				source.ThrowEnumException(typeof (TPokerModle), value);
				break;
			}
			// This is reached only if ThrowEnumException returns. C# requires a value on every
			// path.
			return TPokerModle.START;
		}

		static void Write(TPokerRoleState value, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (value)
			{
			// Only the five single states are written; a combined value such as
			// EFS_ACTIVE|EFS_LOSE falls to the default and throws.
			case TPokerRoleState.EFS_NULL:
				ProtoWriter.WriteInt32((int)TPokerRoleState.EFS_NULL, dest);
				break;

			case TPokerRoleState.EFS_ACTIVE:
				ProtoWriter.WriteInt32((int)TPokerRoleState.EFS_ACTIVE, dest);
				break;

			case TPokerRoleState.EFS_INACTIVE:
				ProtoWriter.WriteInt32((int)TPokerRoleState.EFS_INACTIVE, dest);
				break;

			case TPokerRoleState.EFS_LOSE:
				ProtoWriter.WriteInt32((int)TPokerRoleState.EFS_LOSE, dest);
				break;

			case TPokerRoleState.EFS_QUIT:
				ProtoWriter.WriteInt32((int)TPokerRoleState.EFS_QUIT, dest);
				break;

			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		static TPokerRoleState Read(TPokerRoleState existingValue, ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
			// Wire values here are powers of two (1, 2, 4, 8, 16), not 0-based. A 0 on the wire,
			// or a combined value such as 2|4 = 6, hits the default and throws. Write emits
			// (int)value, so each member's numeric value must equal the number mapped here or it
			// cannot be read back.
			case 1:
				return TPokerRoleState.EFS_NULL;
			case 2:
				return TPokerRoleState.EFS_ACTIVE;
			case 4:
				return TPokerRoleState.EFS_INACTIVE;
			case 8:
				return TPokerRoleState.EFS_LOSE;
			case 16:
				return TPokerRoleState.EFS_QUIT;
			default:
				source.ThrowEnumException(typeof (TPokerRoleState), value);
				break;
			}
			// This is reached only if ThrowEnumException returns. EFS_NULL maps to 1 on the wire,
			// not 0.
			return TPokerRoleState.EFS_NULL;
		}

		static void Write(TRobotLuaEvent value, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (value)
			{
			case TRobotLuaEvent.EVENT_NONE:
				ProtoWriter.WriteInt32((int)TRobotLuaEvent.EVENT_NONE, dest);
				break;

			case TRobotLuaEvent.EVENT_SITDOWN:
				ProtoWriter.WriteInt32((int)TRobotLuaEvent.EVENT_SITDOWN, dest);
				break;

			case TRobotLuaEvent.EVENT_READY:
				ProtoWriter.WriteInt32((int)TRobotLuaEvent.EVENT_READY, dest);
				break;

			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		static TRobotLuaEvent Read(TRobotLuaEvent existingValue, ProtoReader source)
		{
			// Accepts 0 to 2 only. Any larger value throws instead of being treated as EVENT_NONE.
			int value = source.ReadInt32();
			switch (value)
			{
			case 0:
				return TRobotLuaEvent.EVENT_NONE;
			case 1:
				return TRobotLuaEvent.EVENT_SITDOWN;
			case 2:
				return TRobotLuaEvent.EVENT_READY;
			default:
				source.ThrowEnumException(typeof (TRobotLuaEvent), value);
				break;
			}
			return TRobotLuaEvent.EVENT_NONE;
		}

		static void Write(TSyncDataType value, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (value)
			{
			// SYNC_DATA_START and SYNC_DATA_END are valid payloads and are written, not treated as
			// bounds.
			case TSyncDataType.SYNC_DATA_START:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_START, dest);
				break;

			case TSyncDataType.SYNC_DATA_POSITION:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_POSITION, dest);
				break;

			case TSyncDataType.SYNC_DATA_ROTATION:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_ROTATION, dest);
				break;

			case TSyncDataType.SYNC_DATA_SIZE:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_SIZE, dest);
				break;

			case TSyncDataType.SYNC_DATA_SCALE:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_SCALE, dest);
				break;

			case TSyncDataType.SYNC_DATA_BLENDSHAPE:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_BLENDSHAPE, dest);
				break;

			case TSyncDataType.SYNC_DATA_BONEDPOSITION:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_BONEDPOSITION, dest);
				break;

			case TSyncDataType.SYNC_DATA_BONEDROTATION:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_BONEDROTATION, dest);
				break;

			case TSyncDataType.SYNC_DATA_BONEDSIZE:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_BONEDSIZE, dest);
				break;

			case TSyncDataType.SYNC_DATA_BONEDSCALE:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_BONEDSCALE, dest);
				break;

			case TSyncDataType.SYNC_DATA_ANIMEVENT:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_ANIMEVENT, dest);
				break;

			case TSyncDataType.SYNC_DATA_TERRAINPATCH:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_TERRAINPATCH, dest);
				break;

			case TSyncDataType.SYNC_DATA_TERRAINHOLE:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_TERRAINHOLE, dest);
				break;

			case TSyncDataType.SYNC_DATA_GRASSPLACE:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_GRASSPLACE, dest);
				break;

			case TSyncDataType.SYNC_DATA_MODIFY_GRASS:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_MODIFY_GRASS, dest);
				break;

			case TSyncDataType.SYNC_DATA_STATUSEVENT:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_STATUSEVENT, dest);
				break;

			case TSyncDataType.SYNC_DATA_CUSTOMEVENT:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_CUSTOMEVENT, dest);
				break;

			case TSyncDataType.SYNC_DATA_END:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DATA_END, dest);
				break;

			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		static TSyncDataType Read(TSyncDataType existingValue, ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
			// The values 0–17 are contiguous. SYNC_DATA_START and SYNC_DATA_END are ordinary
			// values here and are read like any other.
			case 0:
				return TSyncDataType.SYNC_DATA_START;
			case 1:
				return TSyncDataType.SYNC_DATA_POSITION;
			case 2:
				return TSyncDataType.SYNC_DATA_ROTATION;
			case 3:
				return TSyncDataType.SYNC_DATA_SIZE;
			case 4:
				return TSyncDataType.SYNC_DATA_SCALE;
			case 5:
				return TSyncDataType.SYNC_DATA_BLENDSHAPE;
			case 6:
				return TSyncDataType.SYNC_DATA_BONEDPOSITION;
			case 7:
				return TSyncDataType.SYNC_DATA_BONEDROTATION;
			case 8:
				return TSyncDataType.SYNC_DATA_BONEDSIZE;
			case 9:
				return TSyncDataType.SYNC_DATA_BONEDSCALE;
			case 10:
				return TSyncDataType.SYNC_DATA_ANIMEVENT;
			case 11:
				return TSyncDataType.SYNC_DATA_TERRAINPATCH;
			case 12:
				return TSyncDataType.SYNC_DATA_TERRAINHOLE;
			case 13:
				return TSyncDataType.SYNC_DATA_GRASSPLACE;
			case 14:
				return TSyncDataType.SYNC_DATA_MODIFY_GRASS;
			case 15:
				return TSyncDataType.SYNC_DATA_STATUSEVENT;
			case 16:
				return TSyncDataType.SYNC_DATA_CUSTOMEVENT;
			case 17:
				return TSyncDataType.SYNC_DATA_END;
			default:
				source.ThrowEnumException(typeof (TSyncDataType), value);
				break;
			}
			return TSyncDataType.SYNC_DATA_START;
		}

		static void Write(TTexasPokerState value, ProtoWriter dest)
		{
			// This uses the same field-1 varint layout as every enum writer in this class. The
			// reading side expects exactly this header.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (value)
			{
			case TTexasPokerState.EPS_NULL:
				ProtoWriter.WriteInt32((int)TTexasPokerState.EPS_NULL, dest);
				break;

			case TTexasPokerState.EPS_START:
				ProtoWriter.WriteInt32((int)TTexasPokerState.EPS_START, dest);
				break;

			case TTexasPokerState.EPS_SMALLBLIND:
				ProtoWriter.WriteInt32((int)TTexasPokerState.EPS_SMALLBLIND, dest);
				break;

			case TTexasPokerState.EPS_BIGBLIND:
				ProtoWriter.WriteInt32((int)TTexasPokerState.EPS_BIGBLIND, dest);
				break;

			case TTexasPokerState.EPS_BUTTON:
				ProtoWriter.WriteInt32((int)TTexasPokerState.EPS_BUTTON, dest);
				break;

			case TTexasPokerState.EPS_CALL:
				ProtoWriter.WriteInt32((int)TTexasPokerState.EPS_CALL, dest);
				break;

			case TTexasPokerState.EPS_ALLIN:
				ProtoWriter.WriteInt32((int)TTexasPokerState.EPS_ALLIN, dest);
				break;

			case TTexasPokerState.EPS_FOLD:
				ProtoWriter.WriteInt32((int)TTexasPokerState.EPS_FOLD, dest);
				break;

			case TTexasPokerState.EPS_CHECK:
				ProtoWriter.WriteInt32((int)TTexasPokerState.EPS_CHECK, dest);
				break;

			case TTexasPokerState.EPS_RAISE:
				ProtoWriter.WriteInt32((int)TTexasPokerState.EPS_RAISE, dest);
				break;

			case TTexasPokerState.EPS_WIN:
				ProtoWriter.WriteInt32((int)TTexasPokerState.EPS_WIN, dest);
				break;

			case TTexasPokerState.EPS_LOSE:
				ProtoWriter.WriteInt32((int)TTexasPokerState.EPS_LOSE, dest);
				break;

			case TTexasPokerState.EPS_TIE:
				ProtoWriter.WriteInt32((int)TTexasPokerState.EPS_TIE, dest);
				break;

			case TTexasPokerState.EPS_LEAVE:
				ProtoWriter.WriteInt32((int)TTexasPokerState.EPS_LEAVE, dest);
				break;

			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		static TTexasPokerState Read(TTexasPokerState existingValue, ProtoReader source)
		{
			// The values 0–13 are contiguous. A new state must be added to both switches with the
			// same number, or it will throw on one side.
			int value = source.ReadInt32();
			switch (value)
			{
			case 0:
				return TTexasPokerState.EPS_NULL;
			case 1:
				return TTexasPokerState.EPS_START;
			case 2:
				return TTexasPokerState.EPS_SMALLBLIND;
			case 3:
				return TTexasPokerState.EPS_BIGBLIND;
			case 4:
				return TTexasPokerState.EPS_BUTTON;
			case 5:
				return TTexasPokerState.EPS_CALL;
			case 6:
				return TTexasPokerState.EPS_ALLIN;
			case 7:
				return TTexasPokerState.EPS_FOLD;
			case 8:
				return TTexasPokerState.EPS_CHECK;
			case 9:
				return TTexasPokerState.EPS_RAISE;
			case 10:
				return TTexasPokerState.EPS_WIN;
			case 11:
				return TTexasPokerState.EPS_LOSE;
			case 12:
				return TTexasPokerState.EPS_TIE;
			case 13:
				return TTexasPokerState.EPS_LEAVE;
			default:
				source.ThrowEnumException(typeof (TTexasPokerState), value);
				break;
			}
			return TTexasPokerState.EPS_NULL;
		}

		static void Write(TUdpControlCmd value, ProtoWriter dest)
		{
			// Only SYN and ACK are writable. Any other value throws after the header has been
			// written.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (value)
			{
			case TUdpControlCmd.EUDP_CONTROLL_SYN:
				ProtoWriter.WriteInt32((int)TUdpControlCmd.EUDP_CONTROLL_SYN, dest);
				break;

			case TUdpControlCmd.EUDP_CONTROLL_ACK:
				ProtoWriter.WriteInt32((int)TUdpControlCmd.EUDP_CONTROLL_ACK, dest);
				break;

			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		static TUdpControlCmd Read(TUdpControlCmd existingValue, ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
			// Numbering starts at 1, so a 0 on the wire throws instead of mapping to a default
			// member.
			case 1:
				return TUdpControlCmd.EUDP_CONTROLL_SYN;
			case 2:
				return TUdpControlCmd.EUDP_CONTROLL_ACK;
			default:
				source.ThrowEnumException(typeof (TUdpControlCmd), value);
				break;
			}
			return TUdpControlCmd.EUDP_CONTROLL_SYN;
		}

		static void Write(TUdpControlFlag value, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (value)
			{
			// Each flag is written alone. Setting both bits gives a value that matches neither
			// case and throws.
			case TUdpControlFlag.EUDP_CONTROLL_CRC:
				ProtoWriter.WriteInt32((int)TUdpControlFlag.EUDP_CONTROLL_CRC, dest);
				break;

			case TUdpControlFlag.EUDP_CONTROLL_ENCRYPT:
				ProtoWriter.WriteInt32((int)TUdpControlFlag.EUDP_CONTROLL_ENCRYPT, dest);
				break;

			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		static TUdpControlFlag Read(TUdpControlFlag existingValue, ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
			// Only the single values 1 and 128 are accepted. A combined value, 1|128 = 129, throws
			// here, just as it does in Write. As a varint, 128 takes two bytes (0x80 0x01), while
			// 1 takes one.
			case 1:
				return TUdpControlFlag.EUDP_CONTROLL_CRC;
			case 128:
				return TUdpControlFlag.EUDP_CONTROLL_ENCRYPT;
			default:
				source.ThrowEnumException(typeof (TUdpControlFlag), value);
				break;
			}
			return TUdpControlFlag.EUDP_CONTROLL_CRC;
		}

		static void Write(TViewState value, ProtoWriter dest)
		{
			// Only UI_PREVIEW and UI_MAINMENU are writable. Any other value throws after the
			// header has been written.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (value)
			{
			case TViewState.UI_PREVIEW:
				ProtoWriter.WriteInt32((int)TViewState.UI_PREVIEW, dest);
				break;

			case TViewState.UI_MAINMENU:
				ProtoWriter.WriteInt32((int)TViewState.UI_MAINMENU, dest);
				break;

			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		static TViewState Read(TViewState existingValue, ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
			// Numbering starts at 1, so a 0 on the wire throws. The fallback return below is
			// UI_PREVIEW, not a zero value.
			case 1:
				return TViewState.UI_PREVIEW;
			case 2:
				return TViewState.UI_MAINMENU;
			default:
				source.ThrowEnumException(typeof (TViewState), value);
				break;
			}
			return TViewState.UI_PREVIEW;
		}

		/// <summary>
		/// Maps a runtime type to the key used by Serialize and Deserialize.
		/// </summary>
		protected override int GetKeyImpl(Type type)
		{
			int num;
			// The lookup is by exact Type, so a derived type or a type not listed in knownTypes
			// gets -1.
			if (knownTypes.TryGetValue(type, out num))
			{
				return num;
			}
			// Returning -1 tells the protobuf-net TypeModel that this model does not handle the
			// type.
			return -1;
		}

		/// <summary>
		/// Dispatches to the typed Write for the given key. The key and the runtime type of value
		/// must agree.
		/// </summary>
		protected override void Serialize(int key, object value, ProtoWriter dest)
		{
			// An unmatched key falls through and writes nothing, with no error. For the enum keys,
			// a null value throws NullReferenceException on unboxing, and a value of the wrong
			// type throws InvalidCastException.
			switch (key)
			{
			case 0:
				Write((TAttribType)value, dest);
				break;
			case 1:
				Write((MsgAddPourRes)value, dest);
				break;
			case 2:
				Write((MsgAskforCardsRes)value, dest);
				break;
			case 3:
				Write((MsgBlackJackCard)value, dest);
				break;
			case 4:
				Write((MsgBlackjackPlayerInfo)value, dest);
				break;
			case 5:
				Write((MsgBlackJackPourList)value, dest);
				break;
			case 6:
				Write((MsgBlackjackRoomInfo)value, dest);
				break;
			case 7:
				Write((MsgBool)value, dest);
				break;
			case 8:
				Write((MsgCBJRankInfo)value, dest);
				break;
			case 9:
				Write((MsgCBJRankInfoList)value, dest);
				break;
			case 10:
				Write((MsgChampionship)value, dest);
				break;
			case 11:
				Write((MsgChampionshipList)value, dest);
				break;
			case 12:
				Write((MsgChat)value, dest);
				break;
			case 13:
				Write((MsgCheckState)value, dest);
				break;
			case 14:
				Write((MsgCommonMail)value, dest);
				break;
			case 15:
				Write((MsgCreatePlayer)value, dest);
				break;
			case 16:
				Write((MsgDeleteMail)value, dest);
				break;
			case 17:
				Write((MsgEnterGame)value, dest);
				break;
			case 18:
				Write((MsgFriendBase)value, dest);
				break;
			case 19:
				Write((MsgFriendDetail)value, dest);
				break;
			case 20:
				Write((MsgFriendGift)value, dest);
				break;
			case 21:
				Write((MsgFriendGiftResult)value, dest);
				break;
			case 22:
				Write((MsgFriendList)value, dest);
				break;
			case 23:
				Write((MsgGainReward)value, dest);
				break;
			case 24:
				Write((MsgInt32)value, dest);
				break;
			case 25:
				Write((MsgInt64)value, dest);
				break;
			case 26:
				Write((MsgInviteEnter)value, dest);
				break;
			case 27:
				Write((MsgKPI)value, dest);
				break;
			case 28:
				Write((MsgKPICount)value, dest);
				break;
			case 29:
				Write((MsgLoadPlayer)value, dest);
				break;
			case 30:
				Write((MsgLogin)value, dest);
				break;
			case 31:
				Write((MsgLookMail)value, dest);
				break;
			case 32:
				Write((MsgMailList)value, dest);
				break;
			case 33:
				Write((MsgPart)value, dest);
				break;
			case 34:
				Write((MsgPlayerInfo)value, dest);
				break;
			case 35:
				Write((MsgPour)value, dest);
				break;
			case 36:
				Write((MsgPrizePool)value, dest);
				break;
			case 37:
				Write((MsgRankingPlayer)value, dest);
				break;
			case 38:
				Write((MsgRankingTop)value, dest);
				break;
			case 39:
				Write((MsgRequestList)value, dest);
				break;
			case 40:
				Write((MsgRequestMail)value, dest);
				break;
			case 41:
				Write((MsgReward)value, dest);
				break;
			case 42:
				Write((MsgRoleAction)value, dest);
				break;
			case 43:
				Write((MsgRoomInfo)value, dest);
				break;
			case 44:
				Write((MsgRoomInfoList)value, dest);
				break;
			case 45:
				Write((MsgRoulette)value, dest);
				break;
			case 46:
				Write((MsgSession)value, dest);
				break;
			case 47:
				Write((MsgSetSession)value, dest);
				break;
			case 48:
				Write((MsgShopBonusInfo)value, dest);
				break;
			case 49:
				Write((MsgShopInfo)value, dest);
				break;
			case 50:
				Write((MsgString)value, dest);
				break;
			case 51:
				Write((MsgSystemMail)value, dest);
				break;
			case 52:
				Write((MsgSystemTemplate)value, dest);
				break;
			case 53:
				Write((MsgTexasPokerPlayerInfo)value, dest);
				break;
			case 54:
				Write((MsgTexasPokerRoomInfo)value, dest);
				break;
			case 55:
				Write((MsgTip)value, dest);
				break;
			case 56:
				Write((MsgViewerlist)value, dest);
				break;
			case 57:
				Write((MsgVLP)value, dest);
				break;
			case 58:
				Write((TBlackJackState)value, dest);
				break;
			case 59:
				Write((TCardsType)value, dest);
				break;
			case 60:
				Write((TChannel)value, dest);
				break;
			case 61:
				Write((TConditionType)value, dest);
				break;
			case 62:
				Write((TErrorType)value, dest);
				break;
			case 63:
				Write((TEvent)value, dest);
				break;
			case 64:
				Write((TKPIType)value, dest);
				break;
			case 65:
				Write((TMailType)value, dest);
				break;
			case 66:
				Write((TMsgChannel)value, dest);
				break;
			case 67:
				Write((TPlayerFlagBit)value, dest);
				break;
			case 68:
				Write((TPokerModle)value, dest);
				break;
			case 69:
				Write((TPokerRoleState)value, dest);
				break;
			case 70:
				Write((TRobotLuaEvent)value, dest);
				break;
			case 71:
				Write((TSyncDataType)value, dest);
				break;
			case 72:
				Write((TTexasPokerState)value, dest);
				break;
			case 73:
				Write((TUdpControlCmd)value, dest);
				break;
			case 74:
				Write((TUdpControlFlag)value, dest);
				break;
			case 75:
				Write((TViewState)value, dest);
				break;
			}
		}

		/// <summary>
		/// Dispatches to the typed Read for the given key and returns the result boxed.
		/// </summary>
		protected override object Deserialize(int key, object value, ProtoReader source)
		{
			// The key is expected to come from GetKeyImpl. A non-null value of a different type
			// than the key's cast throws InvalidCastException.
			switch (key)
			{
			// Key 0 and keys 58–75 are enums, so they go through the _N helpers, which handle a
			// null boxed value. Message classes at keys 1–57 can be cast from null directly.
			case 0:
				return _0(value, source);
			case 1:
				return Read((MsgAddPourRes)value, source);
			case 2:
				return Read((MsgAskforCardsRes)value, source);
			case 3:
				return Read((MsgBlackJackCard)value, source);
			case 4:
				return Read((MsgBlackjackPlayerInfo)value, source);
			case 5:
				return Read((MsgBlackJackPourList)value, source);
			case 6:
				return Read((MsgBlackjackRoomInfo)value, source);
			case 7:
				return Read((MsgBool)value, source);
			case 8:
				return Read((MsgCBJRankInfo)value, source);
			case 9:
				return Read((MsgCBJRankInfoList)value, source);
			case 10:
				return Read((MsgChampionship)value, source);
			case 11:
				return Read((MsgChampionshipList)value, source);
			case 12:
				return Read((MsgChat)value, source);
			case 13:
				return Read((MsgCheckState)value, source);
			case 14:
				return Read((MsgCommonMail)value, source);
			case 15:
				return Read((MsgCreatePlayer)value, source);
			case 16:
				return Read((MsgDeleteMail)value, source);
			case 17:
				return Read((MsgEnterGame)value, source);
			case 18:
				return Read((MsgFriendBase)value, source);
			case 19:
				return Read((MsgFriendDetail)value, source);
			case 20:
				return Read((MsgFriendGift)value, source);
			case 21:
				return Read((MsgFriendGiftResult)value, source);
			case 22:
				return Read((MsgFriendList)value, source);
			case 23:
				return Read((MsgGainReward)value, source);
			case 24:
				return Read((MsgInt32)value, source);
			case 25:
				return Read((MsgInt64)value, source);
			case 26:
				return Read((MsgInviteEnter)value, source);
			case 27:
				return Read((MsgKPI)value, source);
			case 28:
				return Read((MsgKPICount)value, source);
			case 29:
				return Read((MsgLoadPlayer)value, source);
			case 30:
				return Read((MsgLogin)value, source);
			case 31:
				return Read((MsgLookMail)value, source);
			case 32:
				return Read((MsgMailList)value, source);
			case 33:
				return Read((MsgPart)value, source);
			case 34:
				return Read((MsgPlayerInfo)value, source);
			case 35:
				return Read((MsgPour)value, source);
			case 36:
				return Read((MsgPrizePool)value, source);
			case 37:
				return Read((MsgRankingPlayer)value, source);
			case 38:
				return Read((MsgRankingTop)value, source);
			case 39:
				return Read((MsgRequestList)value, source);
			case 40:
				return Read((MsgRequestMail)value, source);
			case 41:
				return Read((MsgReward)value, source);
			case 42:
				return Read((MsgRoleAction)value, source);
			case 43:
				return Read((MsgRoomInfo)value, source);
			case 44:
				return Read((MsgRoomInfoList)value, source);
			case 45:
				return Read((MsgRoulette)value, source);
			case 46:
				return Read((MsgSession)value, source);
			case 47:
				return Read((MsgSetSession)value, source);
			case 48:
				return Read((MsgShopBonusInfo)value, source);
			case 49:
				return Read((MsgShopInfo)value, source);
			case 50:
				return Read((MsgString)value, source);
			case 51:
				return Read((MsgSystemMail)value, source);
			case 52:
				return Read((MsgSystemTemplate)value, source);
			case 53:
				return Read((MsgTexasPokerPlayerInfo)value, source);
			case 54:
				return Read((MsgTexasPokerRoomInfo)value, source);
			case 55:
				return Read((MsgTip)value, source);
			case 56:
				return Read((MsgViewerlist)value, source);
			case 57:
				return Read((MsgVLP)value, source);
			case 58:
				return _58(value, source);
			case 59:
				return _59(value, source);
			case 60:
				return _60(value, source);
			case 61:
				return _61(value, source);
			case 62:
				return _62(value, source);
			case 63:
				return _63(value, source);
			case 64:
				return _64(value, source);
			case 65:
				return _65(value, source);
			case 66:
				return _66(value, source);
			case 67:
				return _67(value, source);
			case 68:
				return _68(value, source);
			case 69:
				return _69(value, source);
			case 70:
				return _70(value, source);
			case 71:
				return _71(value, source);
			case 72:
				return _72(value, source);
			case 73:
				return _73(value, source);
			case 74:
				return _74(value, source);
			case 75:
				return _75(value, source);
			}
			// Any key outside 0–75 returns null instead of throwing.
			return null;
		}

		/// <summary>
		/// Enums arrive boxed in object, and unboxing null with a direct cast throws
		/// NullReferenceException. So a null existingValue is replaced by default(TAttribType), the
		/// enum's zero value, before the typed Read is called.
		/// </summary>
		internal static object _0(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TAttribType)existingValue, source);
			}
			return Read(default(TAttribType), source);
		}

		/// <summary>
		/// Same null guard as _0, here for TBlackJackState. Each _N helper serves the Deserialize
		/// key of the same number.
		/// </summary>
		internal static object _58(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TBlackJackState)existingValue, source);
			}
			return Read(default(TBlackJackState), source);
		}

		internal static object _59(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TCardsType)existingValue, source);
			}
			return Read(default(TCardsType), source);
		}

		internal static object _60(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TChannel)existingValue, source);
			}
			return Read(default(TChannel), source);
		}

		internal static object _61(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TConditionType)existingValue, source);
			}
			return Read(default(TConditionType), source);
		}

		internal static object _62(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TErrorType)existingValue, source);
			}
			return Read(default(TErrorType), source);
		}

		internal static object _63(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TEvent)existingValue, source);
			}
			return Read(default(TEvent), source);
		}

		internal static object _64(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TKPIType)existingValue, source);
			}
			return Read(default(TKPIType), source);
		}

		internal static object _65(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TMailType)existingValue, source);
			}
			return Read(default(TMailType), source);
		}

		internal static object _66(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TMsgChannel)existingValue, source);
			}
			return Read(default(TMsgChannel), source);
		}

		internal static object _67(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TPlayerFlagBit)existingValue, source);
			}
			return Read(default(TPlayerFlagBit), source);
		}

		/// <summary>
		/// Same null guard as _0, here for TPokerModle, key 68.
		/// </summary>
		internal static object _68(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TPokerModle)existingValue, source);
			}
			return Read(default(TPokerModle), source);
		}

		/// <summary>
		/// Same null guard as _0, here for TPokerRoleState, key 69. Its zero value is not a valid
		/// wire value, but it is never written.
		/// </summary>
		internal static object _69(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TPokerRoleState)existingValue, source);
			}
			return Read(default(TPokerRoleState), source);
		}

		internal static object _70(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TRobotLuaEvent)existingValue, source);
			}
			return Read(default(TRobotLuaEvent), source);
		}

		/// <summary>
		/// Same null guard as _0, here for TSyncDataType, key 71.
		/// </summary>
		internal static object _71(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TSyncDataType)existingValue, source);
			}
			return Read(default(TSyncDataType), source);
		}

		internal static object _72(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TTexasPokerState)existingValue, source);
			}
			return Read(default(TTexasPokerState), source);
		}

		/// <summary>
		/// Same null guard as _0, here for TUdpControlCmd, key 73.
		/// </summary>
		internal static object _73(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TUdpControlCmd)existingValue, source);
			}
			return Read(default(TUdpControlCmd), source);
		}
	}
}
