using UnityEngine;

/// <summary>
/// The resource-update screen of the login scene (Prefab/UI/Login_UpdateResUI): one line of
/// progress text.
/// </summary>
public class LoginUpdateResUI : BaseUI
{
    public UILabel m_Lbl_Tips;

    public override EnumUIType GetUIType()
    {
        return EnumUIType.login_UpdateResUI;
    }

    public void SetTipsLabel(string text)
    {
        if (m_Lbl_Tips != null)
        {
            m_Lbl_Tips.text = text;
        }
    }
}
