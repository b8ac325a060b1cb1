/// <summary>
/// Read-only records for choosing a server. ServerInfo holds a server's address, name, ID, numeric
/// status and recommend flag, and turns the two codes into Chinese display labels. LoginServerInfo
/// holds a character's job, level, server ID and nickname.
/// </summary>
public class ServerInfo
{
    public ServerInfo(string url, int status, int recommend, int serverID, string serverName)
    {
        Url = url;
        Status = status;
        Recommend = recommend;
        ServerID = serverID;
        ServerName = serverName;
    }

    public string Url { get; private set; }
    public int Status { get; private set; }
    public int Recommend { get; private set; }
    public int ServerID { get; private set; }
    public string ServerName { get; private set; }

    public string GetStatus()
    {
        // Codes 0 to 3 map to closed, normal, smooth and crowded; any other code falls back to the
        // closed label.
        string csStr = "关闭";
        switch (Status)
        {
            case 0:
                csStr = "关闭";
                break;
            case 1:
                csStr = "正常";
                break;
            case 2:
                csStr = "顺畅";
                break;
            case 3:
                csStr = "拥挤";
                break;
        }
        return csStr;
    }

    public string GetRecommend()
    {
        // Codes other than 0 and 1 keep this default, so an unknown code shows the closed label
        // rather than a recommendation label.
        string csStr = "关闭";
        switch (Recommend)
        {
            case 0:
                csStr = "不推荐";
                break;
            case 1:
                csStr = "推荐";
                break;
        }
        return csStr;
    }
}

public class LoginServerInfo
{
    public LoginServerInfo(int jobID, int level, int serverID, string nick)
    {
        JobID = jobID;
        Level = level;
        ServerID = serverID;
        NickName = nick;
    }

    public int JobID { get; private set; }
    public int Level { get; private set; }
    public int ServerID { get; private set; }
    public string NickName { get; private set; }
}
