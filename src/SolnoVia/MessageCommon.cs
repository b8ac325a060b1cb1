/*
 * Maps named cases to fixed integers for protobuf-net through the ProtoContract and ProtoEnum
 * attributes, for five enums: login channel, message channel, sync data kind, condition type and
 * player flag. Each enum value holds only its number, not its C# name, so members that share a
 * number are the same value at run time. TChannel and TConditionType each declare a second
 * attributed member set over the same numbers. TChannel, TMsgChannel and TPlayerFlagBit also add
 * unattributed alias names that point at existing members.
 */
using ProtoBuf;
namespace SolnoVia {
    /// <summary>
    /// Guest login is the zero value, so a missing channel field reads as guest.
    /// This is the login channel carried by MsgVLP.auth_type.
    /// </summary>
    [ProtoContract(Name = @"TChannel")]
    public enum TChannel
    {
            
        /// <summary>
        /// The attributed numbers in this set are 0, 1, 2 and 10. A value such as 5 cast to
        /// TChannel is still legal C#, but it names no member and Enum.IsDefined returns false for
        /// it.
        /// </summary>
        [ProtoEnum(Name = @"CHANNEL_GUEST", Value = 0)]
        CHANNEL_GUEST = 0,
            
        [ProtoEnum(Name = @"CHANNEL_MY", Value = 1)]
        CHANNEL_MY = 1,
            
        [ProtoEnum(Name = @"CHANNEL_WELNELIA", Value = 2)]
        CHANNEL_WELNELIA = 2,
            
        [ProtoEnum(Name = @"CHANNEL_FACEBOOK", Value = 10)]
        CHANNEL_FACEBOOK = 10,
            
