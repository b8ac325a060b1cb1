/*
 * Shares content to Facebook in two steps. bindShare, pvpShare or blackjackShare records the share
 * kind and the text to show, then opens ShardGUI. canfirmShare later reads shareKind and posts the
 * matching URL, name, description and picture from the platform config through facebookShare. The
 * pending kind and text are kept in the module's properties between the two calls.
 */
using UnityEngine;

public class ShareModule : BaseObject
{
    /// <summary>
    /// These kind codes are stored in shareKind. Its default of 0 matches none of them, so
    /// canfirmShare does nothing until a share method has run.
    /// </summary>
    private const int BindShare = 1;
    private const int PvpShare = 2;
    private const int BlackJackShare = 3;

    public ShareModule()
    {
        AutoRegisterToModuleManager = true ;
    }

    protected override void OnLoad()
    {
        base.OnLoad();
    }

    public int shareKind
    {
        set;
        get;
    }
    public string shareContent
    {
        set;
        get;
    }

    public string shareName
    {
        set;
        get;
    }

    public string shareRankin
    {
        set;
        get;
    }

    public string shareMoney
    {
        set;
        get;
    }

    public void bindShare()
    {
        shareKind = BindShare;
        shareContent = PlatformTools.GetIns().cymevelConfig.share.bindShareDesc;
        UIManager.GetInstance().OpenUI(EnumUIType.ShardGUI);
    }
    void confirmBindShare()
    {
        string url = PlatformTools.GetIns().cymevelConfig.share.bindShareUrl;
        string name = PlatformTools.GetIns().cymevelConfig.share.bindShareName;
        string desc = PlatformTools.GetIns().cymevelConfig.share.bindShareDesc;
        string picUrl = PlatformTools.GetIns().cymevelConfig.share.bindSharePicUrl;
        PlatformTools.GetIns().facebookShare(url, name, desc, picUrl);
    }

    public void pvpShare(string name,string rankin, string money)
    {
        shareKind = PvpShare;
        // The config text is a format string whose {0}, {1} and {2} receive name, rankin and
        // money. A placeholder index above 2 makes string.Format throw FormatException.
        shareContent = string.Format( PlatformTools.GetIns().cymevelConfig.share.pvpShareDesc,name,rankin,money);
        UIManager.GetInstance().OpenUI(EnumUIType.ShardGUI);
    }

    void confirmPvPShare()
    {
        string url = PlatformTools.GetIns().cymevelConfig.share.pvpShareUrl;
        string name = PlatformTools.GetIns().cymevelConfig.share.pvpShareName;
        // The PvP post uses the formatted text kept from pvpShare, while the bind and blackjack
        // posts reread their description from the config.
        string desc = shareContent;
        string picUrl = PlatformTools.GetIns().cymevelConfig.share.pvpSharePicUrl;
        PlatformTools.GetIns().facebookShare(url, name, desc, picUrl);
    }

    public void blackjackShare()
    {
        shareKind = BlackJackShare ;
        shareContent = PlatformTools.GetIns().cymevelConfig.share.blackjackShareDesc;
        UIManager.GetInstance().OpenUI(EnumUIType.ShardGUI);
    }
    void canfirmBlackjackShare()
    {
        string url = PlatformTools.GetIns().cymevelConfig.share.blackjackShareUrl;
        string name = PlatformTools.GetIns().cymevelConfig.share.blackjackShareName;
        string desc = PlatformTools.GetIns().cymevelConfig.share.blackjackShareDesc;
        string picUrl = PlatformTools.GetIns().cymevelConfig.share.blackjackSharePicUrl;
        PlatformTools.GetIns().facebookShare(url, name, desc, picUrl);
    }
    public void canfirmShare()
    {
        switch (shareKind)
        {
            case BindShare:
                confirmBindShare();
                break;
            case PvpShare:
                confirmPvPShare();
                break;
            case BlackJackShare:
                canfirmBlackjackShare();
                break;
            default:
                break;
        }
    }
}
