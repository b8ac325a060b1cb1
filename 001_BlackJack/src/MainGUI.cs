/// <summary>
/// The main screen of the legacy LOAD_PLAYER path (Prefab/GUI/MainGUI).
/// Opened through UIManager by its EnumUIType; nothing else calls it yet.
/// </summary>
public class MainGUI : BaseUI
{
    public override EnumUIType GetUIType()
    {
        return EnumUIType.MainGUI;
    }
}
