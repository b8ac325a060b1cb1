/*
 * Fills one rank row with a player's name, score and reward, and picks its badge from the
 * zero-based index.
 */
using UnityEngine;
using SolnoVia;

public class ChallengeRankCellGUI : MonoBehaviour
{
    public UITexture TexRole;
    public UITexture TexBG;

    public UILabel LblScore;
    public UILabel LblRewardMoney;
    public UILabel LblName;
    public UIGrid GridRank;

    public UISprite SptRankBG;


    public void SetRankCell(MsgRankingPlayer ply_info, int index)
    {
        LblName.text = ply_info.name.ToString();
        LblScore.text = ply_info.score.ToString();
        LblRewardMoney.text = ply_info.reward.ToString();

        // Indexes 0 to 2 get badges Spt_rank_1 to Spt_rank_3. Later rows get Spt_rank_4 plus one
        // digit sprite per character of the one-based rank, so index 11 adds Num_rank_1 and
        // Num_rank_2.
        if (index <= 2)
        {
            SptRankBG.spriteName = "Spt_rank_" + (index + 1).ToString();
        }
        else
        {
            SptRankBG.spriteName = "Spt_rank_4";

            for (int i = 0; i < (index + 1).ToString().Length; i++)
            {
                string num = (index + 1).ToString().Substring(i, 1);
                GameObject obj_Num = NGUITools.AddChild(GridRank.gameObject, Resources.Load("Prefab/CasinoUI/RankNumCell") as GameObject);
                UISprite Spt_RankNum = obj_Num.GetComponent<UISprite>();
                Spt_RankNum.spriteName = "Num_rank_" + num;
            }
            GridRank.repositionNow = true;
        }
    }
}
