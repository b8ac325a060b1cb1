/*
 * Fills and highlights one row of the server list. SetCellData writes the server id, name,
 * recommendation and status, and IsSelect switches the background between white and a tinted
 * colour.
 */
using UnityEngine;

/// <summary>
/// 服务器列表格子
/// </summary>
public class LoginInfoGameCell : MonoBehaviour
{
    public UISprite Sp_NewServer;
    public UISprite Sp_HeroImg;
    public UISprite Sp_BG;
    public UILabel label_Recommend;
    public UILabel label_ServerName;
    public UILabel label_HeroName;
    public UILabel label_HeroLevel;

    void Start()
    {
        Sp_BG.color = new Color(1, 1, 1, 1);

    }

    void Update()
    {

    }

    /// <summary>
    /// 给格子设置信息。
    /// </summary>
    /// <param name="serverInfo">Server info.</param>
    public void SetCellData(ServerInfo serverInfo)
    {
        label_ServerName.text = (serverInfo.ServerID + " : " + serverInfo.ServerName);
        label_Recommend.text = serverInfo.GetRecommend() + " : " + serverInfo.GetStatus();
        Sp_HeroImg.gameObject.SetActive(true);
        label_HeroName.gameObject.SetActive(true);
        label_HeroLevel.gameObject.SetActive(true);
        // Nickname and level come from LoginData.Instance().loginServerInfo, not from serverInfo,
        // so every row shows the same values. The empty-string prefix turns the level into text.
        label_HeroName.text = LoginData.Instance().loginServerInfo.NickName;
        label_HeroLevel.text = string.Empty + LoginData.Instance().loginServerInfo.Level;
    }

    /// <summary>
    /// Ises the select.
    /// </summary>
    /// <param name="bo">If set to <c>true</c> bo.</param>
    public void IsSelect(bool bo)
    {
        if (bo == false)
        {
            Sp_BG.color = new Color(1, 1, 1, 1);
        }
        else
        {
            // Dropping red to 0.0125 while keeping the other channels at 1 marks the selected row
            // with a cyan tint.
            Sp_BG.color = new Color(0.0125f, 1, 1, 1);
        }

    }
}
