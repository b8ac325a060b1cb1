/// <summary>
/// The lobby HUD (Prefab/CasinoUI/CasinoMainGUI). MainChooseGUI opens and closes it through
/// UIManager by its EnumUIType; nothing else calls it yet.
/// </summary>
public class CasinoMainGUI : BaseUI
{
    public override EnumUIType GetUIType()
    {
        return EnumUIType.CasinoMainGUI;
    }
}
