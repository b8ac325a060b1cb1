using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SolnoVia;

/// <summary>
/// The room list of the "BlackJackScene" scene: a LittleGameCell per room of the selected game, the
/// tournament rooms' table counts (RF) and prize pools (RP) asked for every 15 seconds, and a click
/// that enters the table or, for a tournament room, opens its notice.
/// </summary>
public class RoomChooseGUI : MonoBehaviour
{
    public UIGrid Grid_Rooms;
    public UIScrollView SViewRooms;
    public UIButton BtnBack;

    private List<GameDetailClass> m_Rooms;
    private List<LittleGameCell> m_Cells = new List<LittleGameCell>();

    private void Start()
    {
        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
        m_Rooms = PlayerDataModule.GameIndexDict.ElementAt(module.SelectGameIndex).Value.mGameDetailList;
        GameObject prefab = Resources.Load("Prefab/CasinoUI/LittleGameCell") as GameObject;
        for (int i = 0; i < m_Rooms.Count; i++)
        {
            GameObject go = NGUITools.AddChild(Grid_Rooms.gameObject, prefab);
            go.name = m_Rooms[i].sRoomType;
            LittleGameCell cell = go.GetComponent<LittleGameCell>();
            cell.SetRoomCell(m_Rooms[i]);
            cell.SetTween(i, Grid_Rooms.cellWidth);
            UIManager.SetButtonEventHandler(go, EnumButtonEvent.OnClick, EnterRoom, i, 0);
            m_Cells.Add(cell);
        }
        Grid_Rooms.repositionNow = true;
        SViewRooms.ResetPosition();
        UIManager.SetButtonEventHandler(BtnBack.gameObject, EnumButtonEvent.OnClick, BackToLobby, 0, 0);

        MessageController.Instance.AddNotification("RF", RevcRoomCount);
        MessageController.Instance.AddNotification("RP", RevcPrizePool);
        // Both 15-second polls count from the arrival here, so the first asks go out at once.
        int todaySeconds = Convert.ToInt32(Game.Instance.GetServerTime() % 86400);
        module.StartAskRommCountTime = todaySeconds;
        ModuleManager.Instance.GetModule<ChallengeModule>().StartAskPrizeTime = todaySeconds;
    }

    private void OnDestroy()
    {
        MessageController.Instance.RemoveNotification("RF", RevcRoomCount);
        MessageController.Instance.RemoveNotification("RP", RevcPrizePool);
    }

    private void Update()
    {
        ModuleManager.Instance.GetModule<PlayerDataModule>().CheckAskRoomCount();
    }

    private LittleGameCell FindCell(string roomType)
    {
        int index = m_Rooms.FindIndex(r => r.sRoomType == roomType);
        return index < 0 ? null : m_Cells[index];
    }

    private void RevcRoomCount(Notification notify)
    {
        foreach (MsgRoomInfoList info in (List<MsgRoomInfoList>)notify.Content)
        {
            LittleGameCell cell = FindCell(info.room_type);
            if (cell != null)
            {
                cell.SetParticipant(info.room_num);
            }
        }
    }

    private void RevcPrizePool(Notification notify)
    {
        MsgPrizePool pool = (MsgPrizePool)notify.Content;
        LittleGameCell cell = FindCell(pool.room_type);
        if (cell != null)
        {
            cell.SetPrize(pool.prize_pool);
        }
    }

    /// <summary>
    /// A tournament room opens its notice (entry is decided there); a normal room needs the room's
    /// entry score in coins, as the invite cells check it, and then loads the table.
    /// </summary>
    private void EnterRoom(ButtonScript obj, object args, int param1, int param2)
    {
        GameDetailClass room = m_Rooms[param1];
        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
        module.SelectRoomType = room.sRoomType;
        if (module.SetGameRoomIndex(room.sRoomType))
        {
            module.SelectRoomParticipants = m_Cells[param1].LblParticipant.text;
            UIManager.GetInstance().OpenUI(EnumUIType.ChallengePreEnterGUI);
            return;
        }
        long money = Convert.ToInt64(Game.Instance.GameState["roleMoney"]);
        if (money < room.nNeedScore)
        {
            GameMessage.ShowMessage("NOT ENOUGH COINS");
            return;
        }
        Game.Instance.CreateScene(m_Cells[param1].EnterSceneName, typeof(BlackJack.GameScene));
    }

    private void BackToLobby(ButtonScript obj, object args, int param1, int param2)
    {
        Application.LoadLevel("LoginScene");
    }
}
