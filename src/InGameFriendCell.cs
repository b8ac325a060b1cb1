/*
 * Shows one friend row: name, a Facebook mark and an avatar, and disables the row button when the
 * friend's state is false. A Facebook friend without a cached picture shows the role icon and
 * requests the picture; FriendCallbackPicture then shows it and caches it by user id.
 */
using UnityEngine;
using SolnoVia;
using System.Collections.Generic;
using System;

public class InGameFriendCell : MonoBehaviour {
    public UITexture RoleBG;
    public UITexture RoleIcon;
    public UILabel LblName;
    public UIButton BtnThis;
    public UISprite SptFB;
    /// <summary>
    /// idx is not used here; the name is set before the module check, so it shows even without
    /// PlayerDataModule.
    /// </summary>
    public void ShowFriendInfo(FriendBase data, int idx) {
        LblName.text = data.name.ToString();
        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
        if (null == module) {                                                                                                   
            return;                                                                                                                 
        }
        if (data.channel_id == (int)TChannel.CHANNEL_FACEBOOK) {
            SptFB.alpha = 1;
            // Any exception here is swallowed, leaving the icon as it was.
            try {
                Texture tex = module.PoPFBTexture(data.userID);
                if (null != tex) {
                    RoleIcon.mainTexture = data.icon;
                } else {
                    string props_iconName = module.GetIconIndexString(data.roleID);
                    RoleIcon.mainTexture = Resources.Load(props_iconName) as Texture2D;
                    // Requests a 128x128 picture and passes both ids through to the callback.
                    Game.Instance.LoadPictureAPI(FaceBookUtil.GetPictureURL(data.userID, 128, 128), FriendCallbackPicture, data.roleID, data.userID);
                }
            } catch (Exception) {
            }
        } else {
            SptFB.alpha = 0;
            string props_iconName = module.GetIconIndexString(data.roleID);
            RoleIcon.mainTexture = Resources.Load(props_iconName) as Texture2D;
        }
        // Nothing here sets isEnabled back to true.
        if (!data.state) {
            BtnThis.isEnabled = false;
        }
    }

    //下载好友信息回调
    void FriendCallbackInfo(FBResult result) {
        // Stores id, name and a sex flag (1 for "male", else 0) in FriendModule; the name joins
        // last_name and first_name without a space, so "Smith" and "Ann" give "SmithAnn".
        if (result.Error != null) {
            GameDebug.LogError(result.Error);
            return;
        }
        FriendModule module = ModuleManager.Instance.GetModule<FriendModule>();
        if (null == module) {
            return;
        }
        Dictionary<string, string> dic = FaceBookUtil.DeserializeJSONProfile(result.Text);
        if (dic.Count <= 0) {
            return;
        }
        string id = dic["id"];
        string name = dic["last_name"]+dic["first_name"];
        int sexType = dic["gender"] == "male" ? 1 : 0;
        module.refreshFriendBase(id, name, sexType);
        LblName.text = name.ToString();
    }

    //下载好友图片回调
    void FriendCallbackPicture(Texture tex, ulong id, string usrID) {
        // A null texture means the download failed; it is only logged.
        if (null == tex) {
            GameDebug.Log(" download pic friend icon faile ... ~~~ ");
            return;
        }

        RoleIcon.mainTexture = tex;
        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
        if (null == module) {
            return;
        }
        module.PushFBtexture(usrID, tex);
    }
}
