/*
 * Appends each comma-separated integer to DeBuffList, which is created once per instance, so
 * repeated Init calls accumulate; int.Parse throws on non-numeric items.
 */
using System.Collections.Generic;
using UnityEngine;

public class DeBuffCanSkill : XmlNodeData
{
    public List<int> DeBuffList = new List<int>();
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] temp = parsingContent.Split(',');
            for (int i = 0; i < temp.Length; i++)
            {
                DeBuffList.Add(int.Parse(temp[i]));
            }
        }
    }
}
