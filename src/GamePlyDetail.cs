/// <summary>
/// Holds public fields describing one player: name, protrait, money, roleID, and win and lost
/// counts.
/// </summary>
public class GamePlyDetail
{
    public string name;
    public string protrait;
    public ulong money;
    public ulong roleID;
    public int nationality;
    public int gametype;
    public int win;
    public int lost;
    public int sex;

}
