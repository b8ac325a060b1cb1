using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The VIP level screen (Prefab/CasinoUI/CasinoVIPGUI), opened from the lobby HUD: the player's
/// VIP level, experience and coin bonus as CasinoVIPModule computes them from roleVipExp, and one
/// CasinoVipCell a level with the experience still needed to reach it and its bonus.
/// </summary>
public class CasinoVIPGUI : BaseUI
{
    public UILabel LblVipLevel;
    public UILabel LblVipExp;
    public UILabel LblVipBonus;
    public UIGrid GridVip;
    public UIButton BtnClose;

    public override EnumUIType GetUIType()
    {
        return EnumUIType.CasinoVIPGUI;
    }

    protected override void OnLoad()
    {
        UIManager.SetButtonEventHandler(BtnClose.gameObject, EnumButtonEvent.OnClick, CloseUI, 0, 0);
        // A sync (e.g. after a purchase) may change the experience while the screen is open.
        MessageController.Instance.AddNotification("LoadVipScoreOK", Refresh);
        Refresh(null);
        base.OnLoad();
    }

    protected override void OnRelease()
    {
        MessageController.Instance.RemoveNotification("LoadVipScoreOK", Refresh);
        base.OnRelease();
    }

    void Refresh(Notification notify)
    {
        CasinoVIPModule vip = ModuleManager.Instance.GetModule<CasinoVIPModule>();
        double exp = Convert.ToDouble(Game.Instance.GameState["roleVipExp"]);
        LblVipLevel.text = "VIP " + vip.GetVipLevel();
        LblVipExp.text = exp.ToString();
        LblVipBonus.text = "×" + vip.GetVipBonus();

        for (int i = GridVip.transform.childCount; i < CasinoVIPModule.VipDict.Count; i++)
        {
            NGUITools.AddChild(GridVip.gameObject, Resources.Load("Prefab/CasinoUI/CasinoVipCell") as GameObject);
        }
        for (int i = 0; i < CasinoVIPModule.VipDict.Count; i++)
        {
            VipInfo info = CasinoVIPModule.VipDict.ElementAt(i).Value;
            CasinoVipCell cell = GridVip.transform.GetChild(i).GetComponent<CasinoVipCell>();
            cell.SetInfo(info.nVipLevel, info.fVipMinExp - exp, info.fVipBonus);
        }
        GridVip.repositionNow = true;
    }

    void CloseUI(ButtonScript obj, object args, int param1, int param2)
    {
        UIManager.GetInstance().CloseUI(EnumUIType.CasinoVIPGUI);
    }
}
