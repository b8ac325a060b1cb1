/*
 * Shows the ranking window: OnLoad takes the RankModule, wires both close controls, fills the
 * player's own rank and money, and then rebuilds the RankCellGUI rows from the module's player
 * list, in list order.
 */
using System.Collections.Generic;
using UnityEngine;

public class RankGUI : BaseUI
{
    public UIButton BtnCloseRank;
    public ButtonScript BSptCloseRank;
    public UIGrid GridRank;
    public UIScrollView SVRank;
    public UILabel LblMyRank;
    public UILabel LblMyMoney;
    RankModule m_RankModule;
    public override EnumUIType GetUIType()
    {
        return EnumUIType.RankGUI;
    }
    protected override void OnLoad()
    {
        m_RankModule = ModuleManager.Instance.GetModule<RankModule>();
        UIManager.SetButtonEventHandler(BtnCloseRank.gameObject, EnumButtonEvent.OnClick,
            new OnTouchButtonHandler(CloseRankWindow), 0, 0);
        UIManager.SetButtonEventHandler(BSptCloseRank.gameObject, EnumButtonEvent.OnClick,
            new OnTouchButtonHandler(CloseRankWindow), 0, 0);

        InitMyRank();
        InitRankCell();
        base.OnLoad();
    }

    void InitMyRank()
    {
        int myrank = 0;
        // A rank of -1 from GetMyRank is shown as 0.
        if(m_RankModule.GetMyRank() != -1)
        {
            myrank = m_RankModule.GetMyRank();
        }
        LblMyRank.text = myrank.ToString();
        // The money comes from GameState["roleMoney"], which the home button in OptionGUI also
        // writes.
        LblMyMoney.text = Game.Instance.GameState["roleMoney"].ToString();
    }
    void InitRankCell()
    {
        // Old rows are removed first; Unity destroys them at the end of the frame, after the new
        // rows below have been added.
        for (int i = 0; i < GridRank.transform.childCount; i++)
        {
            GameObject o = GridRank.transform.GetChild(i).gameObject;
            Destroy(o);
            GridRank.Reposition();
        }
        List<SolnoVia.MsgRankingPlayer> plyDatilList = m_RankModule.GetPlyList();
        
        for (int i = 0; i < plyDatilList.Count; i++)
        {
            GameObject o = NGUITools.AddChild(GridRank.gameObject, Resources.Load("Prefab/CasinoUI/RankCellGUI") as GameObject);
            RankCellGUI rankCell = o.GetComponent<RankCellGUI>();
            rankCell.SetMainGameCell(plyDatilList[i],i);
            
        }
        // repositionNow makes the grid lay out the new rows, and ResetPosition scrolls the view
        // back to its start.
        GridRank.repositionNow = true;
        SVRank.ResetPosition();
    }

    void CloseRankWindow(ButtonScript obj, object args, int param1, int param2)
    {
        UIManager.GetInstance().CloseUI(EnumUIType.RankGUI);
    }
}
