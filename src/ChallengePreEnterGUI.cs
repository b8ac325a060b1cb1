/*
 * Runs the pre-entry screen for a challenge room. It has notice, rank and reward tabs, and each
 * tab hides the other two panels and reads the room chosen in PlayerDataModule.SelectRoomType.
 * Entering takes two steps: the Go-in click asks ChallengeModule for room info, and a later
 * HAS_TAKEN_OFF_MONEY notification decides whether the game scene loads. Rank rows arrive the same
 * way: the rank tab requests them and SHOW_CUR_RANK_DATA delivers a MsgRankingTop that is then
 * drawn. Before each refill, both grids are resized to match their data by destroying surplus
 * cells or adding prefab cells.
 */
using UnityEngine;
using System.Linq;
using SolnoVia;

public class ChallengePreEnterGUI : BaseUI
{
    public UIButton BtnCloseAll;
    public UIButton BtnGoin;
    public ButtonScript BScriptCloseAll;

    public UIToggle TogNotice;
    public UIToggle TogRank;
    public UIToggle TogReward;

    public UIPanel PanelNotice;
    public UILabel LblCost;
    public UILabel LblTime;
    public UILabel LblParticipants;

    public UIPanel PanelRank;
    public UIScrollView SViewRank;
    public UIGrid GridRank;
    public UILabel LblMyRank;
    public UILabel LblMyReward;

    public UIPanel PanelReward;
    public UIScrollView SViewReward;
    public UIGrid GridReward;

    PlayerDataModule m_PlyDataModule;
    ChallengeModule m_ChallengeModule;

    public override EnumUIType GetUIType()
    {
        return EnumUIType.ChallengePreEnterGUI;
    }
    protected override void OnLoad()
    {
        // The modules must be fetched before ShowNotice runs, because it reads the selected room
        // through m_PlyDataModule.
        m_PlyDataModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
        m_ChallengeModule = ModuleManager.Instance.GetModule<ChallengeModule>();

        // The screen opens on the notice tab; the null and zero arguments only fill the
        // click-handler signature.
        ShowNotice(null, null, 0, 0);

        UIManager.SetButtonEventHandler(BtnCloseAll.gameObject, EnumButtonEvent.OnClick, CloseAll, 0, 0);
        UIManager.SetButtonEventHandler(BScriptCloseAll.gameObject, EnumButtonEvent.OnClick, CloseAll, 0, 0);
        UIManager.SetButtonEventHandler(BtnGoin.gameObject, EnumButtonEvent.OnClick, CheckIfCanGoin, 0, 0);

        UIManager.SetButtonEventHandler(TogNotice.gameObject, EnumButtonEvent.OnClick, ShowNotice, 0, 0);
        UIManager.SetButtonEventHandler(TogRank.gameObject, EnumButtonEvent.OnClick, ShowRank, 0, 0);
        UIManager.SetButtonEventHandler(TogReward.gameObject, EnumButtonEvent.OnClick, ShowReward, 0, 0);

        MessageController.Instance.AddNotification("SHOW_CUR_RANK_DATA", ShowCurRank);
        MessageController.Instance.AddNotification("HAS_TAKEN_OFF_MONEY", RevcHasMoneyTakenOff);

        base.OnLoad();
    }
    protected override void OnRelease()
    {
        UIManager.GetInstance().CloseUI(EnumUIType.ChallengePreEnterGUI);
        // These removals must use the same names and methods as the AddNotification calls in
        // OnLoad, so that no callback outlives this UI.
        MessageController.Instance.RemoveNotification("SHOW_CUR_RANK_DATA", ShowCurRank);
        MessageController.Instance.RemoveNotification("HAS_TAKEN_OFF_MONEY", RevcHasMoneyTakenOff);
        base.OnRelease();
    }

    /// <summary>
    /// This runs every frame, so the Go-in button follows the challenge time window while the
    /// screen is open.
    /// </summary>
    void Update()
    {
        if (m_ChallengeModule.CheckIfInChallengeTime())
        {
            BtnGoin.isEnabled = true;
        }
        else
        {
            BtnGoin.isEnabled = false;
        }
    }

    void ShowNotice(ButtonScript obj, object args, int param1, int param2)
    {
        PanelRank.gameObject.SetActive(false);
        PanelReward.gameObject.SetActive(false);

        LblCost.text = PlayerDataModule.ChallengeIndexDict[m_PlyDataModule.SelectRoomType].nCostMoney.ToString();
        // nLastTime is divided by 60 for display, so a value of 1800 shows as "30 minutes".
        LblTime.text = (PlayerDataModule.ChallengeIndexDict[m_PlyDataModule.SelectRoomType].nLastTime/60).ToString() + " minutes";
        LblParticipants.text = m_PlyDataModule.SelectRoomParticipants;

        PanelNotice.gameObject.SetActive(true);
    }
    void ShowRank(ButtonScript obj, object args, int param1, int param2)
    {
        PanelNotice.gameObject.SetActive(false);
        PanelReward.gameObject.SetActive(false);

        // This only sends the request; the rows stay as they were until a SHOW_CUR_RANK_DATA
        // notification reaches ShowCurRank.
        m_ChallengeModule.SendAskCurChalInfo();

        PanelRank.gameObject.SetActive(true);
    }

