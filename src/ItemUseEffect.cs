/*
 * Parses "effectId,effectValue" with int.Parse, which throws on non-numeric text, then passes the
 * raw string to base XmlNodeData.Init.
 */
using UnityEngine;

/// <summary>
/// 道具使用结果
/// </summary>
public class ItemUseEffect : XmlNodeData {
    public int EffectId;
    public int EffectValue;
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] temp = parsingContent.Split(',');
            EffectId = int.Parse(temp[0]);
            EffectValue = int.Parse(temp[1]);

            base.Init(parsingContent);
        }
    }
}
