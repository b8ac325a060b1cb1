/*
 * Holds the store's sale entries in a static dictionary keyed by SKU. OnLoad fills it from the
 * ShopConfig XML and registers two network callbacks; AskStoreData triggers the shop reply, which
 * overwrites bonus and weight for matching SKUs, reorders the dictionary by weight and opens the
 * store UI. Buying sends a SKU string, and the reply carries new player info, from which the
 * purchased amount is reported before the player data is updated.
 */
using System.Collections.Generic ;
using System ;
using System.IO ;
using System.Linq ;
using System.Xml ;
using SolnoVia;
using Net;
  
public class StoreModule : BaseObject
{
    /// <summary>
    /// Static, so all StoreModule instances and callers share it; LoadStoreConfig clears and
    /// refills it on each load.
    /// </summary>
    public static Dictionary<string, StoreSaleDetailClass> StoreSaleDict = new Dictionary<string, StoreSaleDetailClass>();

    public StoreModule()
    {
        AutoRegisterToModuleManager = true ;
    }
    protected override void OnLoad()
    {
        LoadStoreConfig();
        NetManager.GetInstance().AddCallback("SHOP", RevcStoreData);
        NetManager.GetInstance().AddCallback("SBUY", RevcBuyMoney);
        base.OnLoad();
    }

    protected override void OnRelease()
    {
        base.OnRelease();
    }
    public void AskStoreData()
    {
        // The request has no payload; its answer is handled by RevcStoreData.
        NetManager.GetInstance().SendMsgToServer("SHOP");
    }
    void RevcStoreData(Message msg)
    { 
        MemoryStream ms = new MemoryStream(msg.ReadBytes());
        // Each bonus entry is compared with every dictionary key; a bonus whose item_id matches no
        // SKU is ignored, and a SKU absent from the reply keeps its config values.
        MsgShopInfo result = (MsgShopInfo)Game.Serial.Deserialize(ms,null , typeof(MsgShopInfo));
        for (int i = 0; i < result.shop_bonus_info.Count; i++)
        {
            MsgShopBonusInfo bonusInfo = result.shop_bonus_info[i];
            for (int y = 0; y < StoreSaleDict.Count; y++)
            {
                KeyValuePair<string, StoreSaleDetailClass> entry = StoreSaleDict.ElementAt(y);
                if (bonusInfo.item_id == entry.Key)
                {
                    StoreSaleDetailClass detail = entry.Value;
                    detail.fBonus = bonusInfo.bonus;
                    detail.nWeight = Convert.ToInt32(bonusInfo.weight);
                    StoreSaleDict[entry.Key] = detail;
                }
            }
        }
        // Sorting runs after all bonuses are applied, because the new weights decide the order.
        SortStoreDict();
        UIManager.GetInstance().OpenUI(EnumUIType.StoreGUI);
    }
    public void SendBuyMoney(string goodsPid)
    {
        MsgString str = new MsgString();
        str.str = goodsPid;
        // The SKU is wrapped in a MsgString; the reply comes back through RevcBuyMoney.
        NetManager.GetInstance().SendMsgToServer("SBUY", str); 
    }
    void RevcBuyMoney(Message msg)
    {
        MemoryStream ms = new MemoryStream(msg.ReadBytes());
        MsgPlayerInfo result = (MsgPlayerInfo)Game.Serial.Deserialize(ms,null , typeof(MsgPlayerInfo));
        PlayerDataModule playD = ModuleManager.Instance.GetModule<PlayerDataModule>();
        // The old balance is read before SetPlayerData receives the new info; e.g. 100 held and
        // 150 in the reply reports 50 to the analytics event.
        long oldMoney = Convert.ToInt64(Game.Instance.GameState["roleMoney"]);
        long addMoney = result.money - oldMoney;
        Dictionary<string, object> temparray = new Dictionary<string, object>();
        temparray.Add("充值", addMoney);
        TalkingDataGA.OnEvent("充值", temparray);
        // When PlayerDataModule is not found the player data is left unchanged, but the event is
        // still reported and "ref_money_gui" still sent.
        if (playD != null)
        {
            playD.SetPlayerData(result, false);
        }
        Notification notify = new Notification("ref_money_gui", this, null);
        notify.Send();
    }

