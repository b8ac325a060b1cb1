/*
 * Parses a VIP reward table into a map from VIP level to a float multiplier, one ';'-separated
 * entry at a time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class VipRewards : XmlNodeData
{
    /// <summary>
    /// Init never clears this, so a second call only adds levels not already present.
    /// </summary>
    public Dictionary<int, float> VipRewardDict = new Dictionary<int, float>();
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            // Pairs of "level,multiplier". An unparsable level becomes key 0 and an unparsable
            // multiplier defaults to 1. The first entry for a level wins, so "1,1.5;1,2" stores
            // {1: 1.5}.
            string[] entries = parsingContent.Split(';');
            for (int i = 0; i < entries.Length; i++)
            {
                string[] vipLevelAndMul = entries[i].Split(',');
                // Entries without exactly one comma, such as the empty group after a trailing ';',
                // are skipped silently.
                if (vipLevelAndMul.Length == 2)
                {
                    int vipLevel = 0;
                    if (int.TryParse(vipLevelAndMul[0], out vipLevel))
                    {
                    }
                    // A multiplier that parses, even 0 or negative, is stored as is.
                    float mul = 0f;
                    if (float.TryParse(vipLevelAndMul[1], out mul))
                    {
                    }
                    else
                    {
                        mul = 1;
                    }
                    if (VipRewardDict.ContainsKey(vipLevel) == true)
                    {
                        continue;
                    }
                    VipRewardDict.Add(vipLevel, mul);
                }
            }
        }
    }
}
