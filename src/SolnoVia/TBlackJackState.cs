using ProtoBuf;
namespace SolnoVia {
    /// <summary>
    /// The states are numbered in round order from start to finish; code that checks "at or past" a
    /// state depends on that order.
    /// Each Value is the wire number. Renaming a member is harmless, but changing a Value breaks
    /// peers that still send the old number.
    /// </summary>
    [ProtoContract(Name = @"TBlackJackState")]
    public enum TBlackJackState
    {
            
        [ProtoEnum(Name = @"BlackJackStateStartGame", Value = 0)]
        BlackJackStateStartGame = 0,
            
        [ProtoEnum(Name = @"BlackJackStateStartPour", Value = 1)]
        BlackJackStateStartPour = 1,
            
        [ProtoEnum(Name = @"BlackJackStateEndPour", Value = 2)]
        BlackJackStateEndPour = 2,
            
        [ProtoEnum(Name = @"BlackJackStateStartToDeal", Value = 3)]
        BlackJackStateStartToDeal = 3,
            
        [ProtoEnum(Name = @"BlackJackStateEndToDeal", Value = 4)]
        BlackJackStateEndToDeal = 4,
            
        [ProtoEnum(Name = @"BlackJackStateDetermine", Value = 5)]
        BlackJackStateDetermine = 5,
            
        /// <summary>
        /// Player action is numbered after Determine, so ordering checks must not assume it comes
        /// before the deal.
        /// </summary>
        [ProtoEnum(Name = @"BlackJackStateRoleAction", Value = 6)]
        BlackJackStateRoleAction = 6,
            
        [ProtoEnum(Name = @"BlackJackStateFinish", Value = 7)]
        BlackJackStateFinish = 7,
            
        /// <summary>
        /// Zero is the default, so a state that was never set reads as E_bjs_invaild.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"e_bjs_invaild", Value = 0)]
        E_bjs_invaild = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"e_bjs_readyWork", Value = 1)]
        E_bjs_readyWork = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"e_bjs_beforeStart", Value = 2)]
        E_bjs_beforeStart = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"e_bjs_shuffling", Value = 3)]
        E_bjs_shuffling = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"e_bjs_call", Value = 4)]
        E_bjs_call = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"e_bjs_sendCard", Value = 5)]
        E_bjs_sendCard = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"e_bjs_turn", Value = 6)]
        E_bjs_turn = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"e_bjs_resultAccount", Value = 7)]
        E_bjs_resultAccount = 7,

        // Names the serializer and the client give these values.
        BLACKJACKSTATE_WAIT = 0,
        BLACKJACKSTATE_POUR = 1,
        BLACKJACKSTATE_DISTRIBUTE = 2,
        BLACKJACKSTATE_HAND = 3,
        BLACKJACKSTATE_ADDPOUR = 4,
        BLACKJACKSTATE_SETTLE = 5,
        BLACKJACKSTATE_BUYSURRENDER = 6,
        BLACKJACKSTATE_FINISH = 7,
        E_ST_PUTPOUR = BLACKJACKSTATE_POUR,
        E_ST_DEAL = BLACKJACKSTATE_DISTRIBUTE,
        E_ST_DETEMINE = BLACKJACKSTATE_HAND,
        E_ST_AWARD = BLACKJACKSTATE_SETTLE,
        E_ST_END = BLACKJACKSTATE_FINISH,
        bjs_wait_pour = BLACKJACKSTATE_POUR,
        bjs_wait_determine = BLACKJACKSTATE_HAND,
        bjs_wait_xs = BLACKJACKSTATE_SETTLE,
        bjs_wait_player_action = BLACKJACKSTATE_BUYSURRENDER,
        bjs_wait_finish = BLACKJACKSTATE_FINISH
    }
    
}