    /// <summary>
    /// Copies the pairs, sorts them by nWeight from high to low and re-adds them to the cleared
    /// dictionary, so weights 10, 30 and 20 are inserted as 30, 20, 10.
    /// </summary>
    void SortStoreDict()
    {
        List<KeyValuePair<string, StoreSaleDetailClass>>  arry = new List<KeyValuePair<string, StoreSaleDetailClass>>(StoreSaleDict);
        arry.Sort(delegate(KeyValuePair<string, StoreSaleDetailClass> s1, KeyValuePair<string, StoreSaleDetailClass> s2)
        {
            int weight1 = s1.Value.nWeight;
            int weight2 = s2.Value.nWeight;
            return weight2.CompareTo(weight1);
        }
       );
        StoreSaleDict.Clear();
        for (int i = 0; i < arry.Count; i++)
        {
            KeyValuePair<string, StoreSaleDetailClass> entry = arry[i];
            StoreSaleDict.Add(entry.Key, entry.Value);
        }
    }

    /// <summary>
    /// Returns 0 for an unknown SKU, so a zero cost is also what a missing entry looks like.
    /// </summary>
    public float GetSkuNeedMoney(string sku_string)
    {
        float cost = 0;
        if (StoreSaleDict.ContainsKey(sku_string))
        {
            cost = StoreSaleDict[sku_string].fCost;
        }
        return cost;
    }

    /// <summary>
    /// Returns each entry's sSKU, walking the dictionary by index.
    /// </summary>
    public string[] GetSKUArreyList()
    {
        List<string> skus = new List<string>();
        for (int i = 0; i < StoreSaleDict.Count; i++)
        {
            KeyValuePair<string, StoreSaleDetailClass> entry = StoreSaleDict.ElementAt(i);

            skus.Add(entry.Value.sSKU);
        }
        return skus.ToArray();
    }
    void LoadStoreConfig()
    {
        // The config's first top-level node is skipped, and the children of its next sibling are
        // read as items.
        XmlDocument xmlDoc = StaticFunction.LoadXml("Config/ShopConfig");
        XmlNode root = xmlDoc.FirstChild;
        root = root.NextSibling;
        XmlNodeList xmlvaluelist = root.ChildNodes;
        StoreSaleDict.Clear();
        for (int i = 0; i < xmlvaluelist.Count; i++)
        {
            XmlNode node = xmlvaluelist[i];
            if (node == null)
            { continue; }
            // Only "item" nodes with a sku attribute become entries, and each also needs
            // base_money, weight, cost and bonus attributes; a repeated SKU keeps the first entry.
            if (node.Name == "item" && node.Attributes["sku"] != null)
            {
                StoreSaleDetailClass detail = new StoreSaleDetailClass();
                detail.nBaseMoney = Convert.ToInt32(node.Attributes["base_money"].Value);
                detail.nWeight = Convert.ToInt32(node.Attributes["weight"].Value);
                detail.fCost = Convert.ToSingle(node.Attributes["cost"].Value);
                detail.fBonus = Convert.ToSingle(node.Attributes["bonus"].Value);
                detail.sSKU = node.Attributes["sku"].Value;
                string sku = node.Attributes["sku"].Value;
                if (StoreSaleDict.ContainsKey(sku) == false)
                {
                    StoreSaleDict.Add(sku, detail);
                }
            }
            // A "once_item" node's sku goes to FirstChongGUI.FristChongSKU instead of the
            // dictionary; with several such nodes, the last one wins.
            if (node.Name == "once_item" && node.Attributes["sku"] != null)
            {
                FirstChongGUI.FristChongSKU = node.Attributes["sku"].Value;
            }
        }
    }
}