        /// <summary>
        /// This second attributed set reuses exactly the numbers 0, 1, 2 and 10, so each E_ch
        /// member equals the first-set member with the same number: E_ch_NO == CHANNEL_GUEST and
        /// E_ch_do == CHANNEL_MY both hold. Because the values coincide, a switch cannot carry case
        /// labels for both members of a pair; the compiler rejects the duplicate label.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"e_ch_NO", Value = 0)]
        E_ch_NO = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"e_ch_do", Value = 1)]
        E_ch_do = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"e_ch_renren", Value = 2)]
        E_ch_renren = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"e_ch_sinaMblog", Value = 10)]
        E_ch_sinaMblog = 10,

        // Names the client gives these values.
        TC_GUEST = CHANNEL_GUEST,
        /// <summary>
        /// None of these aliases adds a number. The four guest-style names including Default all
        /// equal 0, TC_TEST equals 1, and the last three aliases equal 10.
        /// </summary>
        CHANNEL_Guest = CHANNEL_GUEST,
        ACCOUNT_SERVICE_TYPE_GUEST = CHANNEL_GUEST,
        /// <summary>
        /// Default equals 0 and so matches default(TChannel). ToString on 0 can print any of the
        /// six names that share it, because .NET does not say which of several equal members it
        /// returns.
        /// </summary>
        Default = CHANNEL_GUEST,
        /// <summary>
        /// TC_TEST shares 1 with CHANNEL_MY and E_ch_do, so a test for TC_TEST also matches those
        /// two.
        /// </summary>
        TC_TEST = CHANNEL_MY,
        TC_FACEBOOK = CHANNEL_FACEBOOK,
        CHANNEL_Facebook = CHANNEL_FACEBOOK,
        ACCOUNT_SERVICE_TYPE_FACEBOOK = CHANNEL_FACEBOOK
    }
    
    /// <summary>
    /// Two numbered members, 0 and 1, plus one alias. MSG_SYSTEM is 0, so default(TMsgChannel) is
    /// the same value as MSG_SYSTEM and CHAT_CHANNEL_NOTICE.
    /// </summary>
    [ProtoContract(Name = @"TMsgChannel")]
    public enum TMsgChannel
    {
            
        [ProtoEnum(Name = @"MSG_SYSTEM", Value = 0)]
        MSG_SYSTEM = 0,
            
        [ProtoEnum(Name = @"MSG_CHAT", Value = 1)]
        MSG_CHAT = 1,

        // The name the client gives this value.
        CHAT_CHANNEL_NOTICE = MSG_SYSTEM
    }
    
    /// <summary>
    /// Values run from 0 to 17 with no gaps and no aliases. Because SYNC_LEADER_HERO_ID is 0, no
    /// member means "none": default(TSyncDataType) equals SYNC_LEADER_HERO_ID, so a kind left at
    /// zero cannot be told apart from that member.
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
    /// Each Value is what goes on the wire and each Name is the text used in the proto contract.
    /// Both must stay fixed once peers use them.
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
        
        /// <summary>
        /// The point-win members sit one below their point totals (18PointWin is 17, 19PointWin is
        /// 18, 20PointWin is 19), so the point count cannot be read off the value.
        /// </summary>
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
        CondTBJ_MoneyTopRank = 28,
            
        /// <summary>
        /// The CT set reuses the range 0 to 28 one for one, so each CT member equals the CondTBJ
        /// member at its number. For example, CT_LOGIN_GAMESVR and CondTBJ_BJGame are both 2, and
        /// CT_ENTER_ROOM_GAME and CondTBJ_MoneyTopRank are both 28. Comparisons across the two sets
        /// succeed on number alone, and a switch that lists same-numbered members from both sets
        /// will not compile.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"CT_INVALID", Value = 0)]
        CT_INVALID = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_LOGIN_PLATFORM", Value = 1)]
        CT_LOGIN_PLATFORM = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_LOGIN_GAMESVR", Value = 2)]
        CT_LOGIN_GAMESVR = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_ACHIEVEMENT_FINISH", Value = 3)]
        CT_ACHIEVEMENT_FINISH = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_GET_GIFT", Value = 4)]
        CT_GET_GIFT = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_REFRESH", Value = 5)]
        CT_REFRESH = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_ROOKIE_GUIDE", Value = 6)]
        CT_ROOKIE_GUIDE = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_DYN_GIFT_GOTTEN", Value = 7)]
        CT_DYN_GIFT_GOTTEN = 7,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_MAX_NUM_PLAY_ONLINE", Value = 8)]
        CT_MAX_NUM_PLAY_ONLINE = 8,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_LEVEL_UP", Value = 9)]
        CT_LEVEL_UP = 9,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_FRIEND_NUM", Value = 10)]
        CT_FRIEND_NUM = 10,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_AVATAR_NUM", Value = 11)]
        CT_AVATAR_NUM = 11,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_PERSONAL_DISPLAY", Value = 12)]
        CT_PERSONAL_DISPLAY = 12,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_GAME_PLAYED_ZJH", Value = 13)]
        CT_GAME_PLAYED_ZJH = 13,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_GAME_PLAYED_DDZ", Value = 14)]
        CT_GAME_PLAYED_DDZ = 14,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_GAME_PLAYED_QZNN", Value = 15)]
        CT_GAME_PLAYED_QZNN = 15,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_GAME_PLAYED_BJL", Value = 16)]
        CT_GAME_PLAYED_BJL = 16,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_BEEP_CNT", Value = 17)]
        CT_BEEP_CNT = 17,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_WIN_GOLD_COIN", Value = 18)]
        CT_WIN_GOLD_COIN = 18,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_VIP_SCORE", Value = 19)]
        CT_VIP_SCORE = 19,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_NEW_TITLE", Value = 20)]
        CT_NEW_TITLE = 20,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_NEW_DYNAMIC", Value = 21)]
        CT_NEW_DYNAMIC = 21,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_TIME_W14", Value = 22)]
        CT_TIME_W14 = 22,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_TIME_W47", Value = 23)]
        CT_TIME_W47 = 23,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_TIME_8_22", Value = 24)]
        CT_TIME_8_22 = 24,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_TIME_22_4", Value = 25)]
        CT_TIME_22_4 = 25,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_EXCHG_ZJH", Value = 26)]
        CT_EXCHG_ZJH = 26,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_JOIN_ROOM", Value = 27)]
        CT_JOIN_ROOM = 27,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CT_ENTER_ROOM_GAME", Value = 28)]
        CT_ENTER_ROOM_GAME = 28
    }
    
    /// <summary>
    /// Only two numbers, 0 and 1, each with one alias. The member at 0 is also
    /// default(TPlayerFlagBit), so a value of this type that was never assigned equals it.
    /// </summary>
    [ProtoContract(Name = @"TPlayerFlagBit")]
    public enum TPlayerFlagBit
    {
            
        [ProtoEnum(Name = @"PLAYER_FLAG_BIND_FACEBOOK", Value = 0)]
        PLAYER_FLAG_BIND_FACEBOOK = 0,
            
        [ProtoEnum(Name = @"PLAYER_FLAG_FIRST_RECHARGE", Value = 1)]
        PLAYER_FLAG_FIRST_RECHARGE = 1,

        // Names the client gives these values.
        Flag_FirstBindFB = PLAYER_FLAG_BIND_FACEBOOK,
        /// <summary>
        /// FIRST_PAY_COMPLETE holds the same value, 1, as PLAYER_FLAG_FIRST_RECHARGE, so either
        /// name works where the other is expected.
        /// </summary>
        FIRST_PAY_COMPLETE = PLAYER_FLAG_FIRST_RECHARGE
    }
    
}
