/*
 * Numbers poker hand categories from POKER_NULL at 0 up to POKER_ROYAL_FLUSH at 10, in the order
 * of the usual hand ranking.
 */
using ProtoBuf;
namespace SolnoVia {
    [ProtoContract(Name = @"TPokerModle")]
    public enum TPokerModle
    {
            
        /// <summary>
        /// The numbers rise with hand strength, so comparing two values with &lt; orders hands by
        /// category: POKER_FLUSH (6) beats POKER_STRAIGHT (5). POKER_NULL at 0 is the default and
        /// lies below every real hand.
        /// </summary>
        [ProtoEnum(Name = @"POKER_NULL", Value = 0)]
        POKER_NULL = 0,
            
        [ProtoEnum(Name = @"POKER_HIGT_CARD", Value = 1)]
        POKER_HIGT_CARD = 1,
            
        [ProtoEnum(Name = @"POKER_ONE_PAIR", Value = 2)]
        POKER_ONE_PAIR = 2,
            
        [ProtoEnum(Name = @"POKER_TWO_PAIRS", Value = 3)]
        POKER_TWO_PAIRS = 3,
            
        [ProtoEnum(Name = @"POKER_THREE_KIND", Value = 4)]
        POKER_THREE_KIND = 4,
            
        [ProtoEnum(Name = @"POKER_STRAIGHT", Value = 5)]
        POKER_STRAIGHT = 5,
            
        [ProtoEnum(Name = @"POKER_FLUSH", Value = 6)]
        POKER_FLUSH = 6,
            
        [ProtoEnum(Name = @"POKER_FULL_HOUSE", Value = 7)]
        POKER_FULL_HOUSE = 7,
            
        [ProtoEnum(Name = @"POKER_FOUR_KIND", Value = 8)]
        POKER_FOUR_KIND = 8,
            
        [ProtoEnum(Name = @"POKER_STRAIGHT_FLUSH", Value = 9)]
        POKER_STRAIGHT_FLUSH = 9,
            
        [ProtoEnum(Name = @"POKER_ROYAL_FLUSH", Value = 10)]
        POKER_ROYAL_FLUSH = 10
    }
    
}
