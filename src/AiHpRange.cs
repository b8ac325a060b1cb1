/*
 * Reads an HP range from text "a;b" and stores the larger value as MaxHp and the smaller as MinHp,
 * so "30;80" and "80;30" both give 80 and 30.
 */
using System;
using UnityEngine;

public class AiHpRange : XmlNodeData
{
    public int MaxHp;
    public int MinHp;
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] temp = parsingContent.Split(';');
            // With other than two parts, or a non-integer part, Init returns before assigning,
            // leaving both fields unchanged.
            if (temp.Length == 2)
            {
                int tempValue1; 
                if (int.TryParse(temp[0], out tempValue1))
                {
                }
                else
                {
                    return;
                }
                int tempValue2;
                if (int.TryParse(temp[1], out tempValue2))
                {
                }
                else
                {
                    return;
                }
                if (tempValue1 >= tempValue2)
                {
                    MaxHp = tempValue1;
                    MinHp = tempValue2;
                }
                else
                {
                    MaxHp = tempValue2;
                    MinHp = tempValue1;
                }
            }
        }
    }
}
