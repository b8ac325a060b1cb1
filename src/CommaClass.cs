/*
 * Turns a comma-separated integer string into a fresh DataList. int.Parse throws on any
 * non-numeric item, and DataList stays null for empty input.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 通用逗号处理类
/// </summary>
public class CommaClass : XmlNodeData {
    public List<int> DataList;
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            DataList = new List<int>();
            string[] temp = parsingContent.Split(',');
            for (int i = 0; i < temp.Length; i++)
            {
                DataList.Add(int.Parse(temp[i]));
            }
        }
    }
}
