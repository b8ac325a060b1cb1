/*
 * Gives each result and error code a fixed protobuf-net number from 0 to 43 with no gaps. A second
 * set of unattributed TEC and TER names then sits over those same numbers. Each alias equals, at
 * run time, the attributed member it points to, so code may compare against either name and get
 * the same answer.
 */
using ProtoBuf;
namespace SolnoVia {
    [ProtoContract(Name = @"TErrorType")]
    public enum TErrorType
    {
            
        /// <summary>
        /// INVALID_TYPE is 0, the same as default(TErrorType), so a result field never filled in
        /// compares equal to it and not to any success member.
        /// </summary>
        [ProtoEnum(Name = @"INVALID_TYPE", Value = 0)]
        INVALID_TYPE = 0,
            
        [ProtoEnum(Name = @"ACCOUNT_LOGGED", Value = 1)]
        ACCOUNT_LOGGED = 1,
            
        [ProtoEnum(Name = @"SERVER_FULL", Value = 2)]
        SERVER_FULL = 2,
            
        [ProtoEnum(Name = @"SERVER_NOT_OPEN", Value = 3)]
        SERVER_NOT_OPEN = 3,
            
        /// <summary>
        /// TEXT_SUCESS at 4 and SUCESS at 15 are separate numbers, so a success check written
        /// against one of them does not match the other.
        /// </summary>
        [ProtoEnum(Name = @"TEXT_SUCESS", Value = 4)]
        TEXT_SUCESS = 4,
            
        [ProtoEnum(Name = @"TEXT_FAIL", Value = 5)]
        TEXT_FAIL = 5,
            
        [ProtoEnum(Name = @"PWD_ERROR", Value = 6)]
        PWD_ERROR = 6,
            
        [ProtoEnum(Name = @"PLAYER_ONLINE_TO_FES", Value = 7)]
        PLAYER_ONLINE_TO_FES = 7,
            
        [ProtoEnum(Name = @"PLAYER_EXISTS", Value = 8)]
        PLAYER_EXISTS = 8,
            
        [ProtoEnum(Name = @"PLAYER_RELOAD", Value = 9)]
        PLAYER_RELOAD = 9,
            
        [ProtoEnum(Name = @"PLAYER_REMOVE", Value = 10)]
        PLAYER_REMOVE = 10,
            
        [ProtoEnum(Name = @"GET_REWARD_TIME", Value = 11)]
        GET_REWARD_TIME = 11,
            
        [ProtoEnum(Name = @"ACCOUNT_ERROR", Value = 12)]
        ACCOUNT_ERROR = 12,
            
        [ProtoEnum(Name = @"NOT_FOUND_ACCOUNT", Value = 13)]
        NOT_FOUND_ACCOUNT = 13,
            
        [ProtoEnum(Name = @"NOT_FOUND_PLAYER", Value = 14)]
        NOT_FOUND_PLAYER = 14,
            
        [ProtoEnum(Name = @"SUCESS", Value = 15)]
        SUCESS = 15,
            
        [ProtoEnum(Name = @"NO_AUTH_TYPE", Value = 16)]
        NO_AUTH_TYPE = 16,
            
        [ProtoEnum(Name = @"CONFIG_NOT_FOUND", Value = 17)]
        CONFIG_NOT_FOUND = 17,
            
        [ProtoEnum(Name = @"NOT_ENOUGH_MONEY", Value = 18)]
        NOT_ENOUGH_MONEY = 18,
            
        [ProtoEnum(Name = @"NOT_ENOUGH_RMB", Value = 19)]
        NOT_ENOUGH_RMB = 19,
            
        [ProtoEnum(Name = @"MAIL_NOT_FIND", Value = 20)]
        MAIL_NOT_FIND = 20,
            
        [ProtoEnum(Name = @"CMAIL_NOTNEW_MAIL", Value = 21)]
        CMAIL_NOTNEW_MAIL = 21,
            
        [ProtoEnum(Name = @"NOT_ENOUGH_COIN", Value = 22)]
        NOT_ENOUGH_COIN = 22,
            
        [ProtoEnum(Name = @"NOT_FOUND_REC_CHAMPIONSHIP", Value = 23)]
        NOT_FOUND_REC_CHAMPIONSHIP = 23,
            
        [ProtoEnum(Name = @"SYSTEM_DATED_MAIL", Value = 24)]
        SYSTEM_DATED_MAIL = 24,
            
        [ProtoEnum(Name = @"COMMON_DATED_MAIL", Value = 25)]
        COMMON_DATED_MAIL = 25,
            
        [ProtoEnum(Name = @"COMMON_EXIST_REWARD", Value = 26)]
        COMMON_EXIST_REWARD = 26,
            
        [ProtoEnum(Name = @"FRIEND_APPLY_FAILE", Value = 27)]
        FRIEND_APPLY_FAILE = 27,
            
        [ProtoEnum(Name = @"FRIEND_APPLY_SUCCEED", Value = 28)]
        FRIEND_APPLY_SUCCEED = 28,
            
        [ProtoEnum(Name = @"TARGET_NO_EXIST", Value = 29)]
        TARGET_NO_EXIST = 29,
            
