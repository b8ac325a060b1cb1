/*
 * Fills one reward row: the base reward with thousands separators, fPOT as a percentage, and one
 * digit sprite for each character of index.
 */
using UnityEngine;

public class ChallengeRewardCell : MonoBehaviour {

    public UILabel LblMoney;
    public UILabel LblPot;
    public UIGrid GridRank;

    public void SetRewardCell(ChallengeRewardClass reward_info, int index)
    {
        // The "#,#" format shows 1234567 as "1,234,567" and 0 as an empty string; an fPOT of 0.25
        // shows as "25%".
        LblMoney.text = reward_info.lBaseReward.ToString("#,#");
        LblPot.text = (reward_info.fPOT * 100).ToString() + "%";

        // The index is used as given, so an index of 10 adds Num_Chal_1 and then Num_Chal_0.
        for (int i = 0; i < index.ToString().Length; i++)
        {
            string num = index.ToString().Substring(i, 1);
            GameObject obj_Num = NGUITools.AddChild(GridRank.gameObject, Resources.Load("Prefab/CasinoUI/RankNumCell") as GameObject);
            UISprite Spt_RankNum = obj_Num.GetComponent<UISprite>();
            Spt_RankNum.spriteName = "Num_Chal_" + num;
        }
    }
}
