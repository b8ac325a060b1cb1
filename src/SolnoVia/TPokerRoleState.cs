/*
 * Role states take the powers of two 1, 2, 4, 8 and 16, so they can be combined with |, as in
 * ROLE_MAKERS | ROLE_BIG_POUR = 10; without a [Flags] attribute, ToString prints such a sum as a
 * number.
 */
using ProtoBuf;
namespace SolnoVia {
    [ProtoContract(Name = @"TPokerRoleState")]
    public enum TPokerRoleState
    {
            
        [ProtoEnum(Name = @"ROLE_NORMAL", Value = 1)]
        ROLE_NORMAL = 1,
            
        [ProtoEnum(Name = @"ROLE_MAKERS", Value = 2)]
        ROLE_MAKERS = 2,
            
        [ProtoEnum(Name = @"ROLE_LESS_POUR", Value = 4)]
        ROLE_LESS_POUR = 4,
            
        [ProtoEnum(Name = @"ROLE_BIG_POUR", Value = 8)]
        ROLE_BIG_POUR = 8,
            
        [ProtoEnum(Name = @"ROLE_ABANDON", Value = 16)]
        ROLE_ABANDON = 16
    }
    
}
