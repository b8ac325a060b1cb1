/*
 * Parses a semicolon-separated list of skill-activation entries into NeedIDSkill objects. Each
 * entry holds a relation flag, then comma-separated id/count pairs, then an optional colon and the
 * skill id. For example, "1,101/2,102/1:500" gives relation true, requirements {101:2, 102:1} and
 * SkillId 500.
 */
using UnityEngine;
using System.Collections.Generic;

public class NeedIDSkill
{
    public bool relation;           // false是+， true是*
    public Dictionary<int, int> NeedIDandCountDict;
    public int SkillId;
}

public class ActivateIdSkill : XmlNodeData 
{
    public List<NeedIDSkill> ActivateSkillList = new List<NeedIDSkill>();
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] temp = parsingContent.Split(';');
            for (int i = 0; i < temp.Length; i++)
            {
                NeedIDSkill NIDS = new NeedIDSkill();
                NIDS.NeedIDandCountDict = new Dictionary<int, int>();
                string[] cell = temp[i].Split(':');
                int skillId;
                // Without exactly one colon, or with a non-numeric id after it, SkillId stays 0.
                if (cell.Length == 2 && int.TryParse(cell[1], out skillId))
                {
                    NIDS.SkillId = skillId;
                }
                string[] skillInfo = cell[0].Split(',');
                int tempValue;
                if (int.TryParse(skillInfo[0], out tempValue))
                {
                    if (tempValue == 0)
                    {
                        NIDS.relation = false;
                    }
                    else
                    {
                        NIDS.relation = true;
                    }
                }
                for (int j = 1; j < skillInfo.Length; j++)
                {
                    string[] needSkillInfo = skillInfo[j].Split('/');
                    int needId;
                    int needCount;
                    // Malformed pairs are skipped, and a repeated id overwrites its earlier count
                    // instead of throwing.
                    if (needSkillInfo.Length == 2 && int.TryParse(needSkillInfo[0], out needId) && int.TryParse(needSkillInfo[1], out needCount))
                    {
                        NIDS.NeedIDandCountDict[needId] = needCount;
                    }
                }
                // Every segment is added even if it parsed nothing, so an empty trailing segment
                // yields a NeedIDSkill with no requirements.
                ActivateSkillList.Add(NIDS);
            }
        }
    }
}
