/*
 * Splits "name,data" into JumpName, kept as raw text, and JumpData. A missing second field leaves
 * JumpData unchanged, a non-numeric one makes int.Parse throw, and extra fields are ignored.
 */
using UnityEngine;

/// <summary>
/// 跳转中转总表
/// </summary>
public class JumpInterface : XmlNodeData {
    public string JumpName;
    public int JumpData;
    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] tem = parsingContent.Split(',');
            for (int i = 0; i < tem.Length; i++)
            {
                if (i == 0)
                {
                    JumpName = tem[i];
                }
                else if (i == 1)
                {
                    JumpData = int.Parse(tem[i]);
                }
            }
        }
    }
}
