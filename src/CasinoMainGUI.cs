/*
 * The lobby HUD wires itself up in OnLoad and undoes the same wiring in OnRelease. Player data
 * reaches the labels in two ways: REFRESH_* notifications and GameState's change event, and both
 * end in RefreshPlayer. The mail flag waits for the mail module's answer. The reward countdown is
 * recomputed every frame. Each button either sends a module request or opens a screen by type.
 */
using System;
using UnityEngine;

/// <summary>
/// The lobby HUD (Prefab/CasinoUI/CasinoMainGUI), opened by MainChooseGUI: the player's name, coins
/// and VIP level, the unread-mail flag, the timed reward's countdown, and a button for each lobby
/// screen.
/// </summary>
public class CasinoMainGUI : BaseUI
{
    public UILabel LblName;
    public UILabel LblMoney;
    public UILabel LblVipLevel;
    public UILabel LblRewardTime;
    public GameObject MailFlag;
    public UIButton BtnStore;
    public UIButton BtnMail;
    public UIButton BtnRank;
    public UIButton BtnFortune;
    public UIButton BtnOption;
    public UIButton BtnFaceBook;
    public UIButton BtnVip;
    public UIButton BtnReward;

    public override EnumUIType GetUIType()
    {
        return EnumUIType.CasinoMainGUI;
    }

    protected override void OnLoad()
    {
        // RefreshPlayer ignores its argument, so it can serve both notifications and the direct
        // call with null further down. Each subscription here has a matching removal in OnRelease.
        MessageController.Instance.AddNotification(NotificationNames.REFRESH_MONEY_GUI, RefreshPlayer);
        MessageController.Instance.AddNotification(NotificationNames.REFRESH_PLAYER_NAME, RefreshPlayer);
        MessageController.Instance.AddNotification(NotificationNames.REFRESH_MAIL_FLAG, RefreshMailFlag);
        // Replies that write straight into GameState reach the HUD only through this event.
        Game.Instance.GameState.GameStateDataChanged += PlayerDataChanged;
        UIManager.SetButtonEventHandler(BtnStore.gameObject, EnumButtonEvent.OnClick, OpenStore, 0, 0);
        UIManager.SetButtonEventHandler(BtnMail.gameObject, EnumButtonEvent.OnClick, OpenMail, 0, 0);
        UIManager.SetButtonEventHandler(BtnRank.gameObject, EnumButtonEvent.OnClick, OpenRank, 0, 0);
        // OpenUIByButton gets the target screen through param1, as the EnumUIType cast to int. The
        // handler casts it back.
        UIManager.SetButtonEventHandler(BtnFortune.gameObject, EnumButtonEvent.OnClick, OpenUIByButton, (int)EnumUIType.FortuneGUI, 0);
        UIManager.SetButtonEventHandler(BtnOption.gameObject, EnumButtonEvent.OnClick, OpenUIByButton, (int)EnumUIType.OptionGUI, 0);
        UIManager.SetButtonEventHandler(BtnFaceBook.gameObject, EnumButtonEvent.OnClick, OpenUIByButton, (int)EnumUIType.FaceBookGUI, 0);
        UIManager.SetButtonEventHandler(BtnVip.gameObject, EnumButtonEvent.OnClick, OpenUIByButton, (int)EnumUIType.CasinoVIPGUI, 0);
        UIManager.SetButtonEventHandler(BtnReward.gameObject, EnumButtonEvent.OnClick, GetReward, 0, 0);
        UIManager.SetButtonEventHandler(LblName.gameObject, EnumButtonEvent.OnClick, OpenOwnDetail, 0, 0);
        // The flag stays hidden until REFRESH_MAIL_FLAG carries the answer to the request below.
        MailFlag.SetActive(false);
        // The server answers whether unread mail waits (refresh_mail_flag).
        ModuleManager.Instance.GetModule<MailModule>().sendMailState();
        // Fills the labels at once from what GameState already holds, without waiting for a
        // notification.
        RefreshPlayer(null);
        base.OnLoad();
    }

    protected override void OnRelease()
    {
        MessageController.Instance.RemoveNotification(NotificationNames.REFRESH_MONEY_GUI, RefreshPlayer);
        MessageController.Instance.RemoveNotification(NotificationNames.REFRESH_PLAYER_NAME, RefreshPlayer);
        MessageController.Instance.RemoveNotification(NotificationNames.REFRESH_MAIL_FLAG, RefreshMailFlag);
        Game.Instance.GameState.GameStateDataChanged -= PlayerDataChanged;
        // Closes this UI type through the manager while releasing, so a reloaded lobby opens it again.
        UIManager.GetInstance().CloseUI(EnumUIType.CasinoMainGUI);
        base.OnRelease();
    }

    // Replies that only set GameState (AM, SPLY, ...) send no notification.
    void PlayerDataChanged(string key, object newValue, object oldValue, EnumOperation operation)
    {
        // Only these keys feed the labels. roleVipExp matters because the displayed VIP level
        // comes from CasinoVIPModule.
        if (key == "roleMoney" || key == "roleName" || key == "roleVipExp")
        {
            RefreshPlayer(null);
        }
    }

    void Update()
    {
        // The timed reward counts down from the last claim the server reported.
        reward rewardModule = ModuleManager.Instance.GetModule<reward>();
        int left = rewardModule.GetSurplusTime();
        // A value above zero is shown through timeToString. Zero or less shows FREE.
        LblRewardTime.text = left > 0 ? rewardModule.timeToString(left) : "FREE";
    }

    void RefreshPlayer(Notification notify)
    {
        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
        LblName.text = Game.Instance.GameState["roleName"].ToString();
        // GameState holds the value boxed, so it is converted to long before GetShortMoney
        // shortens it for display.
        LblMoney.text = module.GetShortMoney(Convert.ToInt64(Game.Instance.GameState["roleMoney"]));
        LblVipLevel.text = "VIP " + ModuleManager.Instance.GetModule<CasinoVIPModule>().GetVipLevel();
    }

    void RefreshMailFlag(Notification notify)
    {
        // Convert.ToBoolean turns a null Content into false, which hides the flag.
        MailFlag.SetActive(Convert.ToBoolean(notify.Content));
    }

    void OpenStore(ButtonScript obj, object args, int param1, int param2)
    {
        // Sends a request only; no screen is opened from this handler.
        ModuleManager.Instance.GetModule<StoreModule>().AskStoreData();
    }

    void OpenMail(ButtonScript obj, object args, int param1, int param2)
    {
        ModuleManager.Instance.GetModule<MailModule>().sendRequestMail();
    }

    void OpenRank(ButtonScript obj, object args, int param1, int param2)
    {
        ModuleManager.Instance.GetModule<RankModule>().SendAskMoneyRank();
    }

    void OpenUIByButton(ButtonScript obj, object args, int param1, int param2)
    {
        UIManager.GetInstance().OpenUI((EnumUIType)param1);
    }

    // The player's own profile; its RPI answer offers the rename.
    void OpenOwnDetail(ButtonScript obj, object args, int param1, int param2)
    {
        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
        // Both requests unbox roleID as ulong, so GameState must hold it as exactly that type or
        // the cast throws.
        module.GameOutsideOpenDetail();
        module.SendAskPlyDataOutside((ulong)Game.Instance.GameState["roleID"]);
        module.SendAskPlyKPIOutside((ulong)Game.Instance.GameState["roleID"]);
    }

    void GetReward(ButtonScript obj, object args, int param1, int param2)
    {
        // Claims through the same reward module whose remaining time Update displays.
        ModuleManager.Instance.GetModule<reward>().SendGetReward();
    }
}
