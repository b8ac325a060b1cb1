/*
 * Loads VIP tiers from the Config/VIPConfig XML into a static table when the module loads, then
 * derives the player's tier and bonus from roleVipExp in the shared game state. GetVipBonus builds
 * on GetVipLevel, so both return defaults until the config is loaded.
 */
using UnityEngine;
using System;
using Net;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

/// <summary>
/// One VIP tier: its level, experience range and bonus multiplier.
/// </summary>
public class VipInfo
{
    public int nVipLevel;
    public double fVipMinExp;
    public double fVipMaxExp;
    public double fVipBonus;
}

public class CasinoVIPModule : BaseObject
{
    public CasinoVIPModule()
    {
        AutoRegisterToModuleManager = true;
    }

    public static Dictionary<int, VipInfo> VipDict = new Dictionary<int, VipInfo>();
    
    protected override void OnLoad()
    {
        LoadVipConfig();

        base.OnLoad();
    }
    protected override void OnRelease()
    {
        base.OnRelease();
    }

    /// <summary>
    /// Scans tiers in dictionary order and returns the first whose range holds the experience, with
    /// the minimum exclusive and the maximum inclusive. With tier 1 at 0–100 and tier 2 at 100–500,
    /// exp 100 gives 1 and exp 0 gives 0. Returns 0 when no tier matches.
    /// </summary>
    public int GetVipLevel()
    {
        int nLevel = 0;
        for (int nIndex = 0; nIndex < VipDict.Count; nIndex++)
        {
            KeyValuePair<int, VipInfo> kvp = VipDict.ElementAt(nIndex);
            if (kvp.Value == null)
                continue;

            double roleVipExp = Convert.ToDouble(Game.Instance.GameState["roleVipExp"]);
            if (roleVipExp > kvp.Value.fVipMinExp && roleVipExp <= kvp.Value.fVipMaxExp)
            {
                nLevel = kvp.Key;
                return nLevel;
            }
        }

        return nLevel;
    }

    public double GetVipBonus()
    {
        // Multiplier stays 1.0 when the level has no tier, which includes level 0 unless the
        // config defines it.
        double dBonus = 1.0f;
        int nLevel = GetVipLevel();
        if (VipDict.ContainsKey(nLevel))
        {
            dBonus = VipDict[nLevel].fVipBonus;
        }
        return dBonus;
    }

    private void LoadVipConfig()
    {
        XmlDocument xmlDoc = StaticFunction.LoadXml("Config/VIPConfig");      
        XmlNode Rootnode = xmlDoc.FirstChild;
        Rootnode = Rootnode.NextSibling;

        XmlNodeList root_list = Rootnode.ChildNodes;
        VipDict.Clear();
        for (int root_count = 0; root_count < root_list.Count; root_count++)
        {
            XmlNode node = root_list[root_count];
            if (node == null)
                continue;

            // Nodes without a level attribute are skipped; min_exp, max_exp and bonus must be
            // present or this throws.
            if (node.Name == "level_up" && node.Attributes["level"] != null)
            {
                VipInfo data = new VipInfo();
                data.nVipLevel = Convert.ToInt32(node.Attributes["level"].Value);
                data.fVipMinExp = Convert.ToDouble(node.Attributes["min_exp"].Value);
                data.fVipMaxExp = Convert.ToDouble(node.Attributes["max_exp"].Value);
                data.fVipBonus = Convert.ToDouble(node.Attributes["bonus"].Value);

                // For a repeated level, the first node wins.
                if (VipDict.ContainsKey(data.nVipLevel) == false)
                    VipDict.Add(data.nVipLevel, data);
            }
        }
    }
}
