using System;
using System.Collections.Generic;
using System.Globalization;
using ATTRIB_TYPE;

/// <summary>
/// One row of a prototype table: an id and attribute values keyed by TAttribType.
/// </summary>
public class PrototypeData
{
    private Dictionary<TAttribType, string> values = new Dictionary<TAttribType, string>();

    public int ID { get; private set; }

    /// <summary>
    /// The attribute converted to T; default(T) when the row has no such attribute.
    /// </summary>
    public T GetPrototypeValue<T>(TAttribType attrib)
    {
        string value;
        if (!values.TryGetValue(attrib, out value))
        {
            return default(T);
        }
        return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Filled by PrototypeManager when the table is read.
    /// </summary>
    internal void SetData(int id, Dictionary<TAttribType, string> data)
    {
        ID = id;
        values = data;
        OnDataSet();
    }

    protected virtual void OnDataSet()
    {
    }
}

/// <summary>
/// A prototype that copies its attributes into typed fields (InitProperTy) when it is built.
/// </summary>
public class BaseDataPrototype : PrototypeData
{
    protected override void OnDataSet()
    {
        InitProperTy();
    }

    protected virtual void InitProperTy()
    {
    }
}
