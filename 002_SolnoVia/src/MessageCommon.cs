using ProtoBuf;
namespace SolnoVia {
    /// <summary>
    /// Guest login is the zero value, so a missing channel field reads as guest.
    /// </summary>
    [ProtoContract(Name = @"TChannel")]
    public enum TChannel
    {
            
        [ProtoEnum(Name = @"CHANNEL_GUEST", Value = 0)]
        CHANNEL_GUEST = 0,
            
        [ProtoEnum(Name = @"CHANNEL_MY", Value = 1)]
        CHANNEL_MY = 1,
            
        [ProtoEnum(Name = @"CHANNEL_WELNELIA", Value = 2)]
        CHANNEL_WELNELIA = 2,
            
        /// <summary>
        /// Facebook is at 10, which leaves room for more channels from 3 to 9.
        /// </summary>
        [ProtoEnum(Name = @"CHANNEL_FACEBOOK", Value = 10)]
        CHANNEL_FACEBOOK = 10
    }
    
    [ProtoContract(Name = @"TMsgChannel")]
    public enum TMsgChannel
    {
            
        [ProtoEnum(Name = @"MSG_SYSTEM", Value = 0)]
        MSG_SYSTEM = 0,
            
        [ProtoEnum(Name = @"MSG_CHAT", Value = 1)]
        MSG_CHAT = 1
    }
    
    /// <summary>
    /// Tells the receiver which field of a sync message changed. Zero is a real kind, the leader
    /// hero id, so an unset field cannot be told apart from it.
    /// </summary>
    [ProtoContract(Name = @"TSyncDataType")]
    public enum TSyncDataType
    {
            
        [ProtoEnum(Name = @"SYNC_LEADER_HERO_ID", Value = 0)]
        SYNC_LEADER_HERO_ID = 0,
            
        [ProtoEnum(Name = @"SYNC_ROLE_NAME", Value = 1)]
        SYNC_ROLE_NAME = 1,
            
        [ProtoEnum(Name = @"SYNC_ROLE_LEVEL", Value = 2)]
        SYNC_ROLE_LEVEL = 2,
            
        [ProtoEnum(Name = @"SYNC_FRIEND_FIGHT_COUNT", Value = 3)]
        SYNC_FRIEND_FIGHT_COUNT = 3,
            
        [ProtoEnum(Name = @"SYNC_MONEY", Value = 4)]
        SYNC_MONEY = 4,
            
        /// <summary>
        /// The ADD kinds carry an amount to add, unlike SYNC_MONEY, which carries the value itself.
        /// The two must not be swapped.
        /// </summary>
        [ProtoEnum(Name = @"SYNC_ADD_MONEY", Value = 5)]
        SYNC_ADD_MONEY = 5,
            
        [ProtoEnum(Name = @"SYNC_LEVEL", Value = 6)]
        SYNC_LEVEL = 6,
            
        [ProtoEnum(Name = @"SYNC_ARENA_COUNT", Value = 7)]
        SYNC_ARENA_COUNT = 7,
            
        [ProtoEnum(Name = @"SYNC_FRIEND_COUNT", Value = 8)]
        SYNC_FRIEND_COUNT = 8,
            
        [ProtoEnum(Name = @"SYNC_ADD_RMB", Value = 9)]
        SYNC_ADD_RMB = 9,
            
        /// <summary>
        /// Friend and blacklist changes come in add and remove pairs, 10 to 13; a receiver should
        /// handle both sides of each.
        /// </summary>
        [ProtoEnum(Name = @"SYNC_ADD_FRIEND", Value = 10)]
        SYNC_ADD_FRIEND = 10,
            
        [ProtoEnum(Name = @"SYNC_ADD_BLACK", Value = 11)]
        SYNC_ADD_BLACK = 11,
            
        [ProtoEnum(Name = @"SYNC_DEL_FRIEND", Value = 12)]
        SYNC_DEL_FRIEND = 12,
            
        [ProtoEnum(Name = @"SYNC_DEL_BLACK", Value = 13)]
        SYNC_DEL_BLACK = 13,
            
        [ProtoEnum(Name = @"SYNC_PVP_SCORE", Value = 14)]
        SYNC_PVP_SCORE = 14,
            
        [ProtoEnum(Name = @"SYNC_ROLE_STATE", Value = 15)]
        SYNC_ROLE_STATE = 15,
            
        [ProtoEnum(Name = @"SYNC_ARENA_RANKING", Value = 16)]
        SYNC_ARENA_RANKING = 16,
            
        [ProtoEnum(Name = @"SYNC_BUILD_LEVEL", Value = 17)]
        SYNC_BUILD_LEVEL = 17
    }
    
    /// <summary>
    /// Conditions that achievements can track. Zero marks no condition, and values run without gaps
    /// from 1 to 28.
    /// </summary>
    [ProtoContract(Name = @"TConditionType")]
    public enum TConditionType
    {
            
