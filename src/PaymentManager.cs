using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Starts billing: asks the SDK about purchases still open for the shop's SKUs (a paid one comes
/// back through PlatformTools.OnPayResult), then sends LoadOK (MtUpdateGUI waits for it).
/// </summary>
public class PaymentManager
{
    private static PaymentManager instance = null;

    /// <summary>
    /// The SKUs of Config/ShopConfig (item and once_item).
    /// </summary>
    private List<string> skus = new List<string>();

    public static PaymentManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PaymentManager();
            }
            return instance;
        }
    }

    public void Load()
    {
        skus.Clear();
        XmlDocument doc = StaticFunction.LoadXml("Config/ShopConfig");
        if (doc != null)
        {
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if ((node.Name == "item" || node.Name == "once_item") && node.Attributes["sku"] != null && !skus.Contains(node.Attributes["sku"].Value))
                {
                    skus.Add(node.Attributes["sku"].Value);
                }
            }
        }
        if (skus.Count > 0)
        {
            SDKScript.checkOngoingPurchases(string.Join(",", skus.ToArray()));
        }
        new Notification("LoadOK", this, null).Send();
    }
}
