/// <summary>
/// Bundles a UI type, its path and creation parameters, all set by the constructor.
/// </summary>
internal class UIData
{
    public UIData(EnumUIType type, string path, object[] uiObjParams)
    {
        UIType = type;
        Path = path;
        UIObjParams = uiObjParams;
    }

    public EnumUIType UIType { get; set; }
    public string Path { get; set; }
    public object[] UIObjParams { get; set; }
}
