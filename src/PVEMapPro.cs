/*
 * Builds a map from VIP level to multiplier out of text "level,mul;level,mul", e.g. "1,150;2,200"
 * gives {1:150, 2:200}. Segments without exactly two fields are ignored.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PVEMapPro : XmlNodeData
{
    public Dictionary<int, int> PVEMapProDict = new Dictionary<int, int>();
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] temp = parsingContent.Split(';');
            for (int i = 0; i < temp.Length; i++)
            {
                string[] vipLevelAndMul = temp[i].Split(',');
                if (vipLevelAndMul.Length == 2)
                {
                    int vipLevel = 0;
                    // An unparsable level becomes key 0 because TryParse writes 0 on failure; an
                    // unparsable multiplier is likewise 0.
                    if (int.TryParse(vipLevelAndMul[0], out vipLevel))
                    {
                    }
                    int mul = 0;
                    if (int.TryParse(vipLevelAndMul[1], out mul))
                    {
                    }
                    else
                    {
                        mul = 0;
                    }
                    // The first entry for a level wins; later duplicates are skipped, so Add never
                    // throws on a repeated key.
                    if (PVEMapProDict.ContainsKey(vipLevel) == true)
                    {
                        continue;
                    }
                    PVEMapProDict.Add(vipLevel, mul);
                }
            }
        }
    }
}
