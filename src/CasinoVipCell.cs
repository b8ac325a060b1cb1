/*
 * Fills one VIP level row's three labels, putting "Lv." before the level and "×" before the bonus.
 */
using UnityEngine;

public class CasinoVipCell : MonoBehaviour {

    public UILabel m_Lbl_Level;

    public UILabel m_Lbl_NeedScore;

    public UILabel m_Lbl_Bonus;

    public void SetInfo(int level, double needScore, double bonus)
    {
        m_Lbl_Level.text = "Lv." + level.ToString();
        // Negative score thresholds are shown as 0.
        if (needScore < 0)
        {
            needScore = 0;
        }
        m_Lbl_NeedScore.text = needScore.ToString();
        m_Lbl_Bonus.text = "×" + bonus.ToString();
    }
}
