/*
 * Parses semicolon-separated "itemId,count" pairs, e.g. "1001,5;1002,1", into MissionRewardCell
 * entries in source order.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 成就任务 奖励
/// </summary>
public class MissionRewardCell
{
    public int ItemId;
    public int ItemCount;
}

/// <summary>
/// 每一个成就任务 奖励
/// </summary>
public class MissionReward : XmlNodeData
{
    /// <summary>
    /// The list is created once per instance, so each Init call appends to earlier results.
    /// </summary>
    public List<MissionRewardCell> MissionRewardList = new List<MissionRewardCell>();
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] temp = parsingContent.Split(';');

            for (int i = 0; i < temp.Length; i++)
            {
                string[] cell = temp[i].Split(',');
                // Segments without exactly two fields, such as an empty trailing one, are skipped;
                // in a two-field segment, non-numeric text makes int.Parse throw.
                if (cell.Length == 2)
                {
                    MissionRewardCell MRC = new MissionRewardCell();
                    MRC.ItemId = int.Parse(cell[0]);
                    MRC.ItemCount = int.Parse(cell[1]);
                    MissionRewardList.Add(MRC);
                }
            }
        }
    }
}
