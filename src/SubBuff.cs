/*
 * Holds several XmlNodeData parsers for battle and guard settings, each filling its fields in Init
 * from a comma- or semicolon-separated string. Most use TryParse and skip or zero bad values
 * instead of throwing. Collections are created once per instance, so repeated Init calls add to
 * the lists, while keys in the skill dictionary are replaced.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class BuffAnimation : XmlNodeData
{
    public int StateType;
    public string AnimationName;
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] parts = parsingContent.Split(',');
            // Only input with exactly two parts is read; a non-numeric state type gives 0, while
            // the name is still stored as written.
            if (parts.Length == 2)
            {
                if (int.TryParse(parts[0], out StateType))
                {
                }
                AnimationName = parts[1];
            }
        }
    }
}
public class BattleBeforeSkill : XmlNodeData
{
    public Dictionary<int, List<int>> SkillDict = new Dictionary<int, List<int>>();
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] groups = parsingContent.Split(';');
            for (int i = 0; i < groups.Length; i++)
            {
                string[] fields = groups[i].Split(',');
                // A group needs an id and at least one more field, e.g. "3,10,11;4,12" maps 3 to
                // [10,11] and 4 to [12]; a lone id is skipped.
                if (fields.Length > 1)
                {
                    int id = 0;
                    // An unparsable id becomes key 0, since TryParse writes 0 on failure.
                    if (int.TryParse(fields[0], out id))
                    {
                    }
                    List<int> skillIds = new List<int>();
                    for (int j = 1; j < fields.Length; j++)
                    {
                        int skillId = 0;
                        if (int.TryParse(fields[j], out skillId))
                        {
                            skillIds.Add(skillId);
                        }
                    }
                    // Indexer assignment lets a repeated id replace its earlier list instead of
                    // throwing.
                    SkillDict[id] = skillIds;
                }
            }
        }
    }
}
public class BattleBeforeBuff : XmlNodeData
{
    public List<int> BuffSkillList = new List<int>();
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] parts = parsingContent.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                int skillId = 0;
                // Non-integer parts are skipped, so the list keeps only valid ids in order.
                if (int.TryParse(parts[i], out skillId))
                {
                    BuffSkillList.Add(skillId);
                }
            }
        }
    }
}
public class BattleEndBuff : XmlNodeData 
{
    public Dictionary<ATTRIB_TYPE.TAttribType, List<int>> BuffDict = new Dictionary<ATTRIB_TYPE.TAttribType,List<int>>();
    public override void Init(string parsingContent)
    {
    }
}

public class GuardRadarChart : XmlNodeData
{
    /// <summary>
    /// Init raises edgs with each value it adds, keeping it equal to the number of entries that
    /// Init has added.
    /// </summary>
    public int edgs;
    public List<float> RadarInfoList = new List<float>();
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] parts = parsingContent.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                float radarInfo = -1;
                // Only values from 0 to 1 inclusive are kept, e.g. "0.5,1.2,x,0" gives edgs 2 and
                // the list [0.5, 0].
                if (float.TryParse(parts[i], out radarInfo) && radarInfo >= 0 && radarInfo <= 1)
                {
                    edgs++;
                    RadarInfoList.Add(radarInfo);
                }
            }
        }
    }
}
public class ActivateGuard : XmlNodeData
{
    public List<int> RadarInfoList = new List<int>();
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] parts = parsingContent.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                int Need = -1;
                // TryParse overwrites Need and only successes are added, so the -1 start value
                // never reaches the list.
                if (int.TryParse(parts[i], out Need))
                {
                    RadarInfoList.Add(Need);
                }
            }
        }
    }
}
