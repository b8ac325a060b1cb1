using ProtoBuf;
namespace SolnoVia {
    /// <summary>
    /// Suits start at 1, so no suit has the value 0 that an unset proto2 enum field would read as.
    /// The suit values follow the wire: hearts 1, clubs 2, spades 3, diamonds 4.
    /// The contract name TCardsType is what goes on the wire, not the file name.
    /// No member has value 0, so an unset field of this type reads as 0, which matches none of
    /// these names.
    /// </summary>
    [ProtoContract(Name = @"TCardsType")]
    public enum TCardsType
    {
            
        [ProtoEnum(Name = @"CardsSpade", Value = 3)]
        CardsSpade = 3,
            
        [ProtoEnum(Name = @"CardsDiamond", Value = 4)]
        CardsDiamond = 4,
            
        [ProtoEnum(Name = @"CardsPlumBlossom", Value = 2)]
        CardsPlumBlossom = 2,
            
        [ProtoEnum(Name = @"CardsHearts", Value = 1)]
        CardsHearts = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"e_catype_normal", Value = 1)]
        E_catype_normal = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"e_catype_flush", Value = 2)]
        E_catype_flush = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"e_catype_five", Value = 3)]
        E_catype_five = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"e_catype_bust", Value = 4)]
        E_catype_bust = 4,

        // Names the serializer and the client give these values.
        GAMECARDTYPE_HEIRTS = 1,
        GAMECARDTYPE_CLUB = 2,
        GAMECARDTYPE_SPADE = 3,
        GAMECARDTYPE_DIAMOND = 4,
        CARDS_TYPE_HONGTAO = GAMECARDTYPE_HEIRTS,
        CARDS_TYPE_MEIHUA = GAMECARDTYPE_CLUB,
        CARDS_TYPE_HEITAO = GAMECARDTYPE_SPADE,
        CARDS_TYPE_FANGPIAN = GAMECARDTYPE_DIAMOND
    }
    
}
