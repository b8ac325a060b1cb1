/*
 * Runs a slide-out panel with two lists, friends and pending requests, drawn from FriendModule's
 * cached lists. Toggle clicks store the list type in module.friendType and send a list request,
 * and a "ref_friend_gui" notification redraws whichever list that type selects. Clicking a cell
 * stores the entry's roleID in module.lookID, then either opens the detail through
 * PlayerDataModule or first requests the detail from the server or Facebook. The
 * "openFriendDetail" and "openApplyDetailPage" notifications finish that open. The isFriendUIOpen
 * flag and the TransFriend arrow record whether the panel is slid out; ShowOrHideFriendsPanel and
 * CloseFriendWindow keep them in step.
 */
using UnityEngine;
using SolnoVia;
using System.Collections.Generic;
using System;

/// <summary>
/// Slide-out panel with the friend list and friend request list; cells are reused and only added or
/// removed to match the list count.
/// </summary>
public class FriendGUI : BaseUI {
    public ButtonScript BSptCloseFriend;
    public UIToggle TogFriendPage;
    public UIToggle TogRequestPage;
    /// <summary>
    /// Tween that moves the whole panel: PlayForward slides it out and PlayReverse slides it back.
    /// </summary>
    public TweenPosition TposAll;
    /// <summary>
    /// PanelMotai is shown just before the panel slides out and hidden on every path that slides it
    /// back.
    /// </summary>
    public UIPanel PanelMotai;

    public UIGrid GridFriend;
    public UIScrollView SViewFiend;
    public UIGrid GridRequest;
    public UIScrollView SViewRequest;

    public UIButton BtnFriend;
    /// <summary>
    /// Arrow on the toggle button, turned to 0 or 180 degrees to match isFriendUIOpen.
    /// </summary>
    public Transform TransFriend;
    public UIPanel PanelFriend;
    public UIButton BtnGiftAll;
    public UIPanel PanelRequest;
    public UIButton BtnInviteFBFriend;

    public override EnumUIType GetUIType() {
        return EnumUIType.FriendGUI;
    }

    /// <summary>
    /// ShowFriendList runs last, so the first draw uses whatever friend list the module already
    /// holds, before any new request is sent.
    /// </summary>
    protected override void OnLoad() {
        MessageController.Instance.AddNotification("ref_friend_gui", OnLogicRefGUI);
        MessageController.Instance.AddNotification("openFriendDetail", OnOpenFriendDetail);
        MessageController.Instance.AddNotification("openApplyDetailPage", OnOpenApplyDetail);

        UIManager.SetButtonEventHandler(BSptCloseFriend.gameObject, EnumButtonEvent.OnClick, CloseFriendWindow, 0, 0);
        // The param1 values 1 and 3 are cast to friendType in FriendPanelEvent, so they must stay
        // in step with that enum.
        UIManager.SetButtonEventHandler(TogFriendPage.gameObject, EnumButtonEvent.OnClick, FriendPanelEvent, 1, 0);
        UIManager.SetButtonEventHandler(TogRequestPage.gameObject, EnumButtonEvent.OnClick, FriendPanelEvent, 3, 0);
        UIManager.SetButtonEventHandler(BtnFriend.gameObject, EnumButtonEvent.OnClick, ShowOrHideFriendsPanel, 0, 0);
        UIManager.SetButtonEventHandler(BtnGiftAll.gameObject, EnumButtonEvent.OnClick, GiftAllFriends, 0, 0);
        UIManager.SetButtonEventHandler(BtnInviteFBFriend.gameObject, EnumButtonEvent.OnClick, InviteFBFriends, 0, 0);

        base.OnLoad();
        ShowFriendList();
    }

    /// <summary>
    /// Each notification is removed with the same handler it was added with, so a released panel no
    /// longer redraws or opens details.
    /// </summary>
    protected override void OnRelease() {
        MessageController.Instance.RemoveNotification("ref_friend_gui", OnLogicRefGUI);
        MessageController.Instance.RemoveNotification("openFriendDetail", OnOpenFriendDetail);
        MessageController.Instance.RemoveNotification("openApplyDetailPage", OnOpenApplyDetail);

        // Closes this UI type through the manager while releasing.
        UIManager.GetInstance().CloseUI(EnumUIType.FriendGUI);
        base.OnRelease();
    }

