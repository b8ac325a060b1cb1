/*
 * Keeps BaseObject modules in a singleton registry, keyed by their type name or by a caller's key.
 * Modules that implement IUpdate are also added to or removed from Game's update registration.
 * Unregistering a module releases it and removes it.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 游戏中数据模块或者子模块管理器
/// </summary>
public class ModuleManager
{
    private Dictionary<string, BaseObject> dicData;
    public ModuleManager()
    {
        dicData = new Dictionary<string, BaseObject>();
    }

    private static ModuleManager instance = null;
    /// <summary>
    /// 得到单列
    /// </summary>
    public static ModuleManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ModuleManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// 通过类型得到对象
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public T GetModule<T>() where T : BaseObject
    {
        // The key is typeof(T).ToString(), so a module is found only if it was stored under
        // exactly that name; an object registered by a derived type is not found through its base
        // type T.
        Type type = typeof(T);
        if (dicData.ContainsKey(type.ToString()))
            return dicData[type.ToString()] as T;
        return null;
    }

    /// <summary>
    /// 通过键得到定义的对象
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public BaseObject GetModule(string key)
    {
        if (dicData.ContainsKey(key))
            return dicData[key];
        return null;
    }

    /// <summary>
    /// 将模块注册到管理器
    /// </summary>
    /// <param name="obj"></param>
    public void RegisterModule(BaseObject obj)
    {
        Type type = obj.GetType();
        string key = type.ToString();
        this.RegisterModule(key, obj);
    }

    public void RegisterModule(string key, BaseObject obj)
    {
        // An existing key keeps its first object, and the IUpdate registration below runs whether
        // or not the add happened.
        if (!dicData.ContainsKey(key))
        {
            dicData.Add(key, obj);
        }

        if (obj is IUpdate)
        {
            Game.Instance.RegisterUpdateObject(obj as IUpdate);
        }
    }

    /// <summary>
    /// 将模块从管理器里面注销 并从管理器中删除
    /// </summary>
    /// <param name="key"></param>
    public void UnRegisterModule(string key)
    {
        if (dicData.ContainsKey(key))
        {
            BaseObject obj = dicData[key];
            // Release runs before the entry is removed; an unknown key does nothing.
            obj.Release();
            if (obj is IUpdate)
            {
                Game.Instance.UnRegisterUpdateObject(obj as IUpdate);
            }
            dicData.Remove(key);
        }
    }

    /// <summary>
    /// 根据类型注销模块
    /// </summary>
    /// <param name="obj"></param>
    public void UnRegisterModule(BaseObject obj)
    {
        // The key comes from the runtime type, so this matches entries added through
        // RegisterModule(obj) or under the same string key.
        Type type = obj.GetType();
        string key = type.ToString();
        this.UnRegisterModule(key);
    }

}