    void ShowReward(ButtonScript obj, object args, int param1, int param2)
    {
        PanelRank.gameObject.SetActive(false);
        PanelNotice.gameObject.SetActive(false);

        //检查初始值
        if (PlayerDataModule.ChallengeIndexDict[m_PlyDataModule.SelectRoomType].mRewardDict.Count <= GridReward.transform.childCount)
        {
            // Unity's Destroy takes effect after the frame, so childCount stays fixed during this
            // loop and the kept cells keep indices 0 to Count-1. For example, 3 rewards with 5
            // cells destroys cells 3 and 4, while 7 rewards with 5 cells adds 2.
            for (int i = PlayerDataModule.ChallengeIndexDict[m_PlyDataModule.SelectRoomType].mRewardDict.Count; i < GridReward.transform.childCount; i++)
            {
                GameObject obj_Cell = GridReward.transform.GetChild(i).gameObject;
                Destroy(obj_Cell);
                GridReward.Reposition();

            }
        }
        else
        {
            for (int i = GridReward.transform.childCount; i < PlayerDataModule.ChallengeIndexDict[m_PlyDataModule.SelectRoomType].mRewardDict.Count; i++)
            {
                NGUITools.AddChild(GridReward.gameObject, Resources.Load("Prefab/CasinoUI/ChallengeRewardCell") as GameObject);
            }            
        }
        for (int i = 0; i < PlayerDataModule.ChallengeIndexDict[m_PlyDataModule.SelectRoomType].mRewardDict.Count; i++)
        {
            // ElementAt follows the dictionary's enumeration order, so cell i shows the i-th
            // entry, and that entry's key is passed as the cell's number.
            var pair = PlayerDataModule.ChallengeIndexDict[m_PlyDataModule.SelectRoomType].mRewardDict.ElementAt(i);
            GameObject obj_Rank = GridReward.transform.GetChild(i).gameObject;
            ChallengeRewardCell Scpt_RankCell = obj_Rank.GetComponent<ChallengeRewardCell>();
            Scpt_RankCell.SetRewardCell(pair.Value, pair.Key);
        }

        // The grid repositions on its next update, and ResetPosition scrolls the list back to its
        // start.
        GridReward.repositionNow = true;
        SViewReward.ResetPosition();

        PanelReward.gameObject.SetActive(true);
    }
    void CheckIfCanGoin(ButtonScript obj, object args, int param1, int param2)
    {
        if (m_ChallengeModule.CheckIfInChallengeTime())
        {
            // Nothing here enters the game; the scene loads only in RevcHasMoneyTakenOff.
            m_ChallengeModule.SetChallengeRoomData();
            m_ChallengeModule.SendRequestChallengeInfo(m_PlyDataModule.SelectRoomType);
        }
        else
        {
            GameMessage.ShowMessage("NOT IN TIME NOW...");
            return;
        }
    }
    public void ShowCurRank(Notification notify)
    {
        // If the content is missing or is not a MsgRankingTop, the rank grid stays unchanged.
        if (notify.Content == null) return;
        MsgRankingTop packet = notify.Content as MsgRankingTop;
        if (null == packet) return;

        //检查初始值
        if (packet.player_list.Count <= GridRank.transform.childCount)
        {
            // This is the same resize as the reward grid, using RankCellGUI prefabs; for example,
            // 10 players with 12 cells destroys cells 10 and 11.
            for (int i = packet.player_list.Count; i < GridRank.transform.childCount; i++)
            {
                GameObject obj_Cell = GridRank.transform.GetChild(i).gameObject;
                Destroy(obj_Cell);
                GridRank.Reposition();

            }
        }
        else
        {
            for (int i = GridRank.transform.childCount; i < packet.player_list.Count; i++)
            {
                NGUITools.AddChild(GridRank.gameObject, Resources.Load("Prefab/CasinoUI/RankCellGUI") as GameObject);
            }
        }


        for (int i = 0; i < packet.player_list.Count; i++)
        {
            GameObject obj_Rank = GridRank.transform.GetChild(i).gameObject;
            RankCellGUI Scpt_RankCell = obj_Rank.GetComponent<RankCellGUI>();
            // The zero-based position i is passed as the rank index.
            Scpt_RankCell.SetMainGameCell(packet.player_list[i], i);
        }

        GridRank.repositionNow = true;
        SViewRank.ResetPosition();

        LblMyRank.text = packet.my_rank.ToString();
        LblMyReward.text = packet.my_reward.ToString();
    }
    public void RevcHasMoneyTakenOff(Notification notify)
    {
        if (notify.Content == null) return;
        // The content is unboxed to bool, so content of any other type throws
        // InvalidCastException.
        bool hasTakenOff = (bool)notify.Content;

        // When true, the balance check is skipped and the scene loads directly.
        if (hasTakenOff)
        {
            Game.Instance.CreateScene("jiuguan", typeof(BlackJack.GameScene));
        }
        else
        {
            //检查余额是否够
            long money = System.Convert.ToInt64(Game.Instance.GameState["roleMoney"]);
            // roleMoney is converted to long and compared with the room's nCostMoney; if it falls
            // short, a message appears and the player stays on this screen.
            if (money < PlayerDataModule.ChallengeIndexDict[m_PlyDataModule.SelectRoomType].nCostMoney)
            {
                GameMessage.ShowMessage("NOT ENOUGH COINS");
                return;
            }

            // The cost is recorded as a purchase of one "Enter Challenge" item before the scene
            // loads.
            TDGAItem.OnPurchase("Enter Challenge", 1, PlayerDataModule.ChallengeIndexDict[m_PlyDataModule.SelectRoomType].nCostMoney);
            Game.Instance.CreateScene("jiuguan", typeof(BlackJack.GameScene));
        }
    }
    void CloseAll(ButtonScript obj, object args, int param1, int param2)
    {
        UIManager.GetInstance().CloseUI(EnumUIType.ChallengePreEnterGUI);
    }
}