    public void PlayForward() {
        PanelMotai.gameObject.SetActive(true);
        TposAll.PlayForward();
    }
    
    /// <summary>
    /// Hides both PanelRequest and PanelFriend and shows only the friend grid. The early returns
    /// come after these visibility changes, so a missing module or list leaves the panel blank. For
    /// example, 3 friends and 5 cells destroys cells 3 and 4, while 5 friends and 3 cells adds two
    /// cells.
    /// </summary>
    public void ShowFriendList() {
        PanelRequest.gameObject.SetActive(false);
        PanelFriend.gameObject.SetActive(false);
        if (GridRequest) {
            GridRequest.gameObject.SetActive(false);
        }
        if (GridFriend) {
            GridFriend.gameObject.SetActive(true);
        }
        FriendModule module = ModuleManager.Instance.GetModule<FriendModule>();
        if (null == module) {
            return;
        }
        List<FriendBase> FriendInfoList = module.getFriendList();
        if (FriendInfoList == null) {
            return;
        }
        if (null == GridFriend) {
            return;
        }
        // Surplus cells are destroyed and missing ones created so child count matches the list;
        // Destroy is deferred to frame end, so childCount does not drop inside this loop.
        if (FriendInfoList.Count <= GridFriend.transform.childCount) {
            for (int i = FriendInfoList.Count; i < GridFriend.transform.childCount; i++) {
                GameObject child = GridFriend.transform.GetChild(i).gameObject;
                GameObject.Destroy(child);
                // Reposition runs once for each destroyed cell, while the destroyed cells still
                // count as children until the frame ends.
                GridFriend.Reposition();
            }
        }
        else {
            for (int i = GridFriend.transform.childCount; i < FriendInfoList.Count; i++) {
                NGUITools.AddChild(GridFriend.gameObject, Resources.Load("Prefab/CasinoUI/FriendCellGUI") as GameObject);
            }
        }
        // The cell index is passed as param1 so the click handler can look up the same entry in
        // the module list.
        for (int i = 0; i < FriendInfoList.Count; i++) {
            // GetChild(i) is within range because the cells were matched to the list above; any
            // cells being destroyed sit at indices at or beyond the list count.
            GameObject child = GridFriend.transform.GetChild(i).gameObject;
            FriendCellGUI fc = child.GetComponent<FriendCellGUI>();
            fc.ShowFriendInfo(FriendInfoList[i], i);
            // The handler is bound again on every redraw, so a reused cell's index always matches
            // its current list position.
            UIManager.SetButtonEventHandler(child.gameObject, EnumButtonEvent.OnClick, FriendSelectEvent, i, 0);
            
        }
        // repositionNow lays the grid out on the next update, after deferred destroys have taken
        // effect.
        GridFriend.repositionNow = true;
    }

    /// <summary>
    /// Mirrors ShowFriendList for requests, using the RequestCellGUI prefab, but it shows
    /// PanelRequest where ShowFriendList hides it.
    /// </summary>
    public void ShowApplyList() {
        PanelRequest.gameObject.SetActive(true);
        PanelFriend.gameObject.SetActive(false);
        if (GridRequest) {
            GridRequest.gameObject.SetActive(true);
        }
        if (GridFriend) {
            GridFriend.gameObject.SetActive(false);
        }
        FriendModule module = ModuleManager.Instance.GetModule<FriendModule>();
        if (null == module) {
            return;
        }
        List<ApplyBase> ApplyInfoList = module.getApplyList();
        if (ApplyInfoList == null) {
            return;
        }
        if (null == GridRequest) {
            return;
        }
       
        // The same reconciliation as the friend grid: trim surplus cells or add missing ones until
        // the child count equals the request count.
        if (ApplyInfoList.Count <= GridRequest.transform.childCount) {
            for (int i = ApplyInfoList.Count; i < GridRequest.transform.childCount; i++) {
                GameObject child = GridRequest.transform.GetChild(i).gameObject;
                GameObject.Destroy(child);
                GridRequest.Reposition();
            }
        }
        else {
            for (int i = GridRequest.transform.childCount; i < ApplyInfoList.Count; i++) {
                NGUITools.AddChild(GridRequest.gameObject, Resources.Load("Prefab/CasinoUI/RequestCellGUI") as GameObject);
            }
        }
        for (int i = 0; i < ApplyInfoList.Count; i++) {
            GameObject child = GridRequest.transform.GetChild(i).gameObject;
            RequestCellGUI fc = child.GetComponent<RequestCellGUI>();
            fc.ShowApplyInfo(ApplyInfoList[i], i);
            UIManager.SetButtonEventHandler(child.gameObject, EnumButtonEvent.OnClick, ApplySelectEvent, i, 0);

        }
        GridRequest.repositionNow = true;
    }

