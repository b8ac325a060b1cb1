/// <summary>
/// An image to fetch: Url (a folder URL, or the full URL for NoticeGUI), Name, the expected MD5 of
/// the cached file, whether to cache it (Bo) and its position in a list (index).
/// </summary>
public class LoadImagData
{
    public string Name;
    public string Url;
    public string MD5;
    public bool Bo;
    public int index;

    public LoadImagData()
    {
    }
}
