/*
 * Sets up the game-choice lobby on start: lobby music, click handlers for the game buttons, and
 * the chat, friend and casino main windows, which OnDestroy closes again. While
 * module.isFristNotice is still true, start clears it and opens the notice window and an ad.
 * Choosing an enabled game stores its index in PlayerDataModule and loads the scene named on the
 * clicked MainGameCell.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MainChooseGUI : MonoBehaviour {

    public UIGrid Grid_Games;
    public UIScrollView SViewGames;

    private void Start() {

        AudioManager.Instance.PlayBackgroundAudio("firtLobby");
        InitAllGames();

        // 开启聊天界面
        UIManager.GetInstance().OpenUI(EnumUIType.RoomChatGUI);
        UIManager.GetInstance().OpenUI(EnumUIType.FriendGUI);
        UIManager.GetInstance().OpenUI(EnumUIType.CasinoMainGUI);

        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
        module.isAlreadyLogin = true;

        if (module.isFristNotice) {
            module.isFristNotice = false;
            UIManager.GetInstance().OpenUI(EnumUIType.NoticeGUI);
            PlatformTools.GetIns().ShowAD();
        }

    }

    void OnDestroy() {
        // 释放聊天界面
        UIManager.GetInstance().CloseUI(EnumUIType.RoomChatGUI);
        UIManager.GetInstance().CloseUI(EnumUIType.FriendGUI);
        UIManager.GetInstance().CloseUI(EnumUIType.CasinoMainGUI);
    }

    private void InitAllGames() {
        Dictionary<string, GameIndexClass> GameIndexDict = PlayerDataModule.GameIndexDict;
        // Pairs the i-th dictionary entry, in enumeration order, with the i-th grid child, so the
        // grid needs at least as many children as the dictionary has entries; a null entry leaves
        // its button unbound.
        for (int i = 0; i < GameIndexDict.Count; i++) {
            KeyValuePair<string, GameIndexClass> entry = GameIndexDict.ElementAt(i);
            if (entry.Value == null) {
                continue;
            }
            GameObject clickbutton = Grid_Games.transform.GetChild(i).gameObject;
            UIManager.SetButtonEventHandler(clickbutton, EnumButtonEvent.OnClick, EnterGameScene, i, 0);


        }
        Grid_Games.repositionNow = true;
        SViewGames.ResetPosition();
    }
    private void EnterGameScene(ButtonScript obj, object args, int param1, int param2) {

        // 屏蔽掉第三个和第二个按钮
        if (param1 == 1 || param1 == 2) {
            GameMessage.ShowMessage("COMING SOON...");
            return;
        }

        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
        module.SelectGameIndex = param1;
        module.IsFirstScene = false;
        MainGameCell cell = obj.GetComponent<MainGameCell>();
        // The clicked object must carry a MainGameCell whose scene name has been set.
        Application.LoadLevel(cell.EnterSceneName);
        UIManager.GetInstance().CloseUI(EnumUIType.FriendGUI);
    }

}
