using ProtoBuf;
namespace SolnoVia {
    /// <summary>
    /// Suits start at 1, so no suit has the value 0 that an unset proto2 enum field would read as.
    /// The contract name TCardsType is what goes on the wire, not the file name.
    /// </summary>
    [ProtoContract(Name = @"TCardsType")]
    public enum TCardsType
    {
            
        [ProtoEnum(Name = @"CardsSpade", Value = 1)]
        CardsSpade = 1,
            
        [ProtoEnum(Name = @"CardsDiamond", Value = 2)]
        CardsDiamond = 2,
            
        [ProtoEnum(Name = @"CardsPlumBlossom", Value = 3)]
        CardsPlumBlossom = 3,
            
        [ProtoEnum(Name = @"CardsHearts", Value = 4)]
        CardsHearts = 4
    }
    
}
