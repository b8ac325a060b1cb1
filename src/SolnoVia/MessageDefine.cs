/*
 * Declares the protobuf-net enum contracts for the SolnoVia namespace: the state sequence of a
 * Texas poker hand, UDP control commands and flags, and a two-value view state. Each member's
 * ProtoEnum attribute pairs its name with the integer that is serialized, so renumbering a member
 * changes the encoded value.
 */
namespace SolnoVia
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::ProtoBuf;


	/// <summary>
	/// Values rise in order: start game at 0, then four start, action and end triples (Perflop 1 to
	/// 3, flop 4 to 6, turn 7 to 9, river 10 to 12), then showdown at 13.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"TTexasPokerState")]
	public enum TTexasPokerState
	{
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"TexasPokerStateStartGame", Value=0)]
		TexasPokerStateStartGame = 0,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"TexasPokerStateStartPerflop", Value=1)]
		TexasPokerStateStartPerflop = 1,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"TexasPokerStateOneAction", Value=2)]
		TexasPokerStateOneAction = 2,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"TexasPokerStateEndPerflop", Value=3)]
		TexasPokerStateEndPerflop = 3,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"TexasPokerStateStartflop", Value=4)]
		TexasPokerStateStartflop = 4,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"TexasPokerStateTwoAction", Value=5)]
		TexasPokerStateTwoAction = 5,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"TexasPokerStateEndFlop", Value=6)]
		TexasPokerStateEndFlop = 6,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"TexasPokerStateStartTurn", Value=7)]
		TexasPokerStateStartTurn = 7,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"TexasPokerStateThreeAction", Value=8)]
		TexasPokerStateThreeAction = 8,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"TexasPokerStateEndTurn", Value=9)]
		TexasPokerStateEndTurn = 9,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"TexasPokerStateStartRiver", Value=10)]
		TexasPokerStateStartRiver = 10,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"TexasPokerStateFourAction", Value=11)]
		TexasPokerStateFourAction = 11,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"TexasPokerStateEndRiver", Value=12)]
		TexasPokerStateEndRiver = 12,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"TexasPokerStateShowdown", Value=13)]
		TexasPokerStateShowdown = 13
	}
	
	/// <summary>
	/// Numbering starts at 1, so a default-initialized field of this type holds 0, which matches no
	/// named member.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"TUdpControlCmd")]
	public enum TUdpControlCmd
	{
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"PROTO_CMD_ACK", Value=1)]
		PROTO_CMD_ACK = 1,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"PROTO_CMD_HEARTBEAT", Value=2)]
		PROTO_CMD_HEARTBEAT = 2
	}
	
	/// <summary>
	/// The values 1 and 128 occupy separate bits, so a bitwise AND against either one does not see
	/// the other.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"TUdpControlFlag")]
	public enum TUdpControlFlag
	{
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"PROTO_CMD", Value=1)]
		PROTO_CMD = 1,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"PROTO_NEED_ACK", Value=128)]
		PROTO_NEED_ACK = 128
	}
	
	/// <summary>
	/// As with the command enum, there is no member for 0, so the default value is unnamed.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"TViewState")]
	public enum TViewState
	{
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"VIEW_NONE", Value=1)]
		VIEW_NONE = 1,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"VIEW_HAVE", Value=2)]
		VIEW_HAVE = 2
	}
	
}
