/*
 * The coin store window: on load it matches its grid to StoreModule.StoreSaleDict, fills each
 * cell, and wires the close, backdrop and buy buttons. Clicking a cell records that entry's key as
 * the selected product. Buy reports a charge request through TDGAVirtualCurrency and starts a
 * Google Pay purchase for that key. SHOW_AD_BANNER is sent on load and CLOSE_AD_BANNER on release.
 */
using System;
using UnityEngine;
using SolnoVia;

using Net;
using System.Linq;

public class StoreGUI : BaseUI
{
    /// <summary>
    /// 关闭
    /// </summary>
    public UIButton m_Btn_Close;
    /// <summary>
    /// 确认购买
    /// </summary>
    public UIButton m_Btn_Buy;
    /// <summary>
    /// 商品信息
    /// </summary>
    public UIGrid m_Grid_StoreItem;
    /// <summary>
    /// 点击墨台关闭回调
    /// </summary>
    public ButtonScript m_Btn_MoTai;

    private StoreModule m_StoreModule;
    /// <summary>
    /// InitStoreCells sets this to the first entry's key, so buying without clicking a cell buys
    /// that item.
    /// </summary>
    private string m_selectPid = string.Empty;
    public override EnumUIType GetUIType()
    {
        return EnumUIType.StoreGUI;
    }
    protected override void OnLoad()
    {
        m_StoreModule = ModuleManager.Instance.GetModule<StoreModule>();
       

        InitStoreCells();
        UIManager.SetButtonEventHandler(m_Btn_Close.gameObject, EnumButtonEvent.OnClick, CloseUI, 0, 0);
        UIManager.SetButtonEventHandler(m_Btn_MoTai.gameObject, EnumButtonEvent.OnClick, CloseUI, 0, 0);
        UIManager.SetButtonEventHandler(m_Btn_Buy.gameObject, EnumButtonEvent.OnClick, BuyCoins, 0, 0);
        
        Notification notify = new Notification("SHOW_AD_BANNER",this,null);
        notify.Send();
        base.OnLoad();
    }
    protected override void OnRelease()
    {
        Notification notify = new Notification("CLOSE_AD_BANNER", this, null);
        notify.Send();
        base.OnRelease();
    }

    /// <summary>
    /// Destroys grid children beyond the entry count and adds missing ones from the StoreCellGUI
    /// prefab. Cells and entries are then paired by index, and each click handler carries its index
    /// as param1.
    /// </summary>
    private void InitStoreCells()
    {
       if(StoreModule.StoreSaleDict.Count <= m_Grid_StoreItem.transform.childCount)
        {
            for (int i = StoreModule.StoreSaleDict.Count; i <m_Grid_StoreItem.transform.childCount; i++)
            {
                GameObject gobj = m_Grid_StoreItem.transform.GetChild(i).gameObject;
                Destroy(gobj); 
                m_Grid_StoreItem.Reposition();
            }
        }
       else
       {
           for (int i = m_Grid_StoreItem.transform.childCount; i < StoreModule.StoreSaleDict.Count; i++)
           {
               NGUITools.AddChild(m_Grid_StoreItem.gameObject, (GameObject)Resources.Load("Prefab/CasinoUI/StoreCellGUI"));
           }
       }

       for(int i =0;i < StoreModule.StoreSaleDict.Count;i++)
       {
           // ElementAt follows the dictionary's enumeration order, the same order SetSelectGoods
           // uses to turn param1 back into a key.
           var item = StoreModule.StoreSaleDict.ElementAt(i);
           if (i == 0)
           {
               m_selectPid = item.Key;
           }
           GameObject item_obj = m_Grid_StoreItem.transform.GetChild(i).gameObject;
           StoreCellGUI cell = item_obj.GetComponent<StoreCellGUI>();
           cell.SetStoreDetail(item.Key, item.Value, i);
           UIManager.SetButtonEventHandler(item_obj.gameObject, EnumButtonEvent.OnClick, SetSelectGoods, i, 0);
       }
    }
    /// <summary>
    /// param1 is the cell index given at registration; an index outside the dictionary leaves the
    /// selection unchanged.
    /// </summary>
    public void SetSelectGoods(ButtonScript obj, object args, int param1, int param2)
    {
        for (int i = 0; i < StoreModule.StoreSaleDict.Count; i++)
        {
            if (i == param1)
            {
                var item = StoreModule.StoreSaleDict.ElementAt(i);
                m_selectPid = item.Key;
            }
        }
    }

    public void BuyCoins(ButtonScript obj, object args, int param1, int param2)
    {
        int accountId = Convert.ToInt32(Game.Instance.GameState["accountID"]);
        string platform = m_selectPid;
        // The reported value is the entry's base coin amount; its fCost is reported as the amount,
        // in USD.
        double value = Convert.ToDouble(StoreModule.StoreSaleDict[m_selectPid].nBaseMoney);
        TDGAVirtualCurrency.OnChargeRequest(platform, m_selectPid.ToString(), StoreModule.StoreSaleDict[m_selectPid].fCost, "USD", value, "Google Pay");
        PlatformTools.GetIns().googlePay(accountId.ToString(), platform);
    }
    private void CloseUI(ButtonScript obj, object args, int param1, int param2)
    {
        UIManager.GetInstance().CloseUI(EnumUIType.StoreGUI);
    }

}