        [ProtoEnum(Name = @"FRIEND_RELATION", Value = 30)]
        FRIEND_RELATION = 30,
            
        [ProtoEnum(Name = @"FRIEND_ADD_FAILE", Value = 31)]
        FRIEND_ADD_FAILE = 31,
            
        [ProtoEnum(Name = @"FRIEND_REWARD_FAILE", Value = 32)]
        FRIEND_REWARD_FAILE = 32,
            
        [ProtoEnum(Name = @"FRIEND_REWARD_SUCCEED", Value = 33)]
        FRIEND_REWARD_SUCCEED = 33,
            
        [ProtoEnum(Name = @"COMMON_MAIL_MAX_COUNT", Value = 34)]
        COMMON_MAIL_MAX_COUNT = 34,
            
        [ProtoEnum(Name = @"ROOM_TYPE_IS_FULL", Value = 35)]
        ROOM_TYPE_IS_FULL = 35,
            
        [ProtoEnum(Name = @"JOIN_ROOM_FAILE", Value = 36)]
        JOIN_ROOM_FAILE = 36,
            
        [ProtoEnum(Name = @"TIPS_COUNT_OUT_OF_BOUNDS", Value = 37)]
        TIPS_COUNT_OUT_OF_BOUNDS = 37,
            
        [ProtoEnum(Name = @"WATCH_THE_ADS_FAIL", Value = 38)]
        WATCH_THE_ADS_FAIL = 38,
            
        [ProtoEnum(Name = @"REWARD_FRIEND_FAILE", Value = 39)]
        REWARD_FRIEND_FAILE = 39,
            
        [ProtoEnum(Name = @"ROOM_TYPE_FAILE", Value = 40)]
        ROOM_TYPE_FAILE = 40,
            
        [ProtoEnum(Name = @"NEED_RELOGIN", Value = 41)]
        NEED_RELOGIN = 41,
            
        [ProtoEnum(Name = @"GAIN_MAIL_COMMON_FAILE", Value = 42)]
        GAIN_MAIL_COMMON_FAILE = 42,
            
        /// <summary>
        /// GAIN_MAIL_SYSTEM_FAILE at 43 is the highest attributed number; the next one after it is
        /// 44 if the run is to stay unbroken.
        /// </summary>
        [ProtoEnum(Name = @"GAIN_MAIL_SYSTEM_FAILE", Value = 43)]
        GAIN_MAIL_SYSTEM_FAILE = 43,

        // Names the client gives these values; the texts it shows for them follow the names above.
        TEC_MONEY_NOT_ENOUGH = NOT_ENOUGH_MONEY,
        /// <summary>
        /// Each alias takes only its target's number, so this block adds no values:
        /// TEC_MONEY_NOT_ENOUGH is 18 and TEC_TIME_NO is 11. .NET leaves open which name ToString
        /// returns for a number several members share, so logs keyed on member names may show
        /// either form.
        /// </summary>
        TEC_TIME_NO = GET_REWARD_TIME,
        TEC_MONEY_NOT_MATCH = NOT_ENOUGH_COIN,
        TEC_NOT_IN_CHALLENGE_TIME = JOIN_ROOM_FAILE,
        TEC_OVERLEVEL = ROOM_TYPE_FAILE,
        TEC_MAIL_DELETED = MAIL_NOT_FIND,
        TEC_CHAMPIONSHIP_NOT_ENTER = NOT_FOUND_REC_CHAMPIONSHIP,
        TEC_SYSTEM_MAIL_STATE = GAIN_MAIL_SYSTEM_FAILE,
        TEC_COMMON_MAIL_STATE = GAIN_MAIL_COMMON_FAILE,
        TEC_ALREADY_FRIEND = FRIEND_APPLY_FAILE,
        TEC_APPLY_FRIEND = FRIEND_APPLY_SUCCEED,
        /// <summary>
        /// Only the number decides equality, whatever the names suggest. TEC_APPLY_SELF ==
        /// TARGET_NO_EXIST holds because both are 29, and a switch cannot list both.
        /// </summary>
        TEC_APPLY_SELF = TARGET_NO_EXIST,
        TEC_APPLY_IS_ALREAD = FRIEND_RELATION,
        TEC_APPLY_IS_OVER_COUNT = FRIEND_ADD_FAILE,
        TEC_COMMON_BEYOND_MAX = COMMON_MAIL_MAX_COUNT,
        TEC_NO_FRIEND = FRIEND_REWARD_FAILE,
        TEC_ONLINE_COUNT_OVERFLOW = PLAYER_RELOAD,
        TEC_WIN_TOP_IS_OVER_COUNT = TIPS_COUNT_OUT_OF_BOUNDS,
        /// <summary>
        /// TEC_NO_ROOMID is 35, the same value as ROOM_TYPE_IS_FULL.
        /// </summary>
        TEC_NO_ROOMID = ROOM_TYPE_IS_FULL,
        /// <summary>
        /// TER_RELOGIN is the only alias with a TER prefix; it equals NEED_RELOGIN, 41.
        /// </summary>
        TER_RELOGIN = NEED_RELOGIN
    }
    
}
