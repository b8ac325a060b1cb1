/*
 * Fills one row of the friend list with a friend's name and icon and wires its gift and delete
 * buttons. ShowFriendInfo passes the row index as param1, so GiftEvent and MailEvent look the
 * friend up again in FriendModule's list at click time. For a Facebook friend, a texture cached in
 * PlayerDataModule is used if there is one. Otherwise a local icon is shown while the picture
 * downloads. FriendCallbackPicture caches the downloaded texture and applies it only if the row
 * still shows the same user, as tracked by mUserID.
 */
using UnityEngine;
using System.Collections.Generic;
using SolnoVia;

/*
 * 
 * 好友效果脚本
 * 挂到sell2上
 * 功能 显示玩家头像 姓名
 * 
 */
public class FriendCellGUI : MonoBehaviour
{

    #region 组建条件
    public UITexture RoleBG; // 底板 未定
    public UITexture RoleIcon; // 显示用户头像
    public UILabel LblName; // 显示用户姓名
    public UIButton BtnSendMail; // 删除
    public UIButton BtnGift; // 赠送
    public ButtonScript bssss; // 未定

    public UISprite SptFaceBook; // 显示的FaceBook图标
    private string mUserID; // the user this row shows

    #endregion
    #region 方法
    //显示Item 内容

    public void ShowFriendInfo(FriendBase data, int idx)
    {
        // The index becomes param1 for both handlers. If the list later holds fewer entries than
        // that index, a click does nothing.
        UIManager.SetButtonEventHandler(BtnGift.gameObject, EnumButtonEvent.OnClick, GiftEvent, idx, 0);
        UIManager.SetButtonEventHandler(BtnSendMail.gameObject, EnumButtonEvent.OnClick, MailEvent, idx, 0);

        LblName.text = data.name.ToString();
        mUserID = data.userID;
        PlayerDataModule pdm = ModuleManager.Instance.GetModule<PlayerDataModule>();
        if (null == pdm) return;

        if (data.channel_id == (uint)TChannel.CHANNEL_FACEBOOK)//如果是FB账号
        {
			try{
	            // A cached texture is used directly. Without one, a local icon chosen by roleID is
	            // shown and a 128 by 128 picture is requested, with roleID and userID passed back
	            // to the callback. Any exception in this block is dropped, and the Facebook mark
	            // is still shown.
	            Texture fbIcon = pdm.PoPFBTexture(data.userID);
	            if (null != fbIcon)
	            {
	                RoleIcon.mainTexture = fbIcon;
	            }
	            else
	            {
	                string iconname = pdm.GetIconIndexString(data.roleID);
	                RoleIcon.mainTexture = Resources.Load(iconname) as Texture2D;//模拟替代图片， 进行后续下载
	                Game.Instance.LoadPictureAPI(FaceBookUtil.GetPictureURL(data.userID, 128, 128), FriendCallbackPicture, data.roleID, data.userID);
	            }
			}catch(System.Exception)
			{
				
			}
            SptFaceBook.alpha = 1; // 显示FaceBook图标
        }
        else
        {
            // Non-Facebook friends get the mark hidden through alpha 0 and only the local icon
            // chosen by roleID.
            SptFaceBook.alpha = 0;

            string iconname = pdm.GetIconIndexString(data.roleID);
            RoleIcon.mainTexture = Resources.Load(iconname) as Texture2D;
        }
    }
    //FB图片回调 头像
    private void FriendCallbackInfo(FBResult result)
    {
        if (result.Error != null)
        {
            GameDebug.LogError(result.Error);
            return;
        }

        FriendModule fm = ModuleManager.Instance.GetModule<FriendModule>();
        if (null == fm) return;

        Dictionary<string, string> profile = FaceBookUtil.DeserializeJSONProfile(result.Text);
        if (profile.Count <= 0) return;

        string userID = profile["id"];
        // The name joins last_name and first_name with no separator, so "B" and "A" give "BA". Sex
        // is 1 only when gender is exactly "male", and 0 otherwise.
        string userName = profile["last_name"] + profile["first_name"];
        int sex = profile["gender"] == "male" ? 1 : 0;

        fm.refreshFriendBase(userID, userName, sex);

        LblName.text = userName.ToString();
    }

    //获取 好友头像时 回调 刷新头像
    private void FriendCallbackPicture(Texture tex, ulong id, string usrID)
    {
        if (null == tex)
        {
            // If the download fails, the row keeps its local icon and nothing is cached.
            GameDebug.Log(" download pic friend icon faile ... ~~~ ");
            return;
        }

        // A row refilled for another friend meanwhile keeps its own icon.
        if (usrID == mUserID)
        {
            RoleIcon.mainTexture = tex;
        }

        PlayerDataModule pdm = ModuleManager.Instance.GetModule<PlayerDataModule>();
        // The texture is cached even when the row has moved on to another user, so a later fill
        // for that user finds it through PoPFBTexture.
        pdm.PushFBtexture(usrID, tex);
    }

    private void GiftEvent(ButtonScript obj, object args, int param1, int param2)
    {
        FriendModule fm = ModuleManager.Instance.GetModule<FriendModule>();
        if (null == fm) return;
        List<FriendBase> lists = fm.getFriendList();
        if (null == lists) return;
        // This guards against a list that shrank after the row was filled.
        if (param1 >= lists.Count) return;
        fm.sendFriendGift(lists[param1].roleID, 1);
    }

    private void MailEvent(ButtonScript obj, object args, int param1, int param2)
    {
        FriendModule fm = ModuleManager.Instance.GetModule<FriendModule>();
        if (null == fm) return;
        List<FriendBase> lists = fm.getFriendList();
        if (null == lists) return;
        if (param1 >= lists.Count) return;
        // This sends a friend-delete request for the roleID at this row's index.
        fm.sendDelFriend(lists[param1].roleID);
    }
    #endregion
}