        [ProtoEnum(Name = @"CondTInvalid", Value = 0)]
        CondTInvalid = 0,
            
        [ProtoEnum(Name = @"CondTBJ_Game", Value = 1)]
        CondTBJ_Game = 1,
            
        [ProtoEnum(Name = @"CondTBJ_BJGame", Value = 2)]
        CondTBJ_BJGame = 2,
            
        [ProtoEnum(Name = @"CondTBJ_Win", Value = 3)]
        CondTBJ_Win = 3,
            
        [ProtoEnum(Name = @"CondTBJ_Push", Value = 4)]
        CondTBJ_Push = 4,
            
        [ProtoEnum(Name = @"CondTBJ_Lose", Value = 5)]
        CondTBJ_Lose = 5,
            
        [ProtoEnum(Name = @"CondTBJ_Bust", Value = 6)]
        CondTBJ_Bust = 6,
            
        [ProtoEnum(Name = @"CondTBJ_Double", Value = 7)]
        CondTBJ_Double = 7,
            
        [ProtoEnum(Name = @"CondTBJ_DoubleWin", Value = 8)]
        CondTBJ_DoubleWin = 8,
            
        [ProtoEnum(Name = @"CondTBJ_Split", Value = 9)]
        CondTBJ_Split = 9,
            
        [ProtoEnum(Name = @"CondTBJ_SplitWin", Value = 10)]
        CondTBJ_SplitWin = 10,
            
        [ProtoEnum(Name = @"CondTBJ_Insurance", Value = 11)]
        CondTBJ_Insurance = 11,
            
        [ProtoEnum(Name = @"CondTBJ_SplitDWin", Value = 12)]
        CondTBJ_SplitDWin = 12,
            
        [ProtoEnum(Name = @"CondTBJ_SplitD21Point", Value = 13)]
        CondTBJ_SplitD21Point = 13,
            
        [ProtoEnum(Name = @"CondTBJ_SplitDBJ", Value = 14)]
        CondTBJ_SplitDBJ = 14,
            
        [ProtoEnum(Name = @"CondTBJ_6CardWin", Value = 15)]
        CondTBJ_6CardWin = 15,
            
        [ProtoEnum(Name = @"CondTBJ_6CardPush", Value = 16)]
        CondTBJ_6CardPush = 16,
            
        [ProtoEnum(Name = @"CondTBJ_18PointWin", Value = 17)]
        CondTBJ_18PointWin = 17,
            
        [ProtoEnum(Name = @"CondTBJ_19PointWin", Value = 18)]
        CondTBJ_19PointWin = 18,
        
        [ProtoEnum(Name = @"CondTBJ_20PointWin", Value = 19)]
        CondTBJ_20PointWin = 19,
            
        [ProtoEnum(Name = @"CondTBJ_Less10PointWin", Value = 20)]
        CondTBJ_Less10PointWin = 20,
        
        [ProtoEnum(Name = @"CondTBJ_50GWin", Value = 21)]
        CondTBJ_50GWin = 21,
        
        [ProtoEnum(Name = @"CondTBJ_500GWin", Value = 22)]
        CondTBJ_500GWin = 22,
        
        [ProtoEnum(Name = @"CondTBJ_Challenge", Value = 23)]
        CondTBJ_Challenge = 23,
        
        [ProtoEnum(Name = @"CondTBJ_ChallengeWin", Value = 24)]
        CondTBJ_ChallengeWin = 24,
        
        [ProtoEnum(Name = @"CondTBJ_ChallengeTopRank", Value = 25)]
        CondTBJ_ChallengeTopRank = 25,
        
        [ProtoEnum(Name = @"CondTBJ_ChallengeFirst", Value = 26)]
        CondTBJ_ChallengeFirst = 26,
        
        [ProtoEnum(Name = @"CondTBJ_ChallengeTotalMoney", Value = 27)]
        CondTBJ_ChallengeTotalMoney = 27,
        
        [ProtoEnum(Name = @"CondTBJ_MoneyTopRank", Value = 28)]
        CondTBJ_MoneyTopRank = 28
    }
    
    /// <summary>
    /// The members are bit positions, not masks: 0 gives mask 1, 1 gives mask 2. Shift 1 by the
    /// value before testing a flags word.
    /// </summary>
    [ProtoContract(Name = @"TPlayerFlagBit")]
    public enum TPlayerFlagBit
    {
            
        [ProtoEnum(Name = @"PLAYER_FLAG_BIND_FACEBOOK", Value = 0)]
        PLAYER_FLAG_BIND_FACEBOOK = 0,
            
        [ProtoEnum(Name = @"PLAYER_FLAG_FIRST_RECHARGE", Value = 1)]
        PLAYER_FLAG_FIRST_RECHARGE = 1
    }
    
}
