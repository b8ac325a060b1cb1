/*
 * Mail kinds are numbered 1 and 2; no member is 0, so default(TMailType) matches neither.
 */
using ProtoBuf;
namespace SolnoVia {
    [ProtoContract(Name = @"TMailType")]
    public enum TMailType
    {
            
        [ProtoEnum(Name = @"MailSystem", Value = 1)]
        MailSystem = 1,
            
        [ProtoEnum(Name = @"MailCommon", Value = 2)]
        MailCommon = 2
    }
    
}
