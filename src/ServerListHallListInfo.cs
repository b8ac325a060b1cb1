/*
 * Plain data holders with public fields: a server list header with name, version, state and URLs,
 * holding host and port entries.
 */
using System.Collections.Generic;

public class ServerList
{
    public string name;
    public string version;
    public string state;
    public string login_url;
    public string bind_url;
    public string repost_url;
    public List<ServerListInfo> ServerListInfo = new List<ServerListInfo>();
    public ServerList() { }
}

public class ServerListInfo
{
    public string host;
    public string port;
    public ServerListInfo() { }
}
