/*
 * Robot event numbers run from 0 to 2 with no gaps or aliases; ROBOT_EVENT_INVALID at 0 is
 * default(TRobotLuaEvent), so an unset event reads as invalid.
 */
using ProtoBuf;
namespace SolnoVia {
    [ProtoContract(Name = @"TRobotLuaEvent")]
    public enum TRobotLuaEvent
    {
            
        [ProtoEnum(Name = @"ROBOT_EVENT_INVALID", Value = 0)]
        ROBOT_EVENT_INVALID = 0,
            
        [ProtoEnum(Name = @"ROBOT_EVENT_REGSTEREVENT", Value = 1)]
        ROBOT_EVENT_REGSTEREVENT = 1,
            
        [ProtoEnum(Name = @"ROBOT_EVENT_USEITEM", Value = 2)]
        ROBOT_EVENT_USEITEM = 2
    }
    
}
