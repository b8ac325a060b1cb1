using ProtoBuf;
namespace SolnoVia {
    /// <summary>
    /// The states are numbered in round order from start to finish; code that checks "at or past" a
    /// state depends on that order.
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
        BlackJackStateFinish = 7
    }
    
}
