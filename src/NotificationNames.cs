/*
 * Holds string constants used as notification names. MessageController compares names as exact
 * dictionary keys, so a sender and a listener meet only when both use the same value, and that
 * value may differ from the constant's identifier.
 */
using UnityEngine;


public class NotificationNames
{

    /// <summary>
    /// Values mix lowercase and uppercase, as here and in OPEN_UI; lookups are case-sensitive, so
    /// the value and not the identifier decides which listeners match.
    /// </summary>
    public const string LOADING_COMPLETED = "loading_completed";

    public const string OPEN_UI = "OPEN_UI";

    public const string REFRESH_CONNECT_LOG = "refresh_connect_log";

    public const string REFRESH_ERROR = "refresh_error";


    //notification_index
    public const string NOTIFICATION_INDEX = "notification_index";

    //notification_filter
    public const string NOTIFICATION_FILTER = "notification_filter";

    /// <summary>
    /// Its value is just "name", so any other string equal to it reaches the same listeners.
    /// </summary>
    public const string NOTIFICATION_NAME = "name";



    public const string BOARD_MESSAGE = "board_message";

    public const string BOARD_MONEY = "board_money";

    public const string BOARD_SYSTEM = "board_system";

    //排名
    public const string INSTANCE_REQUEST = "GetRankAndScore";




    public const string DEBUG_LOG = "DEBUG_LOG";

    public const string REFRESH_PLAYER_NAME = "REFRESH_PLAYER_NAME";

    public const string REFRESH_PLAYER_HEAD = "REFRESH_PLAYER_HEAD";
    public const string REFRESH_SHOP_COLOR = "REFRESH_SHOP_COLOR";

    public const string START_COUNT_DOWN = "START_COUNT_DOWN";

    /// <summary>
    /// The value is shortened to "ref_mail_gui", and that text, not the identifier, is what appears
    /// as Notification.Name; the next two ref_ constants follow the same pattern.
    /// </summary>
    public const string REFRESH_MAIL_GUI = "ref_mail_gui";

    public const string REFRESH_MONEY_GUI = "ref_money_gui";

    public const string REFRESH_FRIEND_GUI = "ref_friend_gui";

    public const string REFRESH_INSIDE_FRIEND_GUI = "REFRESH_INSIDE_FRIEND_GUI";

    public const string HAS_TAKEN_OFF_MONEY = "HAS_TAKEN_OFF_MONEY";

    public const string SHOW_CHALLENGE_RANK_DATA = "SHOW_CHALLENGE_RANK_DATA";

    public const string SHOW_MY_RANK_DATA = "SHOW_MY_RANK_DATA";

    public const string SHOW_CUR_RANK_DATA = "SHOW_CUR_RANK_DATA";

    /// <summary>
    /// This value and the next use camel case, unlike most values here.
    /// </summary>
    public const string OPEN_FRIEND_DETAIL_PAGE = "openFriendDetail";

    public const string OPEN_APPLY_DETAIL_PAGE = "openApplyDetailPage";

    public const string CHAT_TEXT = "CHAT_TEXT";

    public const string CHAT_SOUND = "CHAT_SOUND";

    public const string CHAT_SPEAK = "CHAT_SPEAK";

    public const string REFRESH_MAIL_FLAG = "refresh_mail_flag";

    public const string SHOW_CHAT_INVITE = "SHOW_CHAT_INVITE";
    public const string SHOW_ALL_ROOM_PRIZE = "SHOW_ALL_ROOM_PRIZE";

    public const string SHOW_BIND_CHOOSE_PANEL = "SHOW_BIND_CHOOSE_PANEL";

    /// <summary>
    /// 用于 reg屏蔽时的facebook详细数据获取
    /// </summary>
    public const string ASK_FACEBOOK_DETAIL_DATA = "ASK_FACEBOOK_DETAIL_DATA";
    /// <summary>
    /// Serves as the reply name for ASK_FACEBOOK_DETAIL_DATA; the two are separate strings, and
    /// nothing in this class links them.
    /// </summary>
    public const string RES_FACEBOOK_DETAIL_DATA = "RES_FACEBOOK_DETAIL_DATA";


    /// <summary>
    /// 用于 reg屏蔽时的facebook好友数据获取
    /// </summary>
    public const string ASK_FACEBOOK_LIST = "ASK_FACEBOOK_LIST";

    /// <summary>
    /// Serves as the reply name for ASK_FACEBOOK_LIST, linked to it only by naming.
    /// </summary>
    public const string RES_FACEBOOK_LIST = "RES_FACEBOOK_LIST";

    public const string REFRESH_ROOM_PLY_PIC = "REFRESH_ROOM_PLY_PIC";

    /// <summary>
    /// 小房间中的保存玩家的fb头像
    /// </summary>
    public const string SAVE_ROOM_PLY_FB_DATA = "SAVE_ROOM_PLY_FB_DATA";

    //Supersonic
    public const string START_SUPERSONIC = "START_SUPERSONIC";

    public const string SHOW_AD_BANNER = "SHOW_AD_BANNER";
    public const string CLOSE_AD_BANNER = "CLOSE_AD_BANNER";

    public const string SHOW_AD_INTER = "SHOW_AD_INTER";


    //LoginServerClose
    public const string LOGIN_SEVER_CLOSE = "LOGIN_SEVER_CLOSE";
}