    public void HideMotai() {
        PanelMotai.gameObject.SetActive(false);
    }

    void FriendPanelEvent(ButtonScript obj, object args, int param1, int param2) {
        FriendModule module = ModuleManager.Instance.GetModule<FriendModule>();
        if (null == module) {
            return;
        }
        // param1 is 1 for friends and 3 for requests, matching the values bound in OnLoad, and is
        // stored as the module's current list type.
        module.friendType = (friendType)param1;
        // Only 1 and 3 send a request; any other value changes friendType and nothing else.
        if (param1 == 1) {
            module.sendFriendList();
        }
        if (param1 == 3) {
            module.sendApplyList();
        }
    }

    void ApplySelectEvent(ButtonScript obj, object args, int param1, int param2) {
        FriendModule module = ModuleManager.Instance.GetModule<FriendModule>();
        if (null == module) {
            return;
        }
        PlayerDataModule player = ModuleManager.Instance.GetModule<PlayerDataModule>();
        if (null == player) {
            return;
        }
        List<ApplyBase> ApplyInfoList = module.getApplyList();
        if (ApplyInfoList == null) {
            return;
        }
        // The index comes from binding time; the list may have shrunk since then, so an
        // out-of-range index is ignored.
        if (param1 >= ApplyInfoList.Count) {
            return;
        }
        // lookID is set before the cached detail is checked, so every later request or open in
        // this method refers to the clicked entry.
        module.lookID = ApplyInfoList[param1].roleID;

        // With no cached detail the detail is requested first; the reply is expected to come back
        // through the "openApplyDetailPage" notification.
        ApplyDetail detail = module.getApplyDetail();
        if (null == detail) {
            module.sendApplyDetail();
            return;
        }
        // For Facebook accounts, a flag of BIT_REQUEST_ALL opens the detail at once; otherwise with
        // BIT_REQUEST_FACEBOOK set Facebook info is fetched, else the server detail is asked for
        // again.
        if (detail.channel_id == (int)Channel.CHANNEL_FACEBOOK) {
            if (detail.flag == (int)Request_flag.BIT_REQUEST_ALL) {
                player.RequestListOpenDetail();
                return;
            }
            // The mask tests a single bit, and any nonzero result counts as set, even when other
            // flag bits are also present.
            if ((detail.flag & (int)Request_flag.BIT_REQUEST_FACEBOOK) >= 1) {
                module.applyFaceBookInfo(module.lookID);
            } else {
                module.sendApplyDetail();
            }
        } else {
            player.RequestListOpenDetail();
        }
    }

    /// <summary>
    /// Same decision flow as ApplySelectEvent for the friend list, using friendFaceBookInfo,
    /// sendFriendDetail and FriendListOpenDetail.
    /// </summary>
    void FriendSelectEvent(ButtonScript obj, object args, int param1, int param2) {
        FriendModule module = ModuleManager.Instance.GetModule<FriendModule>();
        if (null == module) {
            return;
        }
        PlayerDataModule player = ModuleManager.Instance.GetModule<PlayerDataModule>();
        if (null == player) {
            return;
        }
        List<FriendBase> FriendInfoList = module.getFriendList();
        if (FriendInfoList == null) {
            return;
        }
        if (param1 >= FriendInfoList.Count) {
            return;
        }
        module.lookID = FriendInfoList[param1].roleID;

        FriendDetail detail = module.getFriendDetail();
        if (null == detail) {
            module.sendFriendDetail();
            return;
        }
        if (detail.channel_id == (int)Channel.CHANNEL_FACEBOOK) {
            if (detail.flag == (int)Request_flag.BIT_REQUEST_ALL) {
                player.FriendListOpenDetail();
                return;
            }
            if ((detail.flag & (int)Request_flag.BIT_REQUEST_FACEBOOK) >= 1) {
                module.friendFaceBookInfo(module.lookID);
            } else {
                module.sendFriendDetail();
            }
        } else {
            player.FriendListOpenDetail();
        }
    }

