using UnityEngine;

/// <summary>
/// 消耗升级道具
/// </summary>
public class UpgradeItem : XmlNodeData
{
    public int StuffId;
    public int StuffCount;
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            // Expects "stuffId,count". Any other shape leaves both fields unchanged while
            // base.Init still runs. A non-numeric part throws.
            string[] temp = parsingContent.Split(',');
            if (temp.Length == 2)
            {
                StuffId = int.Parse(temp[0]);
                StuffCount = int.Parse(temp[1]);
            }

            base.Init(parsingContent);
        }
    }
}
