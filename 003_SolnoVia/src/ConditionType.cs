using ProtoBuf;

namespace SolnoVia {
    /// <summary>
    /// Each Value is what goes on the wire and each Name is the text used in the proto contract.
    /// Both must stay fixed once peers use them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TConditionType")]
    public enum TConditionType
    {
            
      /// <summary>
      /// Zero doubles as the unset default, so an absent condition reads as CT_INVALID.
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
            
      /// <summary>
      /// Values run without gaps from 0 to 28. A new condition takes the next unused number rather
      /// than reusing one.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"CT_ENTER_ROOM_GAME", Value = 28)]
      CT_ENTER_ROOM_GAME = 28
    }
        
    /// <summary>
    /// This is the login channel carried by MsgVLP.auth_type.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TChannel")]
    public enum TChannel
    {
            
      /// <summary>
      /// MsgVLP also reports this value when auth_type is absent.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"e_ch_NO", Value = 0)]
      E_ch_NO = 0,
            
      [global::ProtoBuf.ProtoEnum(Name = @"e_ch_do", Value = 1)]
      E_ch_do = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = @"e_ch_renren", Value = 2)]
      E_ch_renren = 2,
            
      /// <summary>
      /// The value jumps from 2 to 10, so code that treats channels as a dense range starting at 0
      /// must allow for the gap.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"e_ch_sinaMblog", Value = 10)]
      E_ch_sinaMblog = 10
    }
}
