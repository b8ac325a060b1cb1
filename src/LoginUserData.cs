/*
 * Holds login channel values and user id and token strings. The string fields start empty rather
 * than null.
 */
using UnityEngine;

/// <summary>
/// 登录用户数据类
/// </summary>
public class LoginUserData
{
    public SolnoVia.TChannel channel;
    public SolnoVia.TChannel loginChannel;
    public string cymevelUserId = string.Empty;
    public string cymevelToken = string.Empty;
    public string loginUserID = string.Empty;
    public string loginToken = string.Empty;
}
