/*
 * Accumulates load-progress bits in m_LoadFlag: OnUpdateLoadFlag ORs in one loadflag value, so
 * reporting flag_player_info and then flag_item_info leaves 0x00000005, and no shown code clears
 * bits.
 */
using System;

public class MtLoadPlayerModule : BaseObject
{
    public enum loadflag : UInt32
    {
        flag_null = 0x00000000,
        flag_player_info = 0x00000001,
        flag_hero_info = 0x00000002,
        flag_item_info = 0x00000004,
        flag_guard_info = 0x00000008,
        flag_mission_info = 0x00000010
    }
    private UInt32 m_LoadFlag;
    public MtLoadPlayerModule()
    {
    }

    protected override void OnLoad()
    {
        base.OnLoad();
    }

    protected override void OnRelease()
    {
        base.OnRelease();
    }

    public void OnUpdateLoadFlag(loadflag flag)
    {
        m_LoadFlag |= (UInt32)flag;
    }
}
