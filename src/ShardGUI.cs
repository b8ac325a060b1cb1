/*
 * A share confirmation dialog: on load it shows the share module's content text and wires three
 * buttons. Share closes the dialog and then asks the share module to confirm; cancel and the
 * backdrop only close it.
 */
using UnityEngine;
using SolnoVia;

using Net;

public class ShardGUI : BaseUI{

    public UIButton mBtnShare;
    public UIButton mBtnCancel;
    public UILabel mLblText;
    public ButtonScript buttonScript;

    public override EnumUIType GetUIType()
    {
        return EnumUIType.ShardGUI;
    }

    protected override void OnLoad()
    {
        
        UIManager.SetButtonEventHandler(mBtnShare.gameObject, EnumButtonEvent.OnClick, shareEvent, 0, 0);
        UIManager.SetButtonEventHandler(mBtnCancel.gameObject, EnumButtonEvent.OnClick, cancelEvent, 0, 0);
        UIManager.SetButtonEventHandler(buttonScript.gameObject, EnumButtonEvent.OnClick, cancelEvent, 0, 0);
        ShareModule shareModule = ModuleManager.Instance.GetModule<ShareModule>();
        // With no share module registered, the label keeps its prefab text.
        if (shareModule != null) {
            mLblText.text = shareModule.shareContent;
        }
        base.OnLoad();
    }

    private void shareEvent(ButtonScript obj, object args, int param1, int param2)
    {
        // The dialog closes before the module lookup, so it closes whether or not a module exists.
        UIManager.GetInstance().CloseUI(EnumUIType.ShardGUI);
        ShareModule shareModule = ModuleManager.Instance.GetModule<ShareModule>();
        if (shareModule != null) {
            shareModule.canfirmShare();
        }
    }
    private void cancelEvent(ButtonScript obj, object args, int param1, int param2) {
        UIManager.GetInstance().CloseUI(EnumUIType.ShardGUI);
    }
    protected override void OnRelease()
    {
        base.OnRelease();
    }

}
