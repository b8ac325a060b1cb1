/*
 * Gives four attributed KPI numbers, 1 to 4, plus aliases; TKT_PLAY_COUNT and TKT_BANKER_COUNT add
 * 5 and 6 without a ProtoEnum attribute. No member is 0, so default(TKPIType) names none.
 */
using ProtoBuf;
namespace SolnoVia {
    [ProtoContract(Name = @"TKPIType")]
    public enum TKPIType
    {
            
        [ProtoEnum(Name = @"KPI_BJ_WIN_COUNT", Value = 1)]
        KPI_BJ_WIN_COUNT = 1,
            
        [ProtoEnum(Name = @"KPI_BJ_WIN_MONEY", Value = 2)]
        KPI_BJ_WIN_MONEY = 2,
            
        [ProtoEnum(Name = @"KPI_BJ_LOSE_COUNT", Value = 3)]
        KPI_BJ_LOSE_COUNT = 3,
            
        [ProtoEnum(Name = @"KPI_BJ_LOSE_MONEY", Value = 4)]
        KPI_BJ_LOSE_MONEY = 4,

        // Names the client gives these values.
        TKPIType_Win = KPI_BJ_WIN_COUNT,
        TKPIType_Lose = KPI_BJ_LOSE_COUNT,
        TKT_WIN_COUNT = KPI_BJ_WIN_COUNT,
        TKT_WIN_WIN = KPI_BJ_WIN_MONEY,
        TKT_PLAY_COUNT = 5,
        TKT_BANKER_COUNT = 6
    }
    
}
