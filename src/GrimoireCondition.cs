/*
 * Parses "type,value" into ConditionType and ConditionValue. TryParse writes 0 on a bad number,
 * and the input needs at least two comma-separated parts for temp[1].
 */
using UnityEngine;

/// <summary>
/// 魔导书合成条件
/// </summary>
public class GrimoireCondition : XmlNodeData {
    public int ConditionType;
    public int ConditionValue;
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] temp = parsingContent.Split(',');
            if (int.TryParse(temp[0], out ConditionType))
            {
            }
            if (int.TryParse(temp[1], out ConditionValue))
            {
            }
        }
    }
}
