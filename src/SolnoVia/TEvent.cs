/*
 * Assigns protobuf-net numbers to event kinds, from EventInvalid at 0 up to EventAddRMB at 61. The
 * numbers skip: 7, 9, 11, 13 to 15, 17, 18, 27 and 58 belong to no member, which leaves 52
 * members. There are no aliases, so each number names at most one member and ToString is
 * unambiguous.
 */
using ProtoBuf;
namespace SolnoVia {
    [ProtoContract(Name = @"TEvent")]
    public enum TEvent
    {
            
        /// <summary>
        /// EventInvalid is 0 and equal to default(TEvent), so an event that was never set reads as
        /// invalid and not as a real event.
        /// </summary>
        [ProtoEnum(Name = @"EventInvalid", Value = 0)]
        EventInvalid = 0,
            
        [ProtoEnum(Name = @"EventEnterGame", Value = 1)]
        EventEnterGame = 1,
            
        [ProtoEnum(Name = @"EventPlayerUp", Value = 2)]
        EventPlayerUp = 2,
            
        [ProtoEnum(Name = @"EventJoinRoom", Value = 3)]
        EventJoinRoom = 3,
            
        [ProtoEnum(Name = @"EventHeroSkillUp", Value = 4)]
        EventHeroSkillUp = 4,
            
        [ProtoEnum(Name = @"EventHeroQualityUp", Value = 5)]
        EventHeroQualityUp = 5,
            
        [ProtoEnum(Name = @"EventEquipQualityUp", Value = 6)]
        EventEquipQualityUp = 6,
            
        /// <summary>
        /// After 6 the next number is 8. Casting 7 to TEvent is still allowed in C#, but
        /// Enum.IsDefined returns false for it and ToString prints the bare number.
        /// </summary>
        [ProtoEnum(Name = @"EventGemLevel", Value = 8)]
        EventGemLevel = 8,
            
        [ProtoEnum(Name = @"EventGetHero", Value = 10)]
        EventGetHero = 10,
            
        [ProtoEnum(Name = @"EventGetGuard", Value = 12)]
        EventGetGuard = 12,
            
        /// <summary>
        /// EventPassDup takes 16, skipping 13 to 15. An array sized by the 52 members would be too
        /// short for values up to 61.
        /// </summary>
        [ProtoEnum(Name = @"EventPassDup", Value = 16)]
        EventPassDup = 16,
            
        [ProtoEnum(Name = @"EventEnd3V3", Value = 19)]
        EventEnd3V3 = 19,
            
        [ProtoEnum(Name = @"EventEndCoc", Value = 20)]
        EventEndCoc = 20,
            
        [ProtoEnum(Name = @"EventAttackMap", Value = 21)]
        EventAttackMap = 21,
            
        [ProtoEnum(Name = @"EventJoinFight", Value = 22)]
        EventJoinFight = 22,
            
        [ProtoEnum(Name = @"EventKillMonster", Value = 23)]
        EventKillMonster = 23,
            
        [ProtoEnum(Name = @"EventKillPlayer", Value = 24)]
        EventKillPlayer = 24,
            
        [ProtoEnum(Name = @"EventOpenGiftBox", Value = 25)]
        EventOpenGiftBox = 25,
            
        [ProtoEnum(Name = @"EventGetItem", Value = 26)]
        EventGetItem = 26,
            
        /// <summary>
        /// 27 is skipped, so EventGetItem at 26 and EventGetMap at 28 are neighbours.
        /// </summary>
        [ProtoEnum(Name = @"EventGetMap", Value = 28)]
        EventGetMap = 28,
            
        [ProtoEnum(Name = @"EventTotalMoney", Value = 29)]
        EventTotalMoney = 29,
            
        [ProtoEnum(Name = @"EventPVPTotalScore", Value = 30)]
        EventPVPTotalScore = 30,
            
        [ProtoEnum(Name = @"EventTotalPay", Value = 31)]
        EventTotalPay = 31,
            
        [ProtoEnum(Name = @"EventPayCount", Value = 32)]
        EventPayCount = 32,
            
