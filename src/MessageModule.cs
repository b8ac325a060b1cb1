/*
 * Registers network callbacks for login-time messages and handles the session setup reply: the
 * handler for "LOGIN" reads a socket id and a session record, stores the connection token in
 * NetManager and then sends "SyncData". The "LOAD_PLAYER" handler moves LoginModule to its in-game
 * step, and most other handlers have empty bodies.
 */
using System;
using System.IO;
using ProtoBuf;

public class MessageModule : BaseObject, IUpdate
{
    public const string MESSAGE_REQUEST = "MESSAGE_REQUEST";

    public MessageModule()
    {
        AutoRegisterToModuleManager = true;
    }

    #region Messages

    // 验证登陆密码
    public static void CB_SC_VerifyLoginPassword(Net.Message msg)
    {
    }

    private static void connectCallback(IAsyncResult asyncConnect)
    {
    }

    //P_LST_GetPlayerInfoList 角色列表的请求
    public static void CB_P_LSP_GetPlayerList(Net.Message msg)
    {
    }
    
    public static void CB_ERR_ErrorMsg(Net.Message msg)
    {
    }

    public static void CB_L_BLD_GetBuildingInfo(Net.Message msg)
    {
    }

    public static void CB_L_MISSION_MissionData(Net.Message msg)
    {
    }

    public static void CB_MIS_A_R_MissionAcceptRes(Net.Message msg)
    {
    }

    public static void CB_MIS_C_R_MissionCompleteRes(Net.Message msg)
    {
    }

    public static void CB_RSH_ZX_R_ZhaoXianGuanRefresh(Net.Message msg)
    {
    }

    public static void CB_HERO_UpdateHero(Net.Message msg)
    {
    }

    public static void CB_ITEM_UpdateItem(Net.Message msg)
    {
    }

    //处理货币改变
    public static void CB_MONEY_UpdateMoney(Net.Message msg)
    {
    }

    //*********************************
    //MsgSetSession  //连接服务器
    //*********************************
    //数据同步号 and session_id
    public static void CB_RE_VLP(Net.Message msg)
    {
        // The reply starts with an Int32 passed to Game.Instance.CalculateService, followed by a
        // byte block holding a serialized MsgSetSession; the two reads must stay in this order.
        Int32 socketId = msg.ReadInt32();
        Game.Instance.CalculateService(socketId);
        MemoryStream mStream = new MemoryStream(msg.ReadBytes());

        SolnoVia.MsgSetSession recvSet = Game.Serial.Deserialize(mStream, null, typeof(SolnoVia.MsgSetSession)) as SolnoVia.MsgSetSession;
		UInt64 session = recvSet.session;
        
        UInt32 seed = recvSet.seed;
        // The seed is cast to int for SetConnectToken, and the token is set before "SyncData" goes
        // out with an empty payload, so that request is sent with the new session values in place.
        Net.NetManager.GetInstance().SetConnectToken((int)seed, session);
        Net.NetManager.GetInstance().SendMsgToServer("SyncData", new byte[0]);
    }

    //登陆中通知数据角色
    public static void CB_LOAD_PLAYER(Net.Message msg)
    {
        LoginModule loginModule = ModuleManager.Instance.GetModule<LoginModule>();
        // Switches LoginModule to EnumLoginModuleStep.GOINGAME.
        loginModule.SetLoginStep(EnumLoginModuleStep.GOINGAME);
    }
    #endregion

	public static void BackSyncCheckSum(Net.Message msg)
	{
        MemoryStream m = new MemoryStream(msg.ReadBytes());
	}

	#region iframework
    protected override void OnLoad()
    {
		// Each message id string maps to one static handler in this class.
		Net.NetManager.GetInstance().AddCallback("P_LST", new Net.MsgHandler(CB_P_LSP_GetPlayerList));
		Net.NetManager.GetInstance().AddCallback("HERO", new Net.MsgHandler(CB_HERO_UpdateHero));//HERO
		Net.NetManager.GetInstance().AddCallback("ITEM", new Net.MsgHandler(CB_ITEM_UpdateItem));//ITEM
		Net.NetManager.GetInstance().AddCallback("MONEY", new Net.MsgHandler(CB_MONEY_UpdateMoney));//MONEY
        Net.NetManager.GetInstance().AddCallback("LOGIN", new Net.MsgHandler(CB_RE_VLP));
		Net.NetManager.GetInstance().AddCallback("LOAD_PLAYER", new Net.MsgHandler(CB_LOAD_PLAYER));
		Net.NetManager.GetInstance().AddCallback("SCS", new Net.MsgHandler(BackSyncCheckSum));
        base.OnLoad();
    }

    protected override void OnRelease()
    {
        base.OnRelease();
    }
	#endregion

    #region IUpdate Members

    public void OnUpdate(float ElapsedSeconds)
    {
    }

    public EnumUpdateOrder Order
    {
       get
	   {
			// The update slot reported for this module is EnumUpdateOrder.LanguageModule; OnUpdate
			// does nothing.
			return EnumUpdateOrder.LanguageModule;
	   }
    }
    #endregion

}
