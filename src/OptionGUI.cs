/*
 * Runs the options panel: it shows and saves the music and sound-effect switches, closes itself,
 * sends a help request, opens the debug window and, during a game, leads the player back home.
 * OnLoad sets the toggles from the saved login record before it registers click handlers. The
 * TogMusic pair maps to m_login.Sound and background audio, while the TogSound pair maps to
 * m_login.EffectSound and effect audio. Each switch change is written back at once with
 * OnSaveLoginTable. The home button's handler ends the round, records the player's coins in
 * GameState and reloads the table scene.
 */
using UnityEngine;

public class OptionGUI : BaseUI
{
    public ButtonScript BScriptCloseAll;
    public UIButton BtnClsoeAll;
    public UIToggle TogSoundOn;
    public UIToggle TogSoundOff;
    public UIToggle TogMusicOn;
    public UIToggle TogMusicOff;
    public UIButton BScriptHome;
    public ButtonScript BScriptHelp;
    public UIButton BtnDebug;

    public override EnumUIType GetUIType()
    {
        return EnumUIType.OptionGUI;
    }
    protected override void OnLoad()
    {
        // The toggles get their saved values before any handler below is registered, and both
        // close controls share the one ClsoeAll handler.
        InitInfo();

        UIManager.SetButtonEventHandler(BtnClsoeAll.gameObject, EnumButtonEvent.OnClick,
            new OnTouchButtonHandler(ClsoeAll), 0, 0);
        UIManager.SetButtonEventHandler(BScriptCloseAll.gameObject, EnumButtonEvent.OnClick,
           new OnTouchButtonHandler(ClsoeAll), 0, 0);
        UIManager.SetButtonEventHandler(TogMusicOn.gameObject, EnumButtonEvent.OnClick,
            new OnTouchButtonHandler(SetSoundOC), 0, 0);
        UIManager.SetButtonEventHandler(TogMusicOff.gameObject, EnumButtonEvent.OnClick,
            new OnTouchButtonHandler(SetSoundOC), 0, 0);
        UIManager.SetButtonEventHandler(TogSoundOn.gameObject, EnumButtonEvent.OnClick,
           new OnTouchButtonHandler(SetEffectOC), 0, 0);
        UIManager.SetButtonEventHandler(TogSoundOff.gameObject, EnumButtonEvent.OnClick,
           new OnTouchButtonHandler(SetEffectOC), 0, 0);
        UIManager.SetButtonEventHandler(BScriptHelp.gameObject, EnumButtonEvent.OnClick,
            new OnTouchButtonHandler(GetHelp), 0, 0);
        UIManager.SetButtonEventHandler(BtnDebug.gameObject, EnumButtonEvent.OnClick,
            new OnTouchButtonHandler(OpenDebugUI), 0, 0);
        base.OnLoad();
    }
    protected override void OnRelease()
    {
        base.OnRelease();
    }
    void InitInfo()
    {
        // One toggle of each pair is set true here: a true Sound sets TogMusicOn, a false one
        // TogMusicOff, and EffectSound does the same for the TogSound pair.
        if (db.UnityDBCS.GetInstance().m_login.Sound)
        {
            TogMusicOn.value = true;
        }
        else
        {
            TogMusicOff.value = true;
        }
        if (db.UnityDBCS.GetInstance().m_login.EffectSound)
        {
            TogSoundOn.value = true;
        }
        else
        {
            TogSoundOff.value = true;
        }
        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
        if (module.IsGaming)
        {
            // The home button gets a handler from this panel only while PlayerDataModule.IsGaming
            // is true.
            UIManager.SetButtonEventHandler(BScriptHome.gameObject, EnumButtonEvent.OnClick,
                new OnTouchButtonHandler(SetBackHome), 0, 0);
        }
    }
    void SetSoundOC(ButtonScript obj, object args, int param1, int param2)
    {
        // Both checks read the toggles after the click has changed them; if neither toggle reads
        // true, the audio and the saved setting stay as they were.
        if (TogMusicOff.value)
        {
            AudioManager.Instance.StopBackgroundAudio();
            db.UnityDBCS.GetInstance().m_login.Sound = false;
            db.UnityDBCS.GetInstance().OnSaveLoginTable();
        }
        if (TogMusicOn.value)
        {
            AudioManager.Instance.OpenBackgroundAudio();
            db.UnityDBCS.GetInstance().m_login.Sound = true;
            db.UnityDBCS.GetInstance().OnSaveLoginTable();
        }
    }
    void SetEffectOC(ButtonScript obj, object args, int param1, int param2)
    {
        // Same pattern as SetSoundOC, but for effect audio and the EffectSound flag.
        if (TogSoundOff.value)
        {
            AudioManager.Instance.StopEffectAudio();
            db.UnityDBCS.GetInstance().m_login.EffectSound = false;
            db.UnityDBCS.GetInstance().OnSaveLoginTable();
        }
        if (TogSoundOn.value)
        {
            AudioManager.Instance.OpenEffectAudio();
            db.UnityDBCS.GetInstance().m_login.EffectSound = true;
            db.UnityDBCS.GetInstance().OnSaveLoginTable();
        }
    }
    void SetBackHome(ButtonScript obj, object args, int param1, int param2)
    {
        // Teardown order: close this panel, mark the player as out of the game, drop the bets and
        // settle the money, then close the game screen and tell the server before the scene is
        // reloaded.
        UIManager.GetInstance().CloseUI(EnumUIType.OptionGUI);

        PlayerDataModule pdModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
        pdModule.IsGaming = false;

        BlackJackModule bjModule = ModuleManager.Instance.GetModule<BlackJackModule>();
        ChallengeModule csModule = ModuleManager.Instance.GetModule<ChallengeModule>();

        bjModule.ClearBetsList();
        BlackJack.GameScene scene = Game.Instance.GetCurScene() as BlackJack.GameScene;
        if(scene.Star != null)
        {
            // Only a Star of Type 0 outside challenge mode sets roleMoney; its Coin is copied,
            // with zero or negative coins stored as 0 (Coin -50 gives 0, Coin 1200 gives 1200).
            if(scene.Star.Type == 0 && csModule.IsChallenge == false)
            {
                long money = 0;
                if (scene.Star.Coin > 0)
                {
                    money = scene.Star.Coin;
                }
                Game.Instance.GameState["roleMoney"] = money;
            }
        }
        UIManager.GetInstance().CloseUI(EnumUIType.MainGameGUI);
        bjModule.SendLeave();

        db.UnityDBCS.GetInstance().m_login.ExitHomeCount++;
        // With ExitHomeCountShowAD at 3, exits one to three only count, and the fourth resets the
        // count to 0 and shows the ad. A threshold of 0 resets the count on every exit and never
        // shows one.
        if (db.UnityDBCS.GetInstance().m_login.ExitHomeCount > PlayerDataModule.ExitHomeCountShowAD)
        {
            db.UnityDBCS.GetInstance().m_login.ExitHomeCount = 0;
            if (PlayerDataModule.ExitHomeCountShowAD != 0)
            {
                Notification notify = new Notification("SHOW_AD_INTER", this, null);
                notify.Send();
            }
        }
        // The updated exit count is saved before the scene change.
        db.UnityDBCS.GetInstance().OnSaveLoginTable();
        Application.LoadLevel("BlackJackScene");
    }
    void ClsoeAll(ButtonScript obj, object args, int param1, int param2)
    {
        UIManager.GetInstance().CloseUI(EnumUIType.OptionGUI);

    }

    public void GetHelp(ButtonScript obj, object args, int param1, int param2)
    {
        SolnoVia.MsgInt64 msg = new SolnoVia.MsgInt64();
        msg.dbid = 100*1000;
        Net.NetManager.GetInstance().SendMsgToServer("AM", msg);
    }

    public void OpenDebugUI(ButtonScript obj, object args, int param1, int param2)
    {
        UIManager.GetInstance().OpenUI(EnumUIType.MtDebugGUI);
    }
}
