/*
 * Reads up to four sprite placements from semicolon-separated groups, each "x,y,z,width,height",
 * where the group's index picks the slot it fills. Positions are instance fields, but widths and
 * heights are static, so parsing any instance changes the sizes seen by every instance.
 */
using System;
using UnityEngine;


public class IosMotaiInfo : XmlNodeData
{
    //1
    public Vector3 SptOnePos;
    //2
    public Vector3 SptTwoPos;
    //3
    public Vector3 SptThreePos;
    //4
    public Vector3 SptFourPos;

    public static float SptOne_Width;
    public static float SptOne_Height;

    public static float SptTwo_Width;
    public static float SptTwo_Height;

    public static float SptThree_Width;
    public static float SptThree_Height;

    public static float SptFour_Width;
    public static float SptFour_Height;

    public override void Init(string parsingContent)
    {
        if (parsingContent != string.Empty)
        {
            string[] temp = parsingContent.Split(';');

            // Groups past the fourth are split but ignored, and fewer than four groups leave the
            // later slots unchanged.
            for (int i = 0; i < temp.Length; i++)
            {
                string[] tem = temp[i].Split(',');
                if (i == 0)
                {
                    // Each used group needs five numeric fields, or float.Parse or the index
                    // throws; extra fields are ignored, and parsing follows the current culture's
                    // number format.
                    SptOnePos = new Vector3(float.Parse(tem[0]), float.Parse(tem[1]), float.Parse(tem[2]));
                    SptOne_Width = float.Parse(tem[3]);
                    SptOne_Height = float.Parse(tem[4]);
                }
                if (i == 1)
                {
                    SptTwoPos = new Vector3(float.Parse(tem[0]), float.Parse(tem[1]), float.Parse(tem[2]));
                    SptTwo_Width = float.Parse(tem[3]);
                    SptTwo_Height = float.Parse(tem[4]);
                }
                if (i == 2)
                {
                    SptThreePos = new Vector3(float.Parse(tem[0]), float.Parse(tem[1]), float.Parse(tem[2]));
                    SptThree_Width = float.Parse(tem[3]);
                    SptThree_Height = float.Parse(tem[4]);
                }
                if (i == 3)
                {
                    SptFourPos = new Vector3(float.Parse(tem[0]), float.Parse(tem[1]), float.Parse(tem[2]));
                    SptFour_Width = float.Parse(tem[3]);
                    SptFour_Height = float.Parse(tem[4]);
                }
            }
        }
    }
}
