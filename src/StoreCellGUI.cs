/*
 * Fills one store row from a sale detail: the plain or discounted price panel, the total coins
 * after bonuses, the cost, and the VIP bonus shown as digit images. StoreGUI calls SetStoreDetail
 * once per sale entry, passing the row's position.
 */
using UnityEngine;
using SolnoVia;

using Net;

public class StoreCellGUI : MonoBehaviour{

    public UIGrid GridBonus;
    public UILabel LblTotalMoney;
    public UILabel LblCost;
    public UIToggle TogGoods;
    public UIPanel PanelNormal;
    public UILabel LblBaseMoney;
    public UIPanel PanelOnSale;
    public UILabel LblOnSaleNew;
    public UILabel LblOnSaleOld;

    public void SetStoreDetail(string pid, StoreSaleDetailClass detail, int index)
    {
        CasinoVIPModule vip = ModuleManager.Instance.GetModule<CasinoVIPModule>();
        // Only row 0 starts toggled on; group 1 makes all rows' toggles mutually exclusive.
        if (index == 0)
        {
            TogGoods.startsActive = true;
        }
        TogGoods.group = 1;

        // A bonus of exactly 1 shows the plain amount; any other value shows the multiplied amount
        // beside the base.
        if (detail.fBonus == 1)
        {
            PanelOnSale.gameObject.SetActive(false);
            PanelNormal.gameObject.SetActive(true);
            LblBaseMoney.text = detail.nBaseMoney.ToString("#,#");
        }
        else
        {
            PanelNormal.gameObject.SetActive(false);
            PanelOnSale.gameObject.SetActive(true);
            LblOnSaleNew.text = (detail.nBaseMoney * detail.fBonus).ToString("#,#");
            LblOnSaleOld.text = detail.nBaseMoney.ToString("#,#");
        }

        // Total is base × sale bonus × VIP bonus; for example 1000 × 1.5 × 1.2 shows 1,800.
        LblTotalMoney.text = (detail.nBaseMoney * detail.fBonus * vip.GetVipBonus()).ToString("#,#");
        LblCost.text = detail.fCost.ToString();


        // Each grid child shows one character of the VIP bonus × 100, loaded as an image named by
        // that character; for example 1.2 gives 120.
        double vipFactor = vip.GetVipBonus() * 100;
        if (vipFactor.ToString().Length > 1)
        {
            for (int i = 0; i < GridBonus.transform.childCount; i++)
            {
                GameObject obj = GridBonus.transform.GetChild(i).gameObject;
                UITexture texture = obj.GetComponent<UITexture>();
                string digit = vipFactor.ToString().Substring(i, 1);

                string path = "Texture/UI/StoreNum/Store_num_" + digit;
                texture.mainTexture = Resources.Load(path) as Texture2D;
            }
        }
    }
}
