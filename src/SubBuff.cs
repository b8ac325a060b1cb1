using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Expects exactly "stateType,animationName", otherwise nothing is set. A non-numeric state type
/// becomes 0 while the name is still kept.
/// </summary>
public class BuffAnimation : XmlNodeData
{
    public int StateType;
    public string AnimationName;
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] temp = parsingContent.Split(',');
            if (temp.Length == 2)
            {
                if (int.TryParse(temp[0], out StateType))
                {
                }
                AnimationName = temp[1];
            }
        }
    }
}
/// <summary>
/// Each ';' group is "id,skillId,skillId...". Groups with no skill ids are skipped, non-numeric
/// skill ids are dropped, and a non-numeric id maps to key 0.
/// </summary>
public class BattleBeforeSkill : XmlNodeData
{
    public Dictionary<int, List<int>> SkillDict = new Dictionary<int, List<int>>();
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] temp = parsingContent.Split(';');
            for (int i = 0; i < temp.Length; i++)
            {
                string[] tempStringArray = temp[i].Split(',');
                if (tempStringArray.Length > 1)
                {
                    int id = 0;
                    if (int.TryParse(tempStringArray[0], out id))
                    {
                    }
                    List<int> tempList = new List<int>();
                    for (int j = 1; j < tempStringArray.Length; j++)
                    {
                        int skillId = 0;
                        if (int.TryParse(tempStringArray[j], out skillId))
                        {
                            tempList.Add(skillId);
                        }
                    }
                    // A repeated id replaces the earlier list, so "1,5;1,6" leaves {1: [6]}.
                    SkillDict[id] = tempList;
                }
            }
        }
    }
}
/// <summary>
/// Non-numeric entries are dropped, and the rest keep their order.
/// </summary>
public class BattleBeforeBuff : XmlNodeData
{
    public List<int> BuffSkillList = new List<int>();
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] temp = parsingContent.Split(',');
            for (int i = 0; i < temp.Length; i++)
            {
                int tempValue = 0;
                if (int.TryParse(temp[i], out tempValue))
                {
                    BuffSkillList.Add(tempValue);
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

/// <summary>
/// Only values from 0 to 1 inclusive are kept. edgs is raised together with each add, so it matches
/// RadarInfoList.Count. For example, "0.5,1.2,0.8" gives edgs 2.
/// </summary>
public class GuardRadarChart : XmlNodeData
{
    public int edgs;
    public List<float> RadarInfoList = new List<float>();
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] temp = parsingContent.Split(',');
            for (int i = 0; i < temp.Length; i++)
            {
                float radarInfo = -1;
                if (float.TryParse(temp[i], out radarInfo) && radarInfo >= 0 && radarInfo <= 1)
                {
                    edgs++;
                    RadarInfoList.Add(radarInfo);
                }
            }
        }
    }
}
/// <summary>
/// Non-numeric entries are skipped, and the rest keep their order.
/// </summary>
public class ActivateGuard : XmlNodeData
{
    public List<int> RadarInfoList = new List<int>();
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] temp = parsingContent.Split(',');
            for (int i = 0; i < temp.Length; i++)
            {
                int Need = -1;
                if (int.TryParse(temp[i], out Need))
                {
                    RadarInfoList.Add(Need);
                }
            }
        }
    }
}
