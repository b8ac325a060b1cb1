/*
 * Builds two level-indexed tables from the player experience prototypes when the module loads: a
 * player grade value and an upgrade experience value for each level. OnLoad fills both lists once
 * through CalculatePlayerExp. getCurrentLevelExp and getPlayerExp then read them by level, and any
 * level past the end reads the last entry.
 */
using System.Collections.Generic;

public class ExpModule : BaseObject
{
    private List<int> m_ExpData = new List<int>();
    private List<int> m_PlayerExpList = new List<int>();
    public ExpModule() 
    {
        AutoRegisterToModuleManager = true;
    }

    protected override void OnLoad()
    {
        CalculatePlayerExp();
        base.OnLoad();
    }

    private void CalculateExp()
    {
        for(int i = 0; i < 100; ++i)
        {
            int val;
            if(i == 0)
            {
                val = 300;
            }
            else
            {
                val = 300 * (i + 1);
            }

            m_ExpData.Add(val);
        }
    }

    private void CalculatePlayerExp()
    {
        List<PrototypeData> playerExpProtos = PrototypeManager.GetInstance().GetDataListByType("PlayerExpProtpType");
        // Without the table, this logs an error (player experience table not found) and leaves
        // both lists unfilled.
        if(playerExpProtos == null)
        {
            GameDebug.LogError("没找到玩家经验表");
            return;
        }

        for(int i = 0; i < 101; ++i)
        {
            // Level 0 has no row, so a zero goes into both lists to keep the list index equal to
            // the level.
            if(i == 0)
            {
                int val = 0;
                m_PlayerExpList.Add(val);
                m_ExpData.Add(val);
            }
            else
            {
                // Linear search for the row whose level attribute equals i. Entries that are not
                // PlayerExpProtpType count as level 0, so they never match here. A level with no
                // row adds nothing, which shifts later entries down one index.
                PrototypeData proto = playerExpProtos.Find((PrototypeData expData) =>
                {
                    PlayerExpProtpType playerExpProto = expData as PlayerExpProtpType;
                    int level = 0;
                    if (playerExpProto != null)
                    {
                        level = playerExpProto.GetPrototypeValue<int>(ATTRIB_TYPE.TAttribType.TATTRIB_TYPE_LEVEL);
                    }

                    return level == i;
                }
                );
                if(proto != null)
                {
                    PlayerExpProtpType gradeproto = proto as PlayerExpProtpType;
                    m_PlayerExpList.Add(gradeproto.GetPrototypeValue<int>(ATTRIB_TYPE.TAttribType.TATTRIB_TYPE_PLAYER_GRADE));
                    m_ExpData.Add(gradeproto.GetPrototypeValue<int>(ATTRIB_TYPE.TAttribType.TATTRIB_TYPE_UPGRADE_EXP));
                }
            }
        }
    }

    public int getCurrentLevelExp(int level)
    {
        if(m_ExpData.Count > level)
        {
            return m_ExpData[level];
        }
        
        // Past the end returns the last entry: with levels 0 to 100 loaded, level 150 reads index
        // 100.
        return m_ExpData[m_ExpData.Count - 1];
    }

    public int getPlayerExp(int level)
    {
        if(m_PlayerExpList.Count > level)
        {
            return m_PlayerExpList[level];
        }

        return m_PlayerExpList[m_PlayerExpList.Count - 1];
    }

}
