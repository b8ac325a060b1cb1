using System.Collections.Generic;

/// <summary>
/// 路线
/// </summary>
public class RoomPath
{
    /// <summary>
    /// 扱取路线的ID集合
    /// </summary>
    public List<int> m_lstPathIndexs = new List<int>();
}