        [ProtoEnum(Name = @"EventAchievementScore", Value = 33)]
        EventAchievementScore = 33,
            
        [ProtoEnum(Name = @"EventArenaHighRank", Value = 34)]
        EventArenaHighRank = 34,
            
        [ProtoEnum(Name = @"EventFightingCapacity", Value = 35)]
        EventFightingCapacity = 35,
            
        [ProtoEnum(Name = @"EventDrink", Value = 36)]
        EventDrink = 36,
            
        [ProtoEnum(Name = @"EventInviteFight", Value = 37)]
        EventInviteFight = 37,
            
        [ProtoEnum(Name = @"EventAddFriend", Value = 38)]
        EventAddFriend = 38,
            
        [ProtoEnum(Name = @"EventUsedItem", Value = 39)]
        EventUsedItem = 39,
            
        [ProtoEnum(Name = @"EventCostMoney", Value = 40)]
        EventCostMoney = 40,
            
        [ProtoEnum(Name = @"EventSetGuard", Value = 41)]
        EventSetGuard = 41,
            
        [ProtoEnum(Name = @"EventJoinSociety", Value = 42)]
        EventJoinSociety = 42,
            
        [ProtoEnum(Name = @"EventLoadingCount", Value = 43)]
        EventLoadingCount = 43,
            
        [ProtoEnum(Name = @"EventComplateTime", Value = 44)]
        EventComplateTime = 44,
            
        [ProtoEnum(Name = @"EventSubVitality", Value = 45)]
        EventSubVitality = 45,
            
        [ProtoEnum(Name = @"EventLogin", Value = 46)]
        EventLogin = 46,
            
        [ProtoEnum(Name = @"EventCheckInDay", Value = 47)]
        EventCheckInDay = 47,
            
        /// <summary>
        /// EventDrink (36), EventDrinkBeer (48) and EventDrinkRum (49) are three separate numbers,
        /// so a check for one does not match the others.
        /// </summary>
        [ProtoEnum(Name = @"EventDrinkBeer", Value = 48)]
        EventDrinkBeer = 48,
            
        [ProtoEnum(Name = @"EventDrinkRum", Value = 49)]
        EventDrinkRum = 49,
            
        [ProtoEnum(Name = @"EventAddCharge", Value = 50)]
        EventAddCharge = 50,
            
        [ProtoEnum(Name = @"EventHeroGetSkill", Value = 51)]
        EventHeroGetSkill = 51,
            
        /// <summary>
        /// EventCostRMB at 52 and EventAddRMB at 61 are distinct numbers; cost and gain do not
        /// share a value.
        /// </summary>
        [ProtoEnum(Name = @"EventCostRMB", Value = 52)]
        EventCostRMB = 52,
            
        [ProtoEnum(Name = @"EventJoin3V3", Value = 53)]
        EventJoin3V3 = 53,
            
        [ProtoEnum(Name = @"EventJoinCoc", Value = 54)]
        EventJoinCoc = 54,
            
        [ProtoEnum(Name = @"EventComAchievement", Value = 55)]
        EventComAchievement = 55,
            
        [ProtoEnum(Name = @"EventGuardFightingForce", Value = 56)]
        EventGuardFightingForce = 56,
            
        [ProtoEnum(Name = @"EventCostSoul", Value = 57)]
        EventCostSoul = 57,
            
        /// <summary>
        /// 58 is skipped, so EventAddDonate is 59 even though it follows EventCostSoul at 57.
        /// </summary>
        [ProtoEnum(Name = @"EventAddDonate", Value = 59)]
        EventAddDonate = 59,
            
        [ProtoEnum(Name = @"EventAddBind", Value = 60)]
        EventAddBind = 60,
            
        /// <summary>
        /// EventAddRMB at 61 is the highest number; an array indexed by event value needs 62 slots.
        /// </summary>
        [ProtoEnum(Name = @"EventAddRMB", Value = 61)]
        EventAddRMB = 61
    }
    
}
