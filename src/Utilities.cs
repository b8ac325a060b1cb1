using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Time, hashing, input-check and reflection helpers.
/// </summary>
public class Utilities
{
    /// <summary>
    /// Local clock in seconds since 1970-01-01 UTC.
    /// </summary>
    public static long getTime()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    /// <summary>
    /// Local clock in milliseconds since 1970-01-01 UTC.
    /// </summary>
    public static long getMillTime()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    /// <summary>
    /// A duration in seconds as its two largest units, e.g. 93784 gives "1d 2h", 185 gives "3m 5s".
    /// </summary>
    public static string getTimeText(long time)
    {
        if (time < 0)
        {
            time = 0;
        }
        long days = time / 86400;
        long hours = time % 86400 / 3600;
        long minutes = time % 3600 / 60;
        long seconds = time % 60;
        if (days > 0)
        {
            return days + "d " + hours + "h";
        }
        if (hours > 0)
        {
            return hours + "h " + minutes + "m";
        }
        if (minutes > 0)
        {
            return minutes + "m " + seconds + "s";
        }
        return seconds + "s";
    }

    /// <summary>
    /// A duration in seconds as HH:MM:SS, e.g. 3725 gives "01:02:05".
    /// </summary>
    public static string getTimeClockText(long time)
    {
        if (time < 0)
        {
            time = 0;
        }
        return string.Format("{0:D2}:{1:D2}:{2:D2}", time / 3600, time % 3600 / 60, time % 60);
    }

    /// <summary>
    /// A float in [min, max).
    /// </summary>
    public static float RandomNumber(int min, int max)
    {
        return UnityEngine.Random.Range((float)min, (float)max);
    }

    /// <summary>
    /// Lower-case hex MD5 of the data.
    /// </summary>
    public static string GetMD5Hash(byte[] data)
    {
        using (MD5 md5 = MD5.Create())
        {
            byte[] hash = md5.ComputeHash(data);
            StringBuilder sb = new StringBuilder(32);
            foreach (byte b in hash)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Lower-case 32-character hex MD5 of the UTF-8 text.
    /// </summary>
    public static string GetMD5Hash32(string input)
    {
        return GetMD5Hash(Encoding.UTF8.GetBytes(input ?? string.Empty));
    }

    /// <summary>
    /// Account names take letters, digits and '_'.
    /// </summary>
    public static bool CheckInputAccountValidator(char ch)
    {
        return (ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z') || (ch >= '0' && ch <= '9') || ch == '_';
    }

    /// <summary>
    /// Free text takes any printable character except markup and quoting characters.
    /// </summary>
    public static bool CheckInputValidator(char ch)
    {
        if (char.IsControl(ch))
        {
            return false;
        }
        return "<>&'\"\\".IndexOf(ch) < 0;
    }

    /// <summary>
    /// True while text with ch appended stays within maxLength characters.
    /// </summary>
    public static bool CheckInputTextLength(string text, char ch, int maxLength)
    {
        int length = text == null ? 0 : text.Length;
        return length + 1 <= maxLength;
    }

    /// <summary>
    /// Name and password must be given and the password typed twice alike; otherwise the reason
    /// is shown and false returned.
    /// </summary>
    public static bool CheckUserAccount(string name, string pwd, string repeatPwd)
    {
        if (string.IsNullOrEmpty(name))
        {
            GameMessage.ShowMessage("Please enter an account name");
            return false;
        }
        if (string.IsNullOrEmpty(pwd))
        {
            GameMessage.ShowMessage("Please enter a password");
            return false;
        }
        if (pwd != repeatPwd)
        {
            GameMessage.ShowMessage("The passwords do not match");
            return false;
        }
        return true;
    }

    /// <summary>
    /// A new instance of type through its parameterless constructor, or null when type is null
    /// or not a T.
    /// </summary>
    public static T CreateObjectByType<T>(Type type) where T : class
    {
        if (type == null)
        {
            return null;
        }
        return Activator.CreateInstance(type) as T;
    }
}
