/// <summary>
/// Holds an invite's profile and win/loss fields. ClearData sets numbers to zero and strings to
/// empty rather than null.
/// </summary>
public class InviteDetail
{
    public ulong roleID;
    public string name;
    public string protrait;
    public string gametype;
    public ulong money;
    public int nationality; //国籍
    public ulong win;
    public ulong lost;
    public int sex;

    public void ClearData()
    {
        roleID = 0;
        name = string.Empty;
        protrait = string.Empty;
        gametype = string.Empty;
        money = 0;
        nationality = 0; //国籍
        win = 0;
        lost = 0;
        sex = 0;
    }
}
