/*
 * Lets the player pick a game server and log in. OnLoad builds one LoginInfoGameCell per entry of
 * LoginData.Instance().dicAllServer and registers each with its server key as param1. CheckOn
 * stores that key in currServerId and moves the highlight, and SetLoginId sends it out in a
 * LOGININFOGAMEUI_SERVER notification. The back button resets the platform and returns to the
 * LOGIN step.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The login UI.
/// </summary>
public class LoginInfoGameUI : BaseUI
{

    public const string LOGININFOGAMEUI_SERVER = "LOGININFOGAMEUI_SERVER";

    public UIButton Btn_Login;
    public UIButton Btn_Back;
    public UILabel Lbl_Name;
    public LoginModule loginModule;

    public UIPanel Pan_List;
    int currServerId;
    List<LoginInfoGameCell> cellList = new List<LoginInfoGameCell>();

    public override EnumUIType GetUIType()
    {
        return EnumUIType.loginUI;
    }

    protected override void OnLoad()
    {
        UIManager.SetButtonEventHandler(Btn_Login.gameObject, EnumButtonEvent.OnClick, SetLoginId, 0, 0);
        UIManager.SetButtonEventHandler(Btn_Back.gameObject, EnumButtonEvent.OnClick, ButtonBackReponse, 0, 0);
        GameObject cellPrefab = (GameObject)Resources.Load("Prefab/UI/control/LoginIntoGameCell");

        // Rows stack downward from y 85 in steps of 40, so three servers sit at 85, 45 and 5.
        float cellY = 85;
        if (LoginData.Instance().dicAllServer.Count != 0)
        {
            foreach (KeyValuePair<int, ServerInfo> keyvalue in LoginData.Instance().dicAllServer)
            {
                GameObject obj = NGUITools.AddChild(Pan_List.gameObject, cellPrefab);

                LoginInfoGameCell t_LoginInfoGameCell = obj.GetComponent<LoginInfoGameCell>();
                // The dictionary key travels as param1, which CheckOn reads back as the chosen
                // server id.
                UIManager.SetButtonEventHandler(t_LoginInfoGameCell.gameObject, EnumButtonEvent.OnClick, CheckOn, keyvalue.Key, 0);
                t_LoginInfoGameCell.SetCellData(keyvalue.Value);

                Vector3 pos = new Vector3(0, cellY, 0);
                t_LoginInfoGameCell.transform.localPosition = pos;
                cellY += -40;
                cellList.Add(t_LoginInfoGameCell);
            }
        }

        // loginModule is public but is overwritten here with the module from ModuleManager, which
        // the back button relies on.
        loginModule = ModuleManager.Instance.GetModule<LoginModule>();
        Lbl_Name.text = LoginData.Instance().PlayerId;
        base.OnLoad();

    }

    protected override void OnRelease()
    {
        base.OnRelease();
    }

    private void CheckOn(ButtonScript obj, object args, int param1, int param2)
    {
        LoginInfoGameCell script = obj.gameObject.GetComponent<LoginInfoGameCell>();

        if (cellList != null)
        {
            // Every row is cleared first, so only the clicked row stays highlighted.
            for (int i = 0; i < cellList.Count; i++)
            {
                LoginInfoGameCell cell = cellList[i];
                cell.IsSelect(false);
            }
            script.IsSelect(true);
        }
        currServerId = param1;
        GameDebug.Log("currServerId = " + currServerId);
    }

    /// <summary>
    /// Sets the login identifier.
    /// </summary>
    /// <param name="obj">Object.</param>
    private void SetLoginId(ButtonScript obj, object args, int param1, int param2)
    {
        Notification notify = new Notification(LOGININFOGAMEUI_SERVER, this, "login");
        // currServerId stays 0 until a row has been clicked, so logging in without a choice sends
        // server id 0.
        notify["serverId"] = currServerId;
        notify.Send(false);
    }

    private void ButtonBackReponse(ButtonScript obj, object args, int param1, int param2)
    {
        //登陆游戏服务器时候用到
        GamePlatform.GetInstance().SetDefaultPlatform();
        //返回网络监测界面
        loginModule.SetLoginStep(EnumLoginModuleStep.LOGIN);
    }

}
