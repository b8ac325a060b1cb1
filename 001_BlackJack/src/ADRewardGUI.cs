/// <summary>
/// The watch-an-ad-for-coins screen (Prefab/CasinoUI/ADRewardGUI).
/// Opened through UIManager by its EnumUIType; nothing else calls it yet.
/// </summary>
public class ADRewardGUI : BaseUI
{
    public override EnumUIType GetUIType()
    {
        return EnumUIType.ADRewardGUI;
    }
}
