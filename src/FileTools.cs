/*
 * Static helpers for file access: the persistent data folder path, text assets bundled under
 * Resources, and whole-file reads and writes. The file operations log any exception through
 * Game.Instance.Print instead of throwing, so callers see failure only as a null result or an
 * unwritten file.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;

public class FileTools {
    /// <summary>
    /// 存储路径
    /// </summary>
    /// <returns></returns>
    public static string SaveFilePath()
    {
        return Application.persistentDataPath;
    }

    /// <summary>
    /// 读取路径
    /// </summary>
    /// <returns></returns>
    public static string ReadFilePath()
    {
        return Application.persistentDataPath;
    }

    public static string GetResourcesFileToString(string fileName)
    {
        //读取本地路径资源
        TextAsset asset = Resources.Load(fileName) as TextAsset;
        // A Unity object that failed to load tests false, so an absent asset yields null rather
        // than an empty string; found text is decoded as UTF-8 and trimmed.
        if (asset)
        {
            byte[] buffer = asset.bytes;
            return Encoding.UTF8.GetString(buffer).Trim();
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// 写String到文件
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="strData"></param>
    public static void WriteStringToFile(string fileName, string strData)
    {
        try
        {
            // CreateText creates the file or overwrites an existing one.
            using (StreamWriter writer = File.CreateText(fileName))
            {
                writer.Write(strData);
                writer.Close();
            }
        }
        catch (Exception e)
        {
            Game.Instance.Print(e.ToString());
        }
    }

    public static byte[] ReadFileToBytes(string fileName)
    {
        byte[] data = null;
        try
        {
            // FileMode.Open fails when the file is missing; the exception is logged and null is
            // returned.
            using (Stream stream = new FileStream(fileName, FileMode.Open))
            {
                data = new byte[stream.Length];
                stream.Read(data, 0, (int)stream.Length);
            }
        }
        catch (Exception e)
        {
            Game.Instance.Print(e.ToString());
        }
        return data;
    }

    /// <summary>
    /// 写byte[]到文件
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="buffer"></param>
    public static void WriteBytesToFile(string fileName, byte[] buffer)
    {
        try
        {
            // FileMode.Create truncates an existing file, so the buffer replaces its whole
            // contents.
            using (Stream stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
            {
                stream.Write(buffer, 0, buffer.Length);
                stream.Flush();
                stream.Close();
            }
        }
        catch (Exception e)
        {
            Game.Instance.Print(e.ToString());
        }
    }
}