    void CloseFriendWindow(ButtonScript obj, object args, int param1, int param2) {
        // Rotation 180 marks the closed state of the toggle arrow; 0 marks open.
        TransFriend.rotation = Quaternion.Euler(0, 0, 180);
        TposAll.PlayReverse();
        PanelMotai.gameObject.SetActive(false);
        isFriendUIOpen = false;
    }

    /// <summary>
    /// Unlike CloseFriendWindow, this leaves the arrow and isFriendUIOpen unchanged, so a caller
    /// must update them itself, as ShowOrHideFriendsPanel does.
    /// </summary>
    public void PlayReverse() {
        TposAll.PlayReverse();
        PanelMotai.gameObject.SetActive(false);
    }

    /// <summary>
    /// Completes a friend detail open after a requested detail arrives, handing the open to
    /// PlayerDataModule.
    /// </summary>
    void OnOpenFriendDetail(Notification notify) {
        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
        if (null == module) {
            return;
        }
        module.FriendListOpenDetail();
    }
    void OnOpenApplyDetail(Notification notify) {
        PlayerDataModule module = ModuleManager.Instance.GetModule<PlayerDataModule>();
        if (null == module) {
            return;
        }
        module.RequestListOpenDetail();
    }

    /// <summary>
    /// Redraws whichever list matches the module's current friendType.
    /// </summary>
    void OnLogicRefGUI(Notification notify) {
        FriendModule module = ModuleManager.Instance.GetModule<FriendModule>();
        if (null == module) {
            return;
        }
        // Any friendType other than friend_type, including the request value 3 set by the toggle,
        // draws the request list.
        if (module.friendType == friendType.friend_type) {
            ShowFriendList();
        }
        else {
            ShowApplyList();
        }
    }

    public void ShowOrHideFriendsPanel(ButtonScript obj, object args, int param1, int param2) {
        // isFriendUIOpen starts false, so the first click takes the open branch.
        if (isFriendUIOpen) {
            PlayReverse();
            TransFriend.rotation = Quaternion.Euler(0, 0, 180);
            isFriendUIOpen = false;
        } else {
            TransFriend.rotation = Quaternion.Euler(0, 0, 0);
            FriendModule module = ModuleManager.Instance.GetModule<FriendModule>();
            if (null == module) {
                return;
            }
            // The friend list is re-requested every time the panel opens so it is current when the
            // slide finishes.
            module.sendFriendList();
            PlayForward();
            isFriendUIOpen = true;
        }
    }
	/// <summary>
	/// Sends one gift request with amount 1 for each friend in the cached list, so 20 friends means
	/// 20 requests. There is no per-friend check here, unlike the zero-id check in the detail
	/// window's daily gift.
	/// </summary>
	public void GiftAllFriends(ButtonScript obj, object args, int param1, int param2){
		FriendModule fm = ModuleManager.Instance.GetModule<FriendModule>();
		if (null == fm) return;
		foreach (FriendBase friend in fm.getFriendList()) {
			fm.sendFriendGift(friend.roleID, 1);
		}
	}
    /// <summary>
    /// Facebook invites are handed to PlatformTools; this panel keeps no state about them.
    /// </summary>
    public void InviteFBFriends(ButtonScript obj, object args, int param1, int param2) {
        PlatformTools.GetIns().faecbookInvite();
    }
    /// <summary>
    /// True while the panel is slid out; CloseFriendWindow and ShowOrHideFriendsPanel set it.
    /// </summary>
    private bool isFriendUIOpen=false;
}
