/*
 * Converts a set of game enums to and from protobuf varint fields, and routes whole-object
 * serialize and deserialize calls to per-type Write and Read methods by an integer key. GetKeyImpl
 * turns a runtime Type into that key through the knownTypes dictionary, and Serialize and
 * Deserialize switch on the key to pick the overload. Each enum Write emits field 1 as a varint
 * holding the member's integer value. Each Read takes one Int32 and maps it back through an
 * explicit table, throwing on any number not in the table. Deserialize sends some keys through
 * small _N helpers that swap a null existing value for the type's default before calling Read.
 */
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
		/// Writes a TPokerModle as field 1 with the varint wire type. Each case writes the member's
		/// own integer, and Read below turns that integer back by number, so the two tables have to
		/// stay in step whenever a member is added or renumbered.
		/// </summary>
		static void Write(TPokerModle value, ProtoWriter dest)
		{
			// Field 1 with WireType.Variant is encoded as the single tag byte 0x08, which is the
			// field number shifted left three bits plus wire type 0. The header goes out before
			// the value is checked, so a rejected value still leaves it in dest.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// One case per named member, rather than a single cast, so that an unnamed integer
			// cast to the enum is rejected instead of being written.
			switch (value)
			{
			case TPokerModle.POKER_NULL:
				ProtoWriter.WriteInt32((int)TPokerModle.POKER_NULL, dest);
				break;

			case TPokerModle.POKER_HIGT_CARD:
				ProtoWriter.WriteInt32((int)TPokerModle.POKER_HIGT_CARD, dest);
				break;

			case TPokerModle.POKER_ONE_PAIR:
				ProtoWriter.WriteInt32((int)TPokerModle.POKER_ONE_PAIR, dest);
				break;

			case TPokerModle.POKER_TWO_PAIRS:
				ProtoWriter.WriteInt32((int)TPokerModle.POKER_TWO_PAIRS, dest);
				break;

			case TPokerModle.POKER_THREE_KIND:
				ProtoWriter.WriteInt32((int)TPokerModle.POKER_THREE_KIND, dest);
				break;

			case TPokerModle.POKER_STRAIGHT:
				ProtoWriter.WriteInt32((int)TPokerModle.POKER_STRAIGHT, dest);
				break;

			case TPokerModle.POKER_FLUSH:
				ProtoWriter.WriteInt32((int)TPokerModle.POKER_FLUSH, dest);
				break;

			case TPokerModle.POKER_FULL_HOUSE:
				ProtoWriter.WriteInt32((int)TPokerModle.POKER_FULL_HOUSE, dest);
				break;

			case TPokerModle.POKER_FOUR_KIND:
				ProtoWriter.WriteInt32((int)TPokerModle.POKER_FOUR_KIND, dest);
				break;

			case TPokerModle.POKER_STRAIGHT_FLUSH:
				ProtoWriter.WriteInt32((int)TPokerModle.POKER_STRAIGHT_FLUSH, dest);
				break;

			case TPokerModle.POKER_ROYAL_FLUSH:
				ProtoWriter.WriteInt32((int)TPokerModle.POKER_ROYAL_FLUSH, dest);
				break;

			// Reached for any value that is not one of the eleven named members.
			// ThrowEnumException raises the error in place of a value.
			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		/// <summary>
		/// Reads one varint and maps 0 through 10 to the eleven members in order. existingValue is
		/// not consulted, so the result depends only on the wire. For example, a wire value of 6
		/// returns POKER_FLUSH, while 11 or -1 throws.
		/// </summary>
		static TPokerModle Read(TPokerModle existingValue, ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
			case 0:
				return TPokerModle.POKER_NULL;
			case 1:
				return TPokerModle.POKER_HIGT_CARD;
			case 2:
				return TPokerModle.POKER_ONE_PAIR;
			case 3:
				return TPokerModle.POKER_TWO_PAIRS;
			case 4:
				return TPokerModle.POKER_THREE_KIND;
			case 5:
				return TPokerModle.POKER_STRAIGHT;
			case 6:
				return TPokerModle.POKER_FLUSH;
			case 7:
				return TPokerModle.POKER_FULL_HOUSE;
			case 8:
				return TPokerModle.POKER_FOUR_KIND;
			case 9:
				return TPokerModle.POKER_STRAIGHT_FLUSH;
			case 10:
				return TPokerModle.POKER_ROYAL_FLUSH;
			default:
				// The exception carries both the target type and the number that was read, so the
				// caller can tell which field held the bad value.
				source.ThrowEnumException(typeof (TPokerModle), value);
				break;
			}
			// Runs only if the throw above returns. It gives the member that wire value 0 maps to.
			return TPokerModle.POKER_NULL;
		}

		/// <summary>
		/// Same shape as the other Writes: the header for field 1, then the member's integer as a
		/// varint.
		/// </summary>
		static void Write(TPokerRoleState value, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (value)
			{
			// Only the five single states are written; a combined value such as
			// ROLE_MAKERS|ROLE_BIG_POUR falls to the default and throws.
			case TPokerRoleState.ROLE_NORMAL:
				ProtoWriter.WriteInt32((int)TPokerRoleState.ROLE_NORMAL, dest);
				break;

			case TPokerRoleState.ROLE_MAKERS:
				ProtoWriter.WriteInt32((int)TPokerRoleState.ROLE_MAKERS, dest);
				break;

			case TPokerRoleState.ROLE_LESS_POUR:
				ProtoWriter.WriteInt32((int)TPokerRoleState.ROLE_LESS_POUR, dest);
				break;

			case TPokerRoleState.ROLE_BIG_POUR:
				ProtoWriter.WriteInt32((int)TPokerRoleState.ROLE_BIG_POUR, dest);
				break;

			case TPokerRoleState.ROLE_ABANDON:
				ProtoWriter.WriteInt32((int)TPokerRoleState.ROLE_ABANDON, dest);
				break;

			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		/// <summary>
		/// Wire values are powers of two, 1, 2, 4, 8 and 16, one for each member. A 0, or a value
		/// like 3 that joins two of them, is not in the table and throws. existingValue is ignored.
		/// </summary>
		static TPokerRoleState Read(TPokerRoleState existingValue, ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
			case 1:
				return TPokerRoleState.ROLE_NORMAL;
			case 2:
				return TPokerRoleState.ROLE_MAKERS;
			case 4:
				return TPokerRoleState.ROLE_LESS_POUR;
			case 8:
				return TPokerRoleState.ROLE_BIG_POUR;
			case 16:
				return TPokerRoleState.ROLE_ABANDON;
			default:
				source.ThrowEnumException(typeof (TPokerRoleState), value);
				break;
			}
			// This is reached only if ThrowEnumException returns. ROLE_NORMAL maps to 1 on the wire,
			// not 0.
			return TPokerRoleState.ROLE_NORMAL;
		}

		/// <summary>
		/// Three members can be written. Any other value reaches ThrowEnumException after the
		/// header is already in dest.
		/// </summary>
		static void Write(TRobotLuaEvent value, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (value)
			{
			case TRobotLuaEvent.ROBOT_EVENT_INVALID:
				ProtoWriter.WriteInt32((int)TRobotLuaEvent.ROBOT_EVENT_INVALID, dest);
				break;

			case TRobotLuaEvent.ROBOT_EVENT_REGSTEREVENT:
				ProtoWriter.WriteInt32((int)TRobotLuaEvent.ROBOT_EVENT_REGSTEREVENT, dest);
				break;

			case TRobotLuaEvent.ROBOT_EVENT_USEITEM:
				ProtoWriter.WriteInt32((int)TRobotLuaEvent.ROBOT_EVENT_USEITEM, dest);
				break;

			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		/// <summary>
		/// existingValue plays no part; a wire value of 1, for example, returns
		/// ROBOT_EVENT_REGSTEREVENT.
		/// </summary>
		static TRobotLuaEvent Read(TRobotLuaEvent existingValue, ProtoReader source)
		{
			// Accepts 0 to 2 only. Any larger value throws instead of being treated as ROBOT_EVENT_INVALID.
			int value = source.ReadInt32();
			switch (value)
			{
			case 0:
				return TRobotLuaEvent.ROBOT_EVENT_INVALID;
			case 1:
				return TRobotLuaEvent.ROBOT_EVENT_REGSTEREVENT;
			case 2:
				return TRobotLuaEvent.ROBOT_EVENT_USEITEM;
			default:
				source.ThrowEnumException(typeof (TRobotLuaEvent), value);
				break;
			}
			// A fallback that runs only after a ThrowEnumException that returns. It matches wire
			// value 0.
			return TRobotLuaEvent.ROBOT_EVENT_INVALID;
		}

		/// <summary>
		/// Eighteen members, each written as field 1 with its integer. Anything else throws after
		/// the header.
		/// </summary>
		static void Write(TSyncDataType value, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (value)
			{
			case TSyncDataType.SYNC_LEADER_HERO_ID:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_LEADER_HERO_ID, dest);
				break;

			case TSyncDataType.SYNC_ROLE_NAME:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_ROLE_NAME, dest);
				break;

			case TSyncDataType.SYNC_ROLE_LEVEL:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_ROLE_LEVEL, dest);
				break;

			case TSyncDataType.SYNC_FRIEND_FIGHT_COUNT:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_FRIEND_FIGHT_COUNT, dest);
				break;

			case TSyncDataType.SYNC_MONEY:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_MONEY, dest);
				break;

			case TSyncDataType.SYNC_ADD_MONEY:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_ADD_MONEY, dest);
				break;

			case TSyncDataType.SYNC_LEVEL:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_LEVEL, dest);
				break;

			case TSyncDataType.SYNC_ARENA_COUNT:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_ARENA_COUNT, dest);
				break;

			case TSyncDataType.SYNC_FRIEND_COUNT:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_FRIEND_COUNT, dest);
				break;

			case TSyncDataType.SYNC_ADD_RMB:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_ADD_RMB, dest);
				break;

			case TSyncDataType.SYNC_ADD_FRIEND:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_ADD_FRIEND, dest);
				break;

			case TSyncDataType.SYNC_ADD_BLACK:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_ADD_BLACK, dest);
				break;

			case TSyncDataType.SYNC_DEL_FRIEND:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DEL_FRIEND, dest);
				break;

			case TSyncDataType.SYNC_DEL_BLACK:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_DEL_BLACK, dest);
				break;

			case TSyncDataType.SYNC_PVP_SCORE:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_PVP_SCORE, dest);
				break;

			case TSyncDataType.SYNC_ROLE_STATE:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_ROLE_STATE, dest);
				break;

			case TSyncDataType.SYNC_ARENA_RANKING:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_ARENA_RANKING, dest);
				break;

			case TSyncDataType.SYNC_BUILD_LEVEL:
				ProtoWriter.WriteInt32((int)TSyncDataType.SYNC_BUILD_LEVEL, dest);
				break;

			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		/// <summary>
		/// Maps wire numbers by position and ignores existingValue. A wire value of 9 gives
		/// SYNC_ADD_RMB, and 18 throws.
		/// </summary>
		static TSyncDataType Read(TSyncDataType existingValue, ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
			// The values 0–17 are contiguous.
			case 0:
				return TSyncDataType.SYNC_LEADER_HERO_ID;
			case 1:
				return TSyncDataType.SYNC_ROLE_NAME;
			case 2:
				return TSyncDataType.SYNC_ROLE_LEVEL;
			case 3:
				return TSyncDataType.SYNC_FRIEND_FIGHT_COUNT;
			case 4:
				return TSyncDataType.SYNC_MONEY;
			case 5:
				return TSyncDataType.SYNC_ADD_MONEY;
			case 6:
				return TSyncDataType.SYNC_LEVEL;
			case 7:
				return TSyncDataType.SYNC_ARENA_COUNT;
			case 8:
				return TSyncDataType.SYNC_FRIEND_COUNT;
			case 9:
				return TSyncDataType.SYNC_ADD_RMB;
			case 10:
				return TSyncDataType.SYNC_ADD_FRIEND;
			case 11:
				return TSyncDataType.SYNC_ADD_BLACK;
			case 12:
				return TSyncDataType.SYNC_DEL_FRIEND;
			case 13:
				return TSyncDataType.SYNC_DEL_BLACK;
			case 14:
				return TSyncDataType.SYNC_PVP_SCORE;
			case 15:
				return TSyncDataType.SYNC_ROLE_STATE;
			case 16:
				return TSyncDataType.SYNC_ARENA_RANKING;
			case 17:
				return TSyncDataType.SYNC_BUILD_LEVEL;
			default:
				source.ThrowEnumException(typeof (TSyncDataType), value);
				break;
			}
			// A fallback that runs only if the throw returns. This is the member for wire value 0.
			return TSyncDataType.SYNC_LEADER_HERO_ID;
		}

		/// <summary>
		/// Fourteen members. The case order here is the same order Read uses for the wire numbers 0
		/// to 13.
		/// </summary>
		static void Write(TTexasPokerState value, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (value)
			{
			case TTexasPokerState.TexasPokerStateStartGame:
				ProtoWriter.WriteInt32((int)TTexasPokerState.TexasPokerStateStartGame, dest);
				break;

			case TTexasPokerState.TexasPokerStateStartPerflop:
				ProtoWriter.WriteInt32((int)TTexasPokerState.TexasPokerStateStartPerflop, dest);
				break;

			case TTexasPokerState.TexasPokerStateOneAction:
				ProtoWriter.WriteInt32((int)TTexasPokerState.TexasPokerStateOneAction, dest);
				break;

			case TTexasPokerState.TexasPokerStateEndPerflop:
				ProtoWriter.WriteInt32((int)TTexasPokerState.TexasPokerStateEndPerflop, dest);
				break;

			case TTexasPokerState.TexasPokerStateStartflop:
				ProtoWriter.WriteInt32((int)TTexasPokerState.TexasPokerStateStartflop, dest);
				break;

			case TTexasPokerState.TexasPokerStateTwoAction:
				ProtoWriter.WriteInt32((int)TTexasPokerState.TexasPokerStateTwoAction, dest);
				break;

			case TTexasPokerState.TexasPokerStateEndFlop:
				ProtoWriter.WriteInt32((int)TTexasPokerState.TexasPokerStateEndFlop, dest);
				break;

			case TTexasPokerState.TexasPokerStateStartTurn:
				ProtoWriter.WriteInt32((int)TTexasPokerState.TexasPokerStateStartTurn, dest);
				break;

			case TTexasPokerState.TexasPokerStateThreeAction:
				ProtoWriter.WriteInt32((int)TTexasPokerState.TexasPokerStateThreeAction, dest);
				break;

			case TTexasPokerState.TexasPokerStateEndTurn:
				ProtoWriter.WriteInt32((int)TTexasPokerState.TexasPokerStateEndTurn, dest);
				break;

			case TTexasPokerState.TexasPokerStateStartRiver:
				ProtoWriter.WriteInt32((int)TTexasPokerState.TexasPokerStateStartRiver, dest);
				break;

			case TTexasPokerState.TexasPokerStateFourAction:
				ProtoWriter.WriteInt32((int)TTexasPokerState.TexasPokerStateFourAction, dest);
				break;

			case TTexasPokerState.TexasPokerStateEndRiver:
				ProtoWriter.WriteInt32((int)TTexasPokerState.TexasPokerStateEndRiver, dest);
				break;

			case TTexasPokerState.TexasPokerStateShowdown:
				ProtoWriter.WriteInt32((int)TTexasPokerState.TexasPokerStateShowdown, dest);
				break;

			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		/// <summary>
		/// Maps 0 through 13 in order and ignores existingValue. Wire value 13 gives
		/// TexasPokerStateShowdown, and 14 throws.
		/// </summary>
		static TTexasPokerState Read(TTexasPokerState existingValue, ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
			case 0:
				return TTexasPokerState.TexasPokerStateStartGame;
			case 1:
				return TTexasPokerState.TexasPokerStateStartPerflop;
			case 2:
				return TTexasPokerState.TexasPokerStateOneAction;
			case 3:
				return TTexasPokerState.TexasPokerStateEndPerflop;
			case 4:
				return TTexasPokerState.TexasPokerStateStartflop;
			case 5:
				return TTexasPokerState.TexasPokerStateTwoAction;
			case 6:
				return TTexasPokerState.TexasPokerStateEndFlop;
			case 7:
				return TTexasPokerState.TexasPokerStateStartTurn;
			case 8:
				return TTexasPokerState.TexasPokerStateThreeAction;
			case 9:
				return TTexasPokerState.TexasPokerStateEndTurn;
			case 10:
				return TTexasPokerState.TexasPokerStateStartRiver;
			case 11:
				return TTexasPokerState.TexasPokerStateFourAction;
			case 12:
				return TTexasPokerState.TexasPokerStateEndRiver;
			case 13:
				return TTexasPokerState.TexasPokerStateShowdown;
			default:
				source.ThrowEnumException(typeof (TTexasPokerState), value);
				break;
			}
			// A fallback for a ThrowEnumException that returns. It corresponds to wire value 0.
			return TTexasPokerState.TexasPokerStateStartGame;
		}

		/// <summary>
		/// Two members. Any other value is rejected after the field header is written.
		/// </summary>
		static void Write(TUdpControlCmd value, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (value)
			{
			case TUdpControlCmd.PROTO_CMD_ACK:
				ProtoWriter.WriteInt32((int)TUdpControlCmd.PROTO_CMD_ACK, dest);
				break;

			case TUdpControlCmd.PROTO_CMD_HEARTBEAT:
				ProtoWriter.WriteInt32((int)TUdpControlCmd.PROTO_CMD_HEARTBEAT, dest);
				break;

			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		/// <summary>
		/// Accepts only 1 and 2, so a 0 on the wire throws instead of becoming a member.
		/// existingValue is ignored.
		/// </summary>
		static TUdpControlCmd Read(TUdpControlCmd existingValue, ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
			case 1:
				return TUdpControlCmd.PROTO_CMD_ACK;
			case 2:
				return TUdpControlCmd.PROTO_CMD_HEARTBEAT;
			default:
				source.ThrowEnumException(typeof (TUdpControlCmd), value);
				break;
			}
			// A fallback after a throw that returns. PROTO_CMD_ACK is the member for wire value 1,
			// not a zero value.
			return TUdpControlCmd.PROTO_CMD_ACK;
		}

		/// <summary>
		/// Two members, each written by its integer value.
		/// </summary>
		static void Write(TUdpControlFlag value, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (value)
			{
			case TUdpControlFlag.PROTO_CMD:
				ProtoWriter.WriteInt32((int)TUdpControlFlag.PROTO_CMD, dest);
				break;

			case TUdpControlFlag.PROTO_NEED_ACK:
				ProtoWriter.WriteInt32((int)TUdpControlFlag.PROTO_NEED_ACK, dest);
				break;

			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		/// <summary>
		/// The accepted wire values are 1 and 128. The value 128 needs two varint bytes, 0x80 0x01,
		/// while 1 fits in one. A value that joins both, such as 129, is not in the table and
		/// throws.
		/// </summary>
		static TUdpControlFlag Read(TUdpControlFlag existingValue, ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
			case 1:
				return TUdpControlFlag.PROTO_CMD;
			case 128:
				return TUdpControlFlag.PROTO_NEED_ACK;
			default:
				source.ThrowEnumException(typeof (TUdpControlFlag), value);
				break;
			}
			// A fallback after a throw that returns. It gives the member for wire value 1.
			return TUdpControlFlag.PROTO_CMD;
		}

		static void Write(TViewState value, ProtoWriter dest)
		{
			// Only VIEW_NONE and VIEW_HAVE are writable. Any other value throws after the
			// header has been written.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (value)
			{
			case TViewState.VIEW_NONE:
				ProtoWriter.WriteInt32((int)TViewState.VIEW_NONE, dest);
				break;

			case TViewState.VIEW_HAVE:
				ProtoWriter.WriteInt32((int)TViewState.VIEW_HAVE, dest);
				break;

			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
			}
		}

		/// <summary>
		/// existingValue is ignored, so only the wire number picks the result.
		/// </summary>
		static TViewState Read(TViewState existingValue, ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
			// Numbering starts at 1, so a 0 on the wire throws. The fallback return below is
			// VIEW_NONE, not a zero value.
			case 1:
				return TViewState.VIEW_NONE;
			case 2:
				return TViewState.VIEW_HAVE;
			default:
				source.ThrowEnumException(typeof (TViewState), value);
				break;
			}
			return TViewState.VIEW_NONE;
		}

		/// <summary>
		/// Looks up the runtime type in knownTypes and returns its integer key, which Serialize and
		/// Deserialize then switch on.
		/// </summary>
		protected override int GetKeyImpl(Type type)
		{
			int num;
			// TryGetValue does not throw for a type that has no entry, and it sets num only when
			// the lookup succeeds.
			if (knownTypes.TryGetValue(type, out num))
			{
				return num;
			}
			// -1 means the type has no key. Neither switch below has a case for it.
			return -1;
		}

		/// <summary>
		/// Casts value to the type that belongs to key, then calls that type's Write overload. For
		/// example, key 68 unboxes value to TPokerModle and writes field 1 with its integer. Each
		/// case casts without checking, so key and the actual type of value have to agree.
		/// </summary>
		protected override void Serialize(int key, object value, ProtoWriter dest)
		{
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
				// There is no default case. A key outside 0 to 75 writes nothing, not even a field
				// header.
				break;
			}
		}

		/// <summary>
		/// Dispatches on key in the same numbering as Serialize. Keys 1 to 57 cast value straight
		/// to the target type and pass it to that type's Read. Keys 0 and 58 and above go through
		/// the _N helpers, which accept a null value. The object returned replaces the caller's
		/// existing value.
		/// </summary>
		protected override object Deserialize(int key, object value, ProtoReader source)
		{
			switch (key)
			{
			// Key 0 uses a helper, the same as keys 58 and above, rather than a direct cast.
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
				// From here on each key has its own helper, which does the null check and then
				// picks the Read overload.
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
			// Reached only for keys that have no case. It returns null and leaves source unread.
			return null;
		}

		/// <summary>
		/// Passes the unboxed existing value when there is one and default(TAttribType) when there
		/// is not. The result is returned as object for Deserialize.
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
		/// The same null handling for key 58. It returns whatever Read(TBlackJackState) produces,
		/// boxed.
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
		/// TPokerModle is an enum, so casting a null object to it directly would throw
		/// NullReferenceException; the null branch avoids that. Read(TPokerModle) ignores its first
		/// argument, so both branches give the same result for the same wire data. For example,
		/// wire value 3 returns POKER_TWO_PAIRS, boxed.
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
		/// The same pattern for TPokerRoleState. Read ignores the argument, so passing the default
		/// only fills the parameter. Wire value 8 returns ROLE_BIG_POUR.
		/// </summary>
		internal static object _69(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TPokerRoleState)existingValue, source);
			}
			return Read(default(TPokerRoleState), source);
		}

		/// <summary>
		/// The same pattern. Wire value 2 returns ROBOT_EVENT_USEITEM, boxed.
		/// </summary>
		internal static object _70(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TRobotLuaEvent)existingValue, source);
			}
			return Read(default(TRobotLuaEvent), source);
		}

		/// <summary>
		/// The same pattern. Wire value 17 returns SYNC_BUILD_LEVEL, and 18 throws inside Read.
		/// </summary>
		internal static object _71(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TSyncDataType)existingValue, source);
			}
			return Read(default(TSyncDataType), source);
		}

		/// <summary>
		/// The same pattern. Wire value 0 returns TexasPokerStateStartGame.
		/// </summary>
		internal static object _72(object existingValue, ProtoReader source)
		{
			if (existingValue != null)
			{
				return Read((TTexasPokerState)existingValue, source);
			}
			return Read(default(TTexasPokerState), source);
		}

		/// <summary>
		/// The same pattern. Only wire values 1 and 2 succeed; anything else throws inside Read.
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
