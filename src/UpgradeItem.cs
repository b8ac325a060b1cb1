/*
 * Parses "stuffId,count" with int.Parse only when there are exactly two parts, then passes the raw
 * non-empty string to base.Init even when the part count differs.
 */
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
            string[] parts = parsingContent.Split(',');
            if (parts.Length == 2)
            {
                StuffId = int.Parse(parts[0]);
                StuffCount = int.Parse(parts[1]);
            }

            base.Init(parsingContent);
        }
    }
}
