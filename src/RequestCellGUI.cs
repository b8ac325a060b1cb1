/*
 * Shows one pending friend request with its name, avatar and accept and reject buttons.
 * ShowApplyInfo binds both buttons with the row's index idx as param1. At click time that index is
 * looked up again in FriendModule's apply list to find the roleID, so it must still match the
 * row's position there. Accepting sends an add-friend request and rejecting sends a delete
 * request, and each then removes the entry locally. Facebook avatars follow PlayerDataModule's
 * cache-or-download pattern.
 */
using System.Collections.Generic;
using UnityEngine;

public class RequestCellGUI : MonoBehaviour
{
    public UITexture RoleBG;
    public UITexture RoleIcon;
    public UILabel LblRequest;
    public UIButton BtnYes;
    public UIButton BtnNo;
    public UISprite SptFacebook;
    private string mUserID; // the user this row shows
    public void ShowApplyInfo(ApplyBase data, int idx)
    {
        UIManager.SetButtonEventHandler(BtnYes.gameObject, EnumButtonEvent.OnClick,
            new OnTouchButtonHandler(ButtonYesEvent), idx, 0);
        UIManager.SetButtonEventHandler(BtnNo.gameObject, EnumButtonEvent.OnClick,
            new OnTouchButtonHandler(ButtonNoEvent), idx, 0);
        LblRequest.text = data.name.ToString();
        mUserID = data.userID;
        PlayerDataModule pdModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
        // Without a PlayerDataModule the name shows, but the avatar and the Facebook mark stay as
        // they were.
        if (pdModule == null) return;
        if (data.channel_id == (int)Channel.CHANNEL_FACEBOOK)
        {
            SptFacebook.alpha = 1;
            Texture tex=pdModule.PoPFBTexture(data.userID);
            if (tex != null)
            {
                RoleIcon.mainTexture = tex;
            }
            else
            {
                string resPath = pdModule.GetIconIndexString(data.roleID);
                RoleIcon.mainTexture = Resources.Load(resPath) as Texture2D;
                Game.Instance.LoadPictureAPI(FaceBookUtil.GetPictureURL(data.userID, 128, 128), ApplyCallbackPicture, data.roleID, data.userID);
            }
        }
        else
        {
            SptFacebook.alpha = 0;
            string resPath = pdModule.GetIconIndexString(data.roleID);
            RoleIcon.mainTexture = Resources.Load(resPath) as Texture2D;
        }
	
	}
    /// <summary>
    /// Handles a Facebook profile reply: on an error it logs and stops, otherwise it reads the id,
    /// names and gender from the JSON and refreshes the matching request and the label.
    /// </summary>
    void ApplyCallbackInfo(FBResult res)
    {
        if (res.Error != null)
        {
            GameDebug.LogError(res.Error);
            return;
        }
        FriendModule friendModules = ModuleManager.Instance.GetModule<FriendModule>();
        if (friendModules == null) return;
        List<ApplyBase> applist = friendModules.getApplyList();
        if (applist == null) return;
        
        Dictionary<string, string> dict = FaceBookUtil.DeserializeJSONProfile(res.Text);
        if (dict.Count <= 0)return;
        string usrID = dict["id"];
        // The name joins last_name and first_name with no space, and gender is 1 only for "male"
        // and 0 for anything else.
        string name = dict["last_name"] + dict["first_name"];
        int gender = (dict["gender"] == "male") ? 1 : 0;
        friendModules.refreshApplyBase(usrID, name, gender);
        LblRequest.text = name;
    }

    void ApplyCallbackPicture(Texture tex, ulong id, string userID)
    {
        if (null == tex)
        {
            GameDebug.Log(" download pic apply icon faile ... ~~~ ");
            return;
        }
        // A row refilled for another request meanwhile keeps its own icon.
        if (userID == mUserID)
        {
            RoleIcon.mainTexture = tex;
        }
        PlayerDataModule pdModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
        pdModule.PushFBtexture(userID, tex);
        
  
    }

    void ButtonYesEvent(ButtonScript obj, object args, int param1, int param2)
    {
        FriendModule friendModules = ModuleManager.Instance.GetModule<FriendModule>();
        if (friendModules == null) return;
        List<ApplyBase> applist = friendModules.getApplyList();
        if (applist == null)return;
        if (param1 >= applist.Count) return;
        // The roleID is read before deleteApply removes the entry; an index at or past the list's
        // end, such as one left from a longer list, does nothing.
        ulong roleID = applist[param1].roleID;
        friendModules.sendAddFriend(roleID);
        friendModules.deleteApply(roleID);
    }

    void ButtonNoEvent(ButtonScript obj, object args, int param1, int param2)
    {
        FriendModule friendModules = ModuleManager.Instance.GetModule<FriendModule>();
        if (friendModules == null) return;
        List<ApplyBase> applist = friendModules.getApplyList();
        if (applist == null) return;
        if (param1 >= applist.Count) return;
        ulong roleID = applist[param1].roleID;
        // The reject path sends the delete request to the server and then drops the local entry.
        friendModules.sendDelApply(roleID);
        friendModules.deleteApply(roleID);
        //这一步是为了删除人员好友申请
        friendModules.sendDelApply(roleID);
    }

}
