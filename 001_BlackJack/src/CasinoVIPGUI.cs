/// <summary>
/// The VIP level screen (Prefab/CasinoUI/CasinoVIPGUI).
/// Opened through UIManager by its EnumUIType; nothing else calls it yet.
/// </summary>
public class CasinoVIPGUI : BaseUI
{
    public override EnumUIType GetUIType()
    {
        return EnumUIType.CasinoVIPGUI;
    }
}
