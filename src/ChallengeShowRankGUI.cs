/*
 * Shows a finished challenge's rank and reward as rows of digit textures, one prefab per
 * character. The digits come from the detail that ChallengeModule.GetShareDetail returns when the
 * screen loads. That detail is kept in m_ShareDetail for the share button, which passes its name,
 * rank and money to ShareModule.pvpShare. The collect button opens the mail screen.
 */
using UnityEngine;

public class ChallengeShowRankGUI : BaseUI
{
    public UIGrid GridChalRankNum;
    public UIGrid GridChalRewardNum;
    public UIButton BtnCollect;
    public UIButton BtnShare;
    public ButtonScript BscriptCloseAll;

    ChallengeModule m_ChalModule;
    ShareModule m_ShareModule;
    ChallengeEndShareDetail m_ShareDetail;

    public override EnumUIType GetUIType()
    {
        return EnumUIType.ChallengeShowRankGUI;
    }

    protected override void OnLoad()
    {
        m_ChalModule = ModuleManager.Instance.GetModule<ChallengeModule>();
        m_ShareModule = ModuleManager.Instance.GetModule<ShareModule>();

        // InitInfo runs before the handlers are attached, so the digit rows are built once per
        // load.
        InitInfo();

        UIManager.SetButtonEventHandler(BtnCollect.gameObject, EnumButtonEvent.OnClick, CollectReward, 0, 0);
        UIManager.SetButtonEventHandler(BtnShare.gameObject, EnumButtonEvent.OnClick, SendShare, 0, 0);
        UIManager.SetButtonEventHandler(BscriptCloseAll.gameObject, EnumButtonEvent.OnClick, CloseAll, 0, 0);
        UIManager.SetButtonEventHandler(BscriptCloseAll.gameObject, EnumButtonEvent.OnClick, CloseAll, 0, 0);
        base.OnLoad();
    }

    protected override void OnRelease()
    {
        base.OnRelease();
    }

    void InitInfo()
    {
        int channel = System.Convert.ToInt32(Game.Instance.GameState["roleChannle"]);
        // The share button is only turned on for Facebook accounts; for other channels it keeps
        // whatever state the prefab sets.
        if (channel == (int)Channel.CHANNEL_FACEBOOK)
        {
            BtnShare.gameObject.SetActive(true);
        }

        m_ShareDetail = m_ChalModule.GetShareDetail();
        // Without a detail, no digits are drawn and SendShare later does nothing.
        if (m_ShareDetail == null)
        {
            return;
        }
        PlayerDataModule m_Ply = ModuleManager.Instance.GetModule<PlayerDataModule>();
        string m_sRank = m_ShareDetail.sRank;
        // Each character of sRank selects its own texture, so "12" loads ChalRankNum1 and then
        // ChalRankNum2.
        for (int i = 0; i < m_sRank.Length; i++)
        {
            string rank_num = m_sRank.Substring(i, 1);
            GameObject obj_RankNum = NGUITools.AddChild(GridChalRankNum.gameObject, Resources.Load("Prefab/CasinoUI/ChalRankNumCell") as GameObject);
            string str_RankNumTexSource = "Texture/UI/ChalRankNum/ChalRankNum" + rank_num;
            UITexture Tex_RankNum = obj_RankNum.GetComponent<UITexture>();
            Tex_RankNum.mainTexture = Resources.Load(str_RankNumTexSource) as Texture2D;
        }

        // sMoney must parse as a whole number or Convert.ToInt64 throws. Commas are stripped from
        // GetShortMoney's text so that each remaining character maps to one ChalRewardNum texture.
        long m_lMoney = System.Convert.ToInt64(m_ShareDetail.sMoney);
        string m_sMoney = m_Ply.GetShortMoney(m_lMoney).Replace(",", string.Empty);
        for (int i = 0; i < m_sMoney.Length; i++)
        {
            string Money_num = m_sMoney.Substring(i, 1);
            GameObject obj_RewardNum = NGUITools.AddChild(GridChalRewardNum.gameObject, Resources.Load("Prefab/CasinoUI/ChalRewardNumCell") as GameObject);
            string str_RewardNumTexSource = "Texture/UI/ChalRewardNum/ChalRewardNum" + Money_num;
            UITexture Tex_RewardNum = obj_RewardNum.GetComponent<UITexture>();
            Tex_RewardNum.mainTexture = Resources.Load(str_RewardNumTexSource) as Texture2D;
        }
    }

    void SendShare(ButtonScript obj, object args, int param1, int param2)
    {
        // This covers clicks made after InitInfo found no detail.
        if (m_ShareDetail == null) { return; }
        m_ShareModule.pvpShare(m_ShareDetail.sName, m_ShareDetail.sRank, m_ShareDetail.sMoney);
    }
    void CollectReward(ButtonScript obj, object args, int param1, int param2)
    {
        // Collecting only opens the mail screen; this screen stays open.
        UIManager.GetInstance().OpenUI(EnumUIType.MailGUI);
    }
    void CloseAll(ButtonScript obj, object args, int param1, int param2)
    {
        UIManager.GetInstance().CloseUI(EnumUIType.ChallengeShowRankGUI);
    }
}
