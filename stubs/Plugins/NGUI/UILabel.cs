// Stands in for NGUI's UILabel: holds its text (no font, nothing drawn).
using UnityEngine;

public class UILabel : UIWidget
{
    private string mText = "";

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }
}
