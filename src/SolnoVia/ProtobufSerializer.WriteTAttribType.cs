/*
 * Writes a TAttribType enum as field 1 of a varint-encoded wrapper, turning each named member into
 * a fixed wire number through one large switch. The value -1 and the NONE member go out as -1 and
 * 0, and every other listed member maps to a number from 2001001 to 2001488. The numbers rise with
 * each case, so no two members share a wire number. Any value without a case reaches the default
 * branch and throws through ThrowEnumException, and the method touches no state beyond the
 * ProtoWriter it is given.
 */
using ATTRIB_TYPE;
using ProtoBuf;
using ProtoBuf.Meta;

namespace SolnoVia
{
    public sealed partial class ProtobufSerializer : TypeModel
    {
        /// <summary>
        /// Members are matched by name, so the number written is the one in each case and not the
        /// member's numeric value unless the two agree. Any member added to the enum needs its own
        /// case here, or writing it throws. C# rejects two case labels with the same constant, so
        /// every member listed here has a distinct numeric value.
        /// </summary>
        private static void Write(TAttribType value, ProtoWriter dest)
        {
            // Field 1 with the varint wire type, the same header the range-checked enum writers
            // use.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch (value)
            {
                // -1 has no named member in this switch but is still accepted and written as -1;
                // as a varint, a negative int32 takes ten bytes.
                case (TAttribType) (-1):
                    ProtoWriter.WriteInt32(-1, dest);
                    break;
                // The NONE member is written as 0, the varint default.
                case TAttribType.ATTRIB_TYPE_NONE:
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                // From here the numbers start at 2001001 and rise by one per case, apart from the
                // gaps noted below.
                case TAttribType.ATTRIB_TYPE_LOOK:
                    ProtoWriter.WriteInt32(2001001, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_SPEED:
                    ProtoWriter.WriteInt32(2001002, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_HP:
                    ProtoWriter.WriteInt32(2001003, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_MP:
                    ProtoWriter.WriteInt32(2001004, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_LEVEL:
                    ProtoWriter.WriteInt32(2001005, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EXP:
                    ProtoWriter.WriteInt32(2001006, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_MPLIMIT:
                    ProtoWriter.WriteInt32(2001007, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_HPLIMIT:
                    ProtoWriter.WriteInt32(2001008, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_PHYSICALATTACK:
                    ProtoWriter.WriteInt32(2001009, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_MAGICATTACK:
                    ProtoWriter.WriteInt32(2001010, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_PHYSICALDEFEND:
                    ProtoWriter.WriteInt32(2001011, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_MAGICDEFEND:
                    ProtoWriter.WriteInt32(2001012, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_HIT:
                    ProtoWriter.WriteInt32(2001013, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_DODGE:
                    ProtoWriter.WriteInt32(2001014, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CRITICALINTENSITY:
                    ProtoWriter.WriteInt32(2001015, dest);
                    break;
                // STR, WIT, DEX and CON take 2001016 to 2001019, one after another in case order.
                case TAttribType.ATTRIB_TYPE_STR:
                    ProtoWriter.WriteInt32(2001016, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_WIT:
                    ProtoWriter.WriteInt32(2001017, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_DEX:
                    ProtoWriter.WriteInt32(2001018, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CON:
                    ProtoWriter.WriteInt32(2001019, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FREEPOINT:
                    ProtoWriter.WriteInt32(2001020, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_WITH_LEVEL_UP_GET_POINT:
                    ProtoWriter.WriteInt32(2001021, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_GENDER:
                    ProtoWriter.WriteInt32(2001022, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_PKCONFIG:
                    ProtoWriter.WriteInt32(2001023, dest);
                    break;
                // No case writes 2001024, so the numbers jump from PKCONFIG's 2001023 to 2001025
                // here.
                case TAttribType.ATTRIB_TYPE_ANGER:
                    ProtoWriter.WriteInt32(2001025, dest);
                    break;
                // STRPOINT to CONPOINT run on from 2001026 to 2001029 with no further gap.
                case TAttribType.ATTRIB_TYPE_STRPOINT:
                    ProtoWriter.WriteInt32(2001026, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_INTPOINT:
                    ProtoWriter.WriteInt32(2001027, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_DEXPOINT:
                    ProtoWriter.WriteInt32(2001028, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CONPOINT:
                    ProtoWriter.WriteInt32(2001029, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ATTRIPOINT:
                    ProtoWriter.WriteInt32(2001030, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ATTRIPOINTAPPEND:
                    ProtoWriter.WriteInt32(2001031, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ATTACK_LEVEL:
                    ProtoWriter.WriteInt32(2001032, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_DEFENCE:
                    ProtoWriter.WriteInt32(2001033, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CURSE_TIME:
                    ProtoWriter.WriteInt32(2001034, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_DEAD_TIME:
                    ProtoWriter.WriteInt32(2001035, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_KILLER_NAME:
                    ProtoWriter.WriteInt32(2001036, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_LOSEEXPPECENT:
                    ProtoWriter.WriteInt32(2001037, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_KILL_PERSON_COUNT:
                    ProtoWriter.WriteInt32(2001038, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ORDER_DEAD_LINK:
                    ProtoWriter.WriteInt32(2001039, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ORDER_DEAD_RATIO:
                    ProtoWriter.WriteInt32(2001040, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_HIT_EX:
                    ProtoWriter.WriteInt32(2001041, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CRIRATIO:
                    ProtoWriter.WriteInt32(2001042, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CRIVALUE:
                    ProtoWriter.WriteInt32(2001043, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_DEXPLEVEL:
                    ProtoWriter.WriteInt32(2001044, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_GOLD:
                    ProtoWriter.WriteInt32(2001045, dest);
                    break;
                // EQ1 to EQ6 take 2001046 to 2001051, so EQn here is 2001045 plus n: EQ1 gives
                // 2001046 and EQ6 gives 2001051. Higher EQ members use other ranges further down.
                case TAttribType.ATTRIB_TYPE_EQ1:
                    ProtoWriter.WriteInt32(2001046, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ2:
                    ProtoWriter.WriteInt32(2001047, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ3:
                    ProtoWriter.WriteInt32(2001048, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ4:
                    ProtoWriter.WriteInt32(2001049, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ5:
                    ProtoWriter.WriteInt32(2001050, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ6:
                    ProtoWriter.WriteInt32(2001051, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EXTPOINT:
                    ProtoWriter.WriteInt32(2001052, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ARENAINFO:
                    ProtoWriter.WriteInt32(2001053, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ARENAGRADE:
                    ProtoWriter.WriteInt32(2001054, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_COUPLENAME:
                    ProtoWriter.WriteInt32(2001055, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_COUPLEINFO:
                    ProtoWriter.WriteInt32(2001056, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_GANG_ID:
                    ProtoWriter.WriteInt32(2001057, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_GANG_ROUTINE_NAME:
                    ProtoWriter.WriteInt32(2001058, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_GANG_CONTRIBUTION:
                    ProtoWriter.WriteInt32(2001059, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EXERCISE:
                    ProtoWriter.WriteInt32(2001060, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_SCHOOL:
                    ProtoWriter.WriteInt32(2001061, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_BANGPAI:
                    ProtoWriter.WriteInt32(2001062, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_BANGZHU:
                    ProtoWriter.WriteInt32(2001063, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FAMIY_CURSE:
                    ProtoWriter.WriteInt32(2001064, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_PKPOINT:
                    ProtoWriter.WriteInt32(2001065, dest);
                    break;
                // No case writes 2001066, and the sequence resumes at 2001067.
                case TAttribType.ATTRIB_TYPE_FML_LIVE_COUNT:
                    ProtoWriter.WriteInt32(2001067, dest);
                    break;
                // 2001068 is skipped as well, so BETHUMP takes 2001069.
                case TAttribType.ATTRIB_TYPE_BETHUMP:
                    ProtoWriter.WriteInt32(2001069, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_LOOKS:
                    ProtoWriter.WriteInt32(2001070, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_BJ_STATUS:
                    ProtoWriter.WriteInt32(2001071, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EMPLOY_USER:
                    ProtoWriter.WriteInt32(2001072, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_MASTER_GUID:
                    ProtoWriter.WriteInt32(2001073, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_MASTER_NAME:
                    ProtoWriter.WriteInt32(2001074, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_MASTER_LEVEL:
                    ProtoWriter.WriteInt32(2001075, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_MASTER_RACE:
                    ProtoWriter.WriteInt32(2001076, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TUTOR_REQUEST_EXP:
                    ProtoWriter.WriteInt32(2001077, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_MASTER_INFOR:
                    ProtoWriter.WriteInt32(2001078, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TUTOR_REQUEST_SURE:
                    ProtoWriter.WriteInt32(2001079, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TUTOR_LIST:
                    ProtoWriter.WriteInt32(2001080, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TUTOR_BREAK:
                    ProtoWriter.WriteInt32(2001081, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TUTOR_POINT_GET:
                    ProtoWriter.WriteInt32(2001082, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TUTOR_LEVEL:
                    ProtoWriter.WriteInt32(2001083, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TUTOR_NEXT_DAY:
                    ProtoWriter.WriteInt32(2001084, dest);
                    break;
                // No case writes 2001085, so CONGRATU_REQ takes 2001086.
                case TAttribType.ATTRIB_TYPE_CONGRATU_REQ:
                    ProtoWriter.WriteInt32(2001086, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CONGRATU_CYCLE:
                    ProtoWriter.WriteInt32(2001087, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_DISOPERATE_CYCLE:
                    ProtoWriter.WriteInt32(2001088, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_VIP_LEVEL:
                    ProtoWriter.WriteInt32(2001089, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_GOLD_EX:
                    ProtoWriter.WriteInt32(2001090, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CLIENT_MENU:
                    ProtoWriter.WriteInt32(2001091, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_LOCK_STATUS:
                    ProtoWriter.WriteInt32(2001092, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CHANGE_NEW_MARRIED:
                    ProtoWriter.WriteInt32(2001093, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CHANGE_PERSON_SIGN:
                    ProtoWriter.WriteInt32(2001094, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CHANGE_TUTOR_CYCLE:
                    ProtoWriter.WriteInt32(2001095, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CHANGE_BORED_GROW:
                    ProtoWriter.WriteInt32(2001096, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_BLOODENERGY:
                    ProtoWriter.WriteInt32(2001097, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_BLOODENERGY_LIMIT:
                    ProtoWriter.WriteInt32(2001098, dest);
                    break;
                // No case writes 2001099 or 2001100. From LIMITGROW at 2001101, the numbers run
                // without a break up to 2001488.
                case TAttribType.ATTRIB_TYPE_LIMITGROW:
                    ProtoWriter.WriteInt32(2001101, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_INSPIRATION:
                    ProtoWriter.WriteInt32(2001102, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TUTOR_POINT:
                    ProtoWriter.WriteInt32(2001103, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TATTOR_ID:
                    ProtoWriter.WriteInt32(2001104, dest);
                    break;
                // EQ_HEAD to EQ_SHOES take 2001105 to 2001109, apart from the numbered EQ members.
                case TAttribType.ATTRIB_TYPE_EQ_HEAD:
                    ProtoWriter.WriteInt32(2001105, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ_CLOTH:
                    ProtoWriter.WriteInt32(2001106, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ_HANGER:
                    ProtoWriter.WriteInt32(2001107, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ_BACK:
                    ProtoWriter.WriteInt32(2001108, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ_SHOES:
                    ProtoWriter.WriteInt32(2001109, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_VIGOR:
                    ProtoWriter.WriteInt32(2001110, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_VIGOR_LIMIT:
                    ProtoWriter.WriteInt32(2001111, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_STUDY_SKILL:
                    ProtoWriter.WriteInt32(2001112, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ADD_COLLOCATEDSKILL:
                    ProtoWriter.WriteInt32(2001113, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_REMOVE_COLLOCATEDSKILL:
                    ProtoWriter.WriteInt32(2001114, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_COLLOCATEDSKILL:
                    ProtoWriter.WriteInt32(2001115, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ADD_COLLOCATEDPARTNER:
                    ProtoWriter.WriteInt32(2001116, dest);
                    break;
                // The ORDER_EQ members take 2001117 to 2001121, in the same slot order as EQ_HEAD
                // to EQ_SHOES at 2001105 to 2001109.
                case TAttribType.ATTRIB_TYPE_ORDER_EQ_HEAD:
                    ProtoWriter.WriteInt32(2001117, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ORDER_EQ_CLOTH:
                    ProtoWriter.WriteInt32(2001118, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ORDER_EQ_HANGER:
                    ProtoWriter.WriteInt32(2001119, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ORDER_EQ_BACK:
                    ProtoWriter.WriteInt32(2001120, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ORDER_EQ_SHOES:
                    ProtoWriter.WriteInt32(2001121, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_STU_SKILLPOINTS:
                    ProtoWriter.WriteInt32(2001122, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_STU_POLYPOINTS:
                    ProtoWriter.WriteInt32(2001123, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_STU_POLYPOINTS_USED:
                    ProtoWriter.WriteInt32(2001124, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_STU_SKILLPOINTS_USED:
                    ProtoWriter.WriteInt32(2001125, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_VIP_LEN:
                    ProtoWriter.WriteInt32(2001126, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_DETAIL:
                    ProtoWriter.WriteInt32(2001127, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ANGER_USED:
                    ProtoWriter.WriteInt32(2001128, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_MAN:
                    ProtoWriter.WriteInt32(2001129, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_SUPPORT_EQ:
                    ProtoWriter.WriteInt32(2001130, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ZYKILL:
                    ProtoWriter.WriteInt32(2001131, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_WAGE_SCHOOL:
                    ProtoWriter.WriteInt32(2001132, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FACE_OF_SCHOOL:
                    ProtoWriter.WriteInt32(2001133, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_OLD_SCHOOL:
                    ProtoWriter.WriteInt32(2001134, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_SIGN_DAYS:
                    ProtoWriter.WriteInt32(2001135, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FORBIDSPEAK:
                    ProtoWriter.WriteInt32(2001136, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_SORT_GRADE:
                    ProtoWriter.WriteInt32(2001137, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FP_STATUS:
                    ProtoWriter.WriteInt32(2001138, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FP_LIMITED:
                    ProtoWriter.WriteInt32(2001139, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FP_NOTIFY:
                    ProtoWriter.WriteInt32(2001140, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FP_OPENTIME:
                    ProtoWriter.WriteInt32(2001141, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FP_TIMEUNIT:
                    ProtoWriter.WriteInt32(2001142, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FP_LIFETIME:
                    ProtoWriter.WriteInt32(2001143, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FP_LOGOUTTIME:
                    ProtoWriter.WriteInt32(2001144, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_GET_INSPI_DAY:
                    ProtoWriter.WriteInt32(2001145, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_BIRTHDAY:
                    ProtoWriter.WriteInt32(2001146, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CONSTELLATION:
                    ProtoWriter.WriteInt32(2001147, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ZHUOQUAN_CNT:
                    ProtoWriter.WriteInt32(2001148, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ANONYMITY_LIKE_COUNT:
                    ProtoWriter.WriteInt32(2001149, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_BLACKLIST:
                    ProtoWriter.WriteInt32(2001150, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_WELFARE_COUNT:
                    ProtoWriter.WriteInt32(2001151, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_WELFARE_ITEMID:
                    ProtoWriter.WriteInt32(2001152, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_WELFARE_REMAIN:
                    ProtoWriter.WriteInt32(2001153, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_WELFARE_LEFT_SEC:
                    ProtoWriter.WriteInt32(2001154, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_WELFARE_LEFT_COUNT:
                    ProtoWriter.WriteInt32(2001155, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_HAVE_CHANGE_PW:
                    ProtoWriter.WriteInt32(2001156, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_HAS_HARVESTED:
                    ProtoWriter.WriteInt32(2001157, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_PHY_AT_D_CYCLE:
                    ProtoWriter.WriteInt32(2001158, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_MAGIC_AT_D_CYCLE:
                    ProtoWriter.WriteInt32(2001159, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_HIT_D_CYCLE:
                    ProtoWriter.WriteInt32(2001160, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_DODGE_D_CYCLE:
                    ProtoWriter.WriteInt32(2001161, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CRI_D_CYCLE:
                    ProtoWriter.WriteInt32(2001162, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ANGER_D_CYCLE:
                    ProtoWriter.WriteInt32(2001163, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ADD_BUFF:
                    ProtoWriter.WriteInt32(2001164, dest);
                    break;
                // RALE0 to RALE18 take 2001165 to 2001183, so RALEn is 2001165 plus n; for example
                // RALE10 gives 2001175.
                case TAttribType.ATTRIB_TYPE_RALE0:
                    ProtoWriter.WriteInt32(2001165, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE1:
                    ProtoWriter.WriteInt32(2001166, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE2:
                    ProtoWriter.WriteInt32(2001167, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE3:
                    ProtoWriter.WriteInt32(2001168, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE4:
                    ProtoWriter.WriteInt32(2001169, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE5:
                    ProtoWriter.WriteInt32(2001170, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE6:
                    ProtoWriter.WriteInt32(2001171, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE7:
                    ProtoWriter.WriteInt32(2001172, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE8:
                    ProtoWriter.WriteInt32(2001173, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE9:
                    ProtoWriter.WriteInt32(2001174, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE10:
                    ProtoWriter.WriteInt32(2001175, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE11:
                    ProtoWriter.WriteInt32(2001176, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE12:
                    ProtoWriter.WriteInt32(2001177, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE13:
                    ProtoWriter.WriteInt32(2001178, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE14:
                    ProtoWriter.WriteInt32(2001179, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE15:
                    ProtoWriter.WriteInt32(2001180, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE16:
                    ProtoWriter.WriteInt32(2001181, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE17:
                    ProtoWriter.WriteInt32(2001182, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE18:
                    ProtoWriter.WriteInt32(2001183, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ANGRYENERGY:
                    ProtoWriter.WriteInt32(2001184, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ANGRYENERGY_LIMIT:
                    ProtoWriter.WriteInt32(2001185, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_SINGLEEXP:
                    ProtoWriter.WriteInt32(2001186, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FUELVALUE:
                    ProtoWriter.WriteInt32(2001187, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FUELVALUE_LIMIT:
                    ProtoWriter.WriteInt32(2001188, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CULT_SCHEDULE:
                    ProtoWriter.WriteInt32(2001189, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CULT_INFO:
                    ProtoWriter.WriteInt32(2001190, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CULT_TASK_ID:
                    ProtoWriter.WriteInt32(2001191, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_CULT_POINT:
                    ProtoWriter.WriteInt32(2001192, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_NEWSKILL_UPGRADE:
                    ProtoWriter.WriteInt32(2001193, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_POINT_ADD:
                    ProtoWriter.WriteInt32(2001194, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_GANG_PRESTIGE:
                    ProtoWriter.WriteInt32(2001195, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_GANGGOLD:
                    ProtoWriter.WriteInt32(2001196, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_NEWSKILLSIGN1:
                    ProtoWriter.WriteInt32(2001197, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_NEWSKILLSIGN2:
                    ProtoWriter.WriteInt32(2001198, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_NEWSKILLSIGN3:
                    ProtoWriter.WriteInt32(2001199, dest);
                    break;
                // The count reaches 2001200 here and keeps rising by one per case.
                case TAttribType.ATTRIB_TYPE_TODAY_ONLINE_TIME:
                    ProtoWriter.WriteInt32(2001200, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TODAY_ONLINE_AWARDED:
                    ProtoWriter.WriteInt32(2001201, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TEAM_JOIN_POLICY:
                    ProtoWriter.WriteInt32(2001202, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_LAST_ANGRYSKILL:
                    ProtoWriter.WriteInt32(2001203, dest);
                    break;
                // EQ7 sits among the surrounding attributes at 2001204, not next to EQ6.
                case TAttribType.ATTRIB_TYPE_EQ7:
                    ProtoWriter.WriteInt32(2001204, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_OUTBIDDING_POINT:
                    ProtoWriter.WriteInt32(2001205, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_OUTBIDDING_LEFT_TIMES:
                    ProtoWriter.WriteInt32(2001206, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_REPLY_LEFT_TIMES:
                    ProtoWriter.WriteInt32(2001207, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FORBID_UPPERTALK_TIME:
                    ProtoWriter.WriteInt32(2001208, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_COPY_TEAM_JOIN_POLICY:
                    ProtoWriter.WriteInt32(2001209, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_OUTBIDDING_LEFT_POINT:
                    ProtoWriter.WriteInt32(2001210, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_OPENED_MAX_SOC_NUM:
                    ProtoWriter.WriteInt32(2001211, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_STUDY_CAI_LIAO_SKILL:
                    ProtoWriter.WriteInt32(2001212, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_VIGOR_ADD_COUNT_TODAY:
                    ProtoWriter.WriteInt32(2001213, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_SELF_ADD_VIGOR_TODAY:
                    ProtoWriter.WriteInt32(2001214, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_ACHIEVEMENT:
                    ProtoWriter.WriteInt32(2001215, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TODAY_GET_VIGOR:
                    ProtoWriter.WriteInt32(2001216, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_START_USE_NEW_PARTNER:
                    ProtoWriter.WriteInt32(2001217, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_NEW_SCORE:
                    ProtoWriter.WriteInt32(2001218, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_YAOYE_POINT:
                    ProtoWriter.WriteInt32(2001219, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FULINGSHI_POINT:
                    ProtoWriter.WriteInt32(2001220, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_SHENHUODAN_POINT:
                    ProtoWriter.WriteInt32(2001221, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_HUODEFENG_POINT:
                    ProtoWriter.WriteInt32(2001222, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TEAM_COUNT:
                    ProtoWriter.WriteInt32(2001223, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TEAM_NUMBER:
                    ProtoWriter.WriteInt32(2001224, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FORCE_COUNT:
                    ProtoWriter.WriteInt32(2001225, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FORCE:
                    ProtoWriter.WriteInt32(2001226, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FORCE_STATE:
                    ProtoWriter.WriteInt32(2001227, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_FORCE_LEVEL:
                    ProtoWriter.WriteInt32(2001228, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TODAY_MATE:
                    ProtoWriter.WriteInt32(2001229, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TODAY_MATE_RACE:
                    ProtoWriter.WriteInt32(2001230, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TEAM_ID:
                    ProtoWriter.WriteInt32(2001231, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_BP_YESTERDAY:
                    ProtoWriter.WriteInt32(2001232, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_POINT:
                    ProtoWriter.WriteInt32(2001233, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_KILL_COUNT:
                    ProtoWriter.WriteInt32(2001234, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_COINS:
                    ProtoWriter.WriteInt32(2001235, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_USE_BP_COUNT:
                    ProtoWriter.WriteInt32(2001236, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_RESURRECTION_COUNT:
                    ProtoWriter.WriteInt32(2001237, dest);
                    break;
                // EQ8 is 2001238, again placed between other attributes.
                case TAttribType.ATTRIB_TYPE_EQ8:
                    ProtoWriter.WriteInt32(2001238, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_NEW_DRUG:
                    ProtoWriter.WriteInt32(2001239, dest);
                    break;
                // EQ9 to EQ12 take 2001240 to 2001243, so EQn is 2001231 plus n for these four:
                // EQ9 gives 2001240 and EQ12 gives 2001243.
                case TAttribType.ATTRIB_TYPE_EQ9:
                    ProtoWriter.WriteInt32(2001240, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ10:
                    ProtoWriter.WriteInt32(2001241, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ11:
                    ProtoWriter.WriteInt32(2001242, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ12:
                    ProtoWriter.WriteInt32(2001243, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_TODAY_MARRY_LIMIT:
                    ProtoWriter.WriteInt32(2001244, dest);
                    break;
                // The X_ members continue the sequence at 2001245 after TODAY_MARRY_LIMIT's
                // 2001244.
                case TAttribType.ATTRIB_TYPE_X_OTHER_NAME:
                    ProtoWriter.WriteInt32(2001245, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_OTHER_POINT:
                    ProtoWriter.WriteInt32(2001246, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_TEAM_ID:
                    ProtoWriter.WriteInt32(2001247, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_GANG_ID:
                    ProtoWriter.WriteInt32(2001248, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_DIERECT:
                    ProtoWriter.WriteInt32(2001249, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_POSE_ID:
                    ProtoWriter.WriteInt32(2001250, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_T_TEAM_ID:
                    ProtoWriter.WriteInt32(2001251, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_T_GANG_ID:
                    ProtoWriter.WriteInt32(2001252, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_T_DIERECT:
                    ProtoWriter.WriteInt32(2001253, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_T_POSE_ID:
                    ProtoWriter.WriteInt32(2001254, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_T_OTHER_NAME:
                    ProtoWriter.WriteInt32(2001255, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_STATE:
                    ProtoWriter.WriteInt32(2001256, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_IS_BJ:
                    ProtoWriter.WriteInt32(2001257, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_FIGHT_SCORE:
                    ProtoWriter.WriteInt32(2001258, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_X_T_LEVEL:
                    ProtoWriter.WriteInt32(2001259, dest);
                    break;
                // FEICUI_JIUGUI takes 2001260, the last number before the long EQ run.
                case TAttribType.ATTRIB_TYPE_FEICUI_JIUGUI:
                    ProtoWriter.WriteInt32(2001260, dest);
                    break;
                // From EQ13 at 2001261 to EQ240, every case follows EQn = 2001248 plus n: EQ13
                // gives 2001261 and EQ240 gives 2001488.
                case TAttribType.ATTRIB_TYPE_EQ13:
                    ProtoWriter.WriteInt32(2001261, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ14:
                    ProtoWriter.WriteInt32(2001262, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ15:
                    ProtoWriter.WriteInt32(2001263, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ16:
                    ProtoWriter.WriteInt32(2001264, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ17:
                    ProtoWriter.WriteInt32(2001265, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ18:
                    ProtoWriter.WriteInt32(2001266, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ19:
                    ProtoWriter.WriteInt32(2001267, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ20:
                    ProtoWriter.WriteInt32(2001268, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ21:
                    ProtoWriter.WriteInt32(2001269, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ22:
                    ProtoWriter.WriteInt32(2001270, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ23:
                    ProtoWriter.WriteInt32(2001271, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ24:
                    ProtoWriter.WriteInt32(2001272, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ25:
                    ProtoWriter.WriteInt32(2001273, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ26:
                    ProtoWriter.WriteInt32(2001274, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ27:
                    ProtoWriter.WriteInt32(2001275, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ28:
                    ProtoWriter.WriteInt32(2001276, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ29:
                    ProtoWriter.WriteInt32(2001277, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ30:
                    ProtoWriter.WriteInt32(2001278, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ31:
                    ProtoWriter.WriteInt32(2001279, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ32:
                    ProtoWriter.WriteInt32(2001280, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ33:
                    ProtoWriter.WriteInt32(2001281, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ34:
                    ProtoWriter.WriteInt32(2001282, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ35:
                    ProtoWriter.WriteInt32(2001283, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ36:
                    ProtoWriter.WriteInt32(2001284, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ37:
                    ProtoWriter.WriteInt32(2001285, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ38:
                    ProtoWriter.WriteInt32(2001286, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ39:
                    ProtoWriter.WriteInt32(2001287, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ40:
                    ProtoWriter.WriteInt32(2001288, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ41:
                    ProtoWriter.WriteInt32(2001289, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ42:
                    ProtoWriter.WriteInt32(2001290, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ43:
                    ProtoWriter.WriteInt32(2001291, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ44:
                    ProtoWriter.WriteInt32(2001292, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ45:
                    ProtoWriter.WriteInt32(2001293, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ46:
                    ProtoWriter.WriteInt32(2001294, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ47:
                    ProtoWriter.WriteInt32(2001295, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ48:
                    ProtoWriter.WriteInt32(2001296, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ49:
                    ProtoWriter.WriteInt32(2001297, dest);
                    break;
                // The rule still holds here: 2001248 plus 50 gives 2001298 for EQ50.
                case TAttribType.ATTRIB_TYPE_EQ50:
                    ProtoWriter.WriteInt32(2001298, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ51:
                    ProtoWriter.WriteInt32(2001299, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ52:
                    ProtoWriter.WriteInt32(2001300, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ53:
                    ProtoWriter.WriteInt32(2001301, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ54:
                    ProtoWriter.WriteInt32(2001302, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ55:
                    ProtoWriter.WriteInt32(2001303, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ56:
                    ProtoWriter.WriteInt32(2001304, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ57:
                    ProtoWriter.WriteInt32(2001305, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ58:
                    ProtoWriter.WriteInt32(2001306, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ59:
                    ProtoWriter.WriteInt32(2001307, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ60:
                    ProtoWriter.WriteInt32(2001308, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ61:
                    ProtoWriter.WriteInt32(2001309, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ62:
                    ProtoWriter.WriteInt32(2001310, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ63:
                    ProtoWriter.WriteInt32(2001311, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ64:
                    ProtoWriter.WriteInt32(2001312, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ65:
                    ProtoWriter.WriteInt32(2001313, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ66:
                    ProtoWriter.WriteInt32(2001314, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ67:
                    ProtoWriter.WriteInt32(2001315, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ68:
                    ProtoWriter.WriteInt32(2001316, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ69:
                    ProtoWriter.WriteInt32(2001317, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ70:
                    ProtoWriter.WriteInt32(2001318, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ71:
                    ProtoWriter.WriteInt32(2001319, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ72:
                    ProtoWriter.WriteInt32(2001320, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ73:
                    ProtoWriter.WriteInt32(2001321, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ74:
                    ProtoWriter.WriteInt32(2001322, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ75:
                    ProtoWriter.WriteInt32(2001323, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ76:
                    ProtoWriter.WriteInt32(2001324, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ77:
                    ProtoWriter.WriteInt32(2001325, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ78:
                    ProtoWriter.WriteInt32(2001326, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ79:
                    ProtoWriter.WriteInt32(2001327, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ80:
                    ProtoWriter.WriteInt32(2001328, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ81:
                    ProtoWriter.WriteInt32(2001329, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ82:
                    ProtoWriter.WriteInt32(2001330, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ83:
                    ProtoWriter.WriteInt32(2001331, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ84:
                    ProtoWriter.WriteInt32(2001332, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ85:
                    ProtoWriter.WriteInt32(2001333, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ86:
                    ProtoWriter.WriteInt32(2001334, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ87:
                    ProtoWriter.WriteInt32(2001335, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ88:
                    ProtoWriter.WriteInt32(2001336, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ89:
                    ProtoWriter.WriteInt32(2001337, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ90:
                    ProtoWriter.WriteInt32(2001338, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ91:
                    ProtoWriter.WriteInt32(2001339, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ92:
                    ProtoWriter.WriteInt32(2001340, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ93:
                    ProtoWriter.WriteInt32(2001341, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ94:
                    ProtoWriter.WriteInt32(2001342, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ95:
                    ProtoWriter.WriteInt32(2001343, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ96:
                    ProtoWriter.WriteInt32(2001344, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ97:
                    ProtoWriter.WriteInt32(2001345, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ98:
                    ProtoWriter.WriteInt32(2001346, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ99:
                    ProtoWriter.WriteInt32(2001347, dest);
                    break;
                // 2001248 plus 100 gives 2001348 for EQ100.
                case TAttribType.ATTRIB_TYPE_EQ100:
                    ProtoWriter.WriteInt32(2001348, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ101:
                    ProtoWriter.WriteInt32(2001349, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ102:
                    ProtoWriter.WriteInt32(2001350, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ103:
                    ProtoWriter.WriteInt32(2001351, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ104:
                    ProtoWriter.WriteInt32(2001352, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ105:
                    ProtoWriter.WriteInt32(2001353, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ106:
                    ProtoWriter.WriteInt32(2001354, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ107:
                    ProtoWriter.WriteInt32(2001355, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ108:
                    ProtoWriter.WriteInt32(2001356, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ109:
                    ProtoWriter.WriteInt32(2001357, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ110:
                    ProtoWriter.WriteInt32(2001358, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ111:
                    ProtoWriter.WriteInt32(2001359, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ112:
                    ProtoWriter.WriteInt32(2001360, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ113:
                    ProtoWriter.WriteInt32(2001361, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ114:
                    ProtoWriter.WriteInt32(2001362, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ115:
                    ProtoWriter.WriteInt32(2001363, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ116:
                    ProtoWriter.WriteInt32(2001364, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ117:
                    ProtoWriter.WriteInt32(2001365, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ118:
                    ProtoWriter.WriteInt32(2001366, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ119:
                    ProtoWriter.WriteInt32(2001367, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ120:
                    ProtoWriter.WriteInt32(2001368, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ121:
                    ProtoWriter.WriteInt32(2001369, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ122:
                    ProtoWriter.WriteInt32(2001370, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ123:
                    ProtoWriter.WriteInt32(2001371, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ124:
                    ProtoWriter.WriteInt32(2001372, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ125:
                    ProtoWriter.WriteInt32(2001373, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ126:
                    ProtoWriter.WriteInt32(2001374, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ127:
                    ProtoWriter.WriteInt32(2001375, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ128:
                    ProtoWriter.WriteInt32(2001376, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ129:
                    ProtoWriter.WriteInt32(2001377, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ130:
                    ProtoWriter.WriteInt32(2001378, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ131:
                    ProtoWriter.WriteInt32(2001379, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ132:
                    ProtoWriter.WriteInt32(2001380, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ133:
                    ProtoWriter.WriteInt32(2001381, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ134:
                    ProtoWriter.WriteInt32(2001382, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ135:
                    ProtoWriter.WriteInt32(2001383, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ136:
                    ProtoWriter.WriteInt32(2001384, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ137:
                    ProtoWriter.WriteInt32(2001385, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ138:
                    ProtoWriter.WriteInt32(2001386, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ139:
                    ProtoWriter.WriteInt32(2001387, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ140:
                    ProtoWriter.WriteInt32(2001388, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ141:
                    ProtoWriter.WriteInt32(2001389, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ142:
                    ProtoWriter.WriteInt32(2001390, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ143:
                    ProtoWriter.WriteInt32(2001391, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ144:
                    ProtoWriter.WriteInt32(2001392, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ145:
                    ProtoWriter.WriteInt32(2001393, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ146:
                    ProtoWriter.WriteInt32(2001394, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ147:
                    ProtoWriter.WriteInt32(2001395, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ148:
                    ProtoWriter.WriteInt32(2001396, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ149:
                    ProtoWriter.WriteInt32(2001397, dest);
                    break;
                // 2001248 plus 150 gives 2001398 for EQ150.
                case TAttribType.ATTRIB_TYPE_EQ150:
                    ProtoWriter.WriteInt32(2001398, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ151:
                    ProtoWriter.WriteInt32(2001399, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ152:
                    ProtoWriter.WriteInt32(2001400, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ153:
                    ProtoWriter.WriteInt32(2001401, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ154:
                    ProtoWriter.WriteInt32(2001402, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ155:
                    ProtoWriter.WriteInt32(2001403, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ156:
                    ProtoWriter.WriteInt32(2001404, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ157:
                    ProtoWriter.WriteInt32(2001405, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ158:
                    ProtoWriter.WriteInt32(2001406, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ159:
                    ProtoWriter.WriteInt32(2001407, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ160:
                    ProtoWriter.WriteInt32(2001408, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ161:
                    ProtoWriter.WriteInt32(2001409, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ162:
                    ProtoWriter.WriteInt32(2001410, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ163:
                    ProtoWriter.WriteInt32(2001411, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ164:
                    ProtoWriter.WriteInt32(2001412, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ165:
                    ProtoWriter.WriteInt32(2001413, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ166:
                    ProtoWriter.WriteInt32(2001414, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ167:
                    ProtoWriter.WriteInt32(2001415, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ168:
                    ProtoWriter.WriteInt32(2001416, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ169:
                    ProtoWriter.WriteInt32(2001417, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ170:
                    ProtoWriter.WriteInt32(2001418, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ171:
                    ProtoWriter.WriteInt32(2001419, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ172:
                    ProtoWriter.WriteInt32(2001420, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ173:
                    ProtoWriter.WriteInt32(2001421, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ174:
                    ProtoWriter.WriteInt32(2001422, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ175:
                    ProtoWriter.WriteInt32(2001423, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ176:
                    ProtoWriter.WriteInt32(2001424, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ177:
                    ProtoWriter.WriteInt32(2001425, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ178:
                    ProtoWriter.WriteInt32(2001426, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ179:
                    ProtoWriter.WriteInt32(2001427, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ180:
                    ProtoWriter.WriteInt32(2001428, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ181:
                    ProtoWriter.WriteInt32(2001429, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ182:
                    ProtoWriter.WriteInt32(2001430, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ183:
                    ProtoWriter.WriteInt32(2001431, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ184:
                    ProtoWriter.WriteInt32(2001432, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ185:
                    ProtoWriter.WriteInt32(2001433, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ186:
                    ProtoWriter.WriteInt32(2001434, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ187:
                    ProtoWriter.WriteInt32(2001435, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ188:
                    ProtoWriter.WriteInt32(2001436, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ189:
                    ProtoWriter.WriteInt32(2001437, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ190:
                    ProtoWriter.WriteInt32(2001438, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ191:
                    ProtoWriter.WriteInt32(2001439, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ192:
                    ProtoWriter.WriteInt32(2001440, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ193:
                    ProtoWriter.WriteInt32(2001441, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ194:
                    ProtoWriter.WriteInt32(2001442, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ195:
                    ProtoWriter.WriteInt32(2001443, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ196:
                    ProtoWriter.WriteInt32(2001444, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ197:
                    ProtoWriter.WriteInt32(2001445, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ198:
                    ProtoWriter.WriteInt32(2001446, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ199:
                    ProtoWriter.WriteInt32(2001447, dest);
                    break;
                // 2001248 plus 200 gives 2001448 for EQ200.
                case TAttribType.ATTRIB_TYPE_EQ200:
                    ProtoWriter.WriteInt32(2001448, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ201:
                    ProtoWriter.WriteInt32(2001449, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ202:
                    ProtoWriter.WriteInt32(2001450, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ203:
                    ProtoWriter.WriteInt32(2001451, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ204:
                    ProtoWriter.WriteInt32(2001452, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ205:
                    ProtoWriter.WriteInt32(2001453, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ206:
                    ProtoWriter.WriteInt32(2001454, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ207:
                    ProtoWriter.WriteInt32(2001455, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ208:
                    ProtoWriter.WriteInt32(2001456, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ209:
                    ProtoWriter.WriteInt32(2001457, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ210:
                    ProtoWriter.WriteInt32(2001458, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ211:
                    ProtoWriter.WriteInt32(2001459, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ212:
                    ProtoWriter.WriteInt32(2001460, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ213:
                    ProtoWriter.WriteInt32(2001461, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ214:
                    ProtoWriter.WriteInt32(2001462, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ215:
                    ProtoWriter.WriteInt32(2001463, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ216:
                    ProtoWriter.WriteInt32(2001464, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ217:
                    ProtoWriter.WriteInt32(2001465, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ218:
                    ProtoWriter.WriteInt32(2001466, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ219:
                    ProtoWriter.WriteInt32(2001467, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ220:
                    ProtoWriter.WriteInt32(2001468, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ221:
                    ProtoWriter.WriteInt32(2001469, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ222:
                    ProtoWriter.WriteInt32(2001470, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ223:
                    ProtoWriter.WriteInt32(2001471, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ224:
                    ProtoWriter.WriteInt32(2001472, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ225:
                    ProtoWriter.WriteInt32(2001473, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ226:
                    ProtoWriter.WriteInt32(2001474, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ227:
                    ProtoWriter.WriteInt32(2001475, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ228:
                    ProtoWriter.WriteInt32(2001476, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ229:
                    ProtoWriter.WriteInt32(2001477, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ230:
                    ProtoWriter.WriteInt32(2001478, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ231:
                    ProtoWriter.WriteInt32(2001479, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ232:
                    ProtoWriter.WriteInt32(2001480, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ233:
                    ProtoWriter.WriteInt32(2001481, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ234:
                    ProtoWriter.WriteInt32(2001482, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ235:
                    ProtoWriter.WriteInt32(2001483, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ236:
                    ProtoWriter.WriteInt32(2001484, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ237:
                    ProtoWriter.WriteInt32(2001485, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ238:
                    ProtoWriter.WriteInt32(2001486, dest);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ239:
                    ProtoWriter.WriteInt32(2001487, dest);
                    break;
                // EQ240 writes 2001488, the highest number this switch produces.
                case TAttribType.ATTRIB_TYPE_EQ240:
                    ProtoWriter.WriteInt32(2001488, dest);
                    break;
                // Any value without a case reaches this branch and throws, including numbers that
                // match no member at all; the field 1 header has already been written by then, and
                // no value follows it.
                default:
                    ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
    }
}
