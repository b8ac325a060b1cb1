using ATTRIB_TYPE;
using ProtoBuf;
using ProtoBuf.Meta;

namespace SolnoVia
{
    public sealed partial class ProtobufSerializer : TypeModel
    {
        /// <summary>
        /// Writes one attribute kind as field 1 of the message. Every case writes the code spelled
        /// out in that case, not the enum's underlying value, so the wire value is whatever this
        /// table says. A value with no matching case is rejected by the default branch. Other tags,
        /// wire types and varint encodings are never written here.
        /// </summary>
        private static void Write(TAttribType a, ProtoWriter b)
        {
            // The field header goes out before the switch, so every value, including a rejected
            // one, first gets field number 1 with the Varint wire type. Reading code must expect
            // this field as a varint.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            // Each case is matched on an enum member, but the number it writes is fixed in the
            // case body. Renumbering a member changes which case it lands in, not the code sent.
            // Changing a literal here changes what the peer receives for that member.
            switch (a)
            {
                // An explicit cast is used because -1 has no named member here. Without this case,
                // -1 would fall to the default branch and be rejected.
                case (TAttribType) (-1):
                    // A negative int32 is written as a sign-extended varint, so -1 takes 10 bytes
                    // on the wire. A code near 2001000 takes only 3 bytes, because it is below
                    // 2^21 = 2097152.
                    ProtoWriter.WriteInt32(-1, b);
                    break;
                // Zero is listed explicitly, so the default value of the enum serializes instead
                // of throwing.
                case TAttribType.ATTRIB_TYPE_NONE:
                    ProtoWriter.WriteInt32(0, b);
                    break;
                // Named codes start at 2001001 and mostly step by one in case order. The sequence
                // is not contiguous: no case writes 2001024, 2001066, 2001068, 2001085, 2001099 or
                // 2001100.
                case TAttribType.ATTRIB_TYPE_LOOK:
                    ProtoWriter.WriteInt32(2001001, b);
                    break;
                case TAttribType.ATTRIB_TYPE_SPEED:
                    ProtoWriter.WriteInt32(2001002, b);
                    break;
                case TAttribType.ATTRIB_TYPE_HP:
                    ProtoWriter.WriteInt32(2001003, b);
                    break;
                case TAttribType.ATTRIB_TYPE_MP:
                    ProtoWriter.WriteInt32(2001004, b);
                    break;
                case TAttribType.ATTRIB_TYPE_LEVEL:
                    ProtoWriter.WriteInt32(2001005, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EXP:
                    ProtoWriter.WriteInt32(2001006, b);
                    break;
                case TAttribType.ATTRIB_TYPE_MPLIMIT:
                    ProtoWriter.WriteInt32(2001007, b);
                    break;
                case TAttribType.ATTRIB_TYPE_HPLIMIT:
                    ProtoWriter.WriteInt32(2001008, b);
                    break;
                case TAttribType.ATTRIB_TYPE_PHYSICALATTACK:
                    ProtoWriter.WriteInt32(2001009, b);
                    break;
                case TAttribType.ATTRIB_TYPE_MAGICATTACK:
                    ProtoWriter.WriteInt32(2001010, b);
                    break;
                case TAttribType.ATTRIB_TYPE_PHYSICALDEFEND:
                    ProtoWriter.WriteInt32(2001011, b);
                    break;
                case TAttribType.ATTRIB_TYPE_MAGICDEFEND:
                    ProtoWriter.WriteInt32(2001012, b);
                    break;
                case TAttribType.ATTRIB_TYPE_HIT:
                    ProtoWriter.WriteInt32(2001013, b);
                    break;
                case TAttribType.ATTRIB_TYPE_DODGE:
                    ProtoWriter.WriteInt32(2001014, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CRITICALINTENSITY:
                    ProtoWriter.WriteInt32(2001015, b);
                    break;
                case TAttribType.ATTRIB_TYPE_STR:
                    ProtoWriter.WriteInt32(2001016, b);
                    break;
                case TAttribType.ATTRIB_TYPE_WIT:
                    ProtoWriter.WriteInt32(2001017, b);
                    break;
                case TAttribType.ATTRIB_TYPE_DEX:
                    ProtoWriter.WriteInt32(2001018, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CON:
                    ProtoWriter.WriteInt32(2001019, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FREEPOINT:
                    ProtoWriter.WriteInt32(2001020, b);
                    break;
                case TAttribType.ATTRIB_TYPE_WITH_LEVEL_UP_GET_POINT:
                    ProtoWriter.WriteInt32(2001021, b);
                    break;
                case TAttribType.ATTRIB_TYPE_GENDER:
                    ProtoWriter.WriteInt32(2001022, b);
                    break;
                case TAttribType.ATTRIB_TYPE_PKCONFIG:
                    ProtoWriter.WriteInt32(2001023, b);
                    break;
                // The code jumps from 2001023 to 2001025 here, so 2001024 is never written by this
                // method.
                case TAttribType.ATTRIB_TYPE_ANGER:
                    ProtoWriter.WriteInt32(2001025, b);
                    break;
                case TAttribType.ATTRIB_TYPE_STRPOINT:
                    ProtoWriter.WriteInt32(2001026, b);
                    break;
                case TAttribType.ATTRIB_TYPE_INTPOINT:
                    ProtoWriter.WriteInt32(2001027, b);
                    break;
                case TAttribType.ATTRIB_TYPE_DEXPOINT:
                    ProtoWriter.WriteInt32(2001028, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CONPOINT:
                    ProtoWriter.WriteInt32(2001029, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ATTRIPOINT:
                    ProtoWriter.WriteInt32(2001030, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ATTRIPOINTAPPEND:
                    ProtoWriter.WriteInt32(2001031, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ATTACK_LEVEL:
                    ProtoWriter.WriteInt32(2001032, b);
                    break;
                case TAttribType.ATTRIB_TYPE_DEFENCE:
                    ProtoWriter.WriteInt32(2001033, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CURSE_TIME:
                    ProtoWriter.WriteInt32(2001034, b);
                    break;
                case TAttribType.ATTRIB_TYPE_DEAD_TIME:
                    ProtoWriter.WriteInt32(2001035, b);
                    break;
                case TAttribType.ATTRIB_TYPE_KILLER_NAME:
                    ProtoWriter.WriteInt32(2001036, b);
                    break;
                case TAttribType.ATTRIB_TYPE_LOSEEXPPECENT:
                    ProtoWriter.WriteInt32(2001037, b);
                    break;
                case TAttribType.ATTRIB_TYPE_KILL_PERSON_COUNT:
                    ProtoWriter.WriteInt32(2001038, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ORDER_DEAD_LINK:
                    ProtoWriter.WriteInt32(2001039, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ORDER_DEAD_RATIO:
                    ProtoWriter.WriteInt32(2001040, b);
                    break;
                case TAttribType.ATTRIB_TYPE_HIT_EX:
                    ProtoWriter.WriteInt32(2001041, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CRIRATIO:
                    ProtoWriter.WriteInt32(2001042, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CRIVALUE:
                    ProtoWriter.WriteInt32(2001043, b);
                    break;
                case TAttribType.ATTRIB_TYPE_DEXPLEVEL:
                    ProtoWriter.WriteInt32(2001044, b);
                    break;
                case TAttribType.ATTRIB_TYPE_GOLD:
                    ProtoWriter.WriteInt32(2001045, b);
                    break;
                // EQ1 through EQ6 take the consecutive codes 2001046 to 2001051. The later EQ
                // members do not continue this run, so an EQ number cannot be turned into a code
                // by one formula across the whole set.
                case TAttribType.ATTRIB_TYPE_EQ1:
                    ProtoWriter.WriteInt32(2001046, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ2:
                    ProtoWriter.WriteInt32(2001047, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ3:
                    ProtoWriter.WriteInt32(2001048, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ4:
                    ProtoWriter.WriteInt32(2001049, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ5:
                    ProtoWriter.WriteInt32(2001050, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ6:
                    ProtoWriter.WriteInt32(2001051, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EXTPOINT:
                    ProtoWriter.WriteInt32(2001052, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ARENAINFO:
                    ProtoWriter.WriteInt32(2001053, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ARENAGRADE:
                    ProtoWriter.WriteInt32(2001054, b);
                    break;
                case TAttribType.ATTRIB_TYPE_COUPLENAME:
                    ProtoWriter.WriteInt32(2001055, b);
                    break;
                case TAttribType.ATTRIB_TYPE_COUPLEINFO:
                    ProtoWriter.WriteInt32(2001056, b);
                    break;
                case TAttribType.ATTRIB_TYPE_GANG_ID:
                    ProtoWriter.WriteInt32(2001057, b);
                    break;
                case TAttribType.ATTRIB_TYPE_GANG_ROUTINE_NAME:
                    ProtoWriter.WriteInt32(2001058, b);
                    break;
                case TAttribType.ATTRIB_TYPE_GANG_CONTRIBUTION:
                    ProtoWriter.WriteInt32(2001059, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EXERCISE:
                    ProtoWriter.WriteInt32(2001060, b);
                    break;
                case TAttribType.ATTRIB_TYPE_SCHOOL:
                    ProtoWriter.WriteInt32(2001061, b);
                    break;
                case TAttribType.ATTRIB_TYPE_BANGPAI:
                    ProtoWriter.WriteInt32(2001062, b);
                    break;
                case TAttribType.ATTRIB_TYPE_BANGZHU:
                    ProtoWriter.WriteInt32(2001063, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FAMIY_CURSE:
                    ProtoWriter.WriteInt32(2001064, b);
                    break;
                case TAttribType.ATTRIB_TYPE_PKPOINT:
                    ProtoWriter.WriteInt32(2001065, b);
                    break;
                // The code jumps from 2001065 to 2001067 here, so 2001066 is never written.
                case TAttribType.ATTRIB_TYPE_FML_LIVE_COUNT:
                    ProtoWriter.WriteInt32(2001067, b);
                    break;
                // 2001068 is skipped before this case.
                case TAttribType.ATTRIB_TYPE_BETHUMP:
                    ProtoWriter.WriteInt32(2001069, b);
                    break;
                case TAttribType.ATTRIB_TYPE_LOOKS:
                    ProtoWriter.WriteInt32(2001070, b);
                    break;
                case TAttribType.ATTRIB_TYPE_BJ_STATUS:
                    ProtoWriter.WriteInt32(2001071, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EMPLOY_USER:
                    ProtoWriter.WriteInt32(2001072, b);
                    break;
                case TAttribType.ATTRIB_TYPE_MASTER_GUID:
                    ProtoWriter.WriteInt32(2001073, b);
                    break;
                case TAttribType.ATTRIB_TYPE_MASTER_NAME:
                    ProtoWriter.WriteInt32(2001074, b);
                    break;
                case TAttribType.ATTRIB_TYPE_MASTER_LEVEL:
                    ProtoWriter.WriteInt32(2001075, b);
                    break;
                case TAttribType.ATTRIB_TYPE_MASTER_RACE:
                    ProtoWriter.WriteInt32(2001076, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TUTOR_REQUEST_EXP:
                    ProtoWriter.WriteInt32(2001077, b);
                    break;
                case TAttribType.ATTRIB_TYPE_MASTER_INFOR:
                    ProtoWriter.WriteInt32(2001078, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TUTOR_REQUEST_SURE:
                    ProtoWriter.WriteInt32(2001079, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TUTOR_LIST:
                    ProtoWriter.WriteInt32(2001080, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TUTOR_BREAK:
                    ProtoWriter.WriteInt32(2001081, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TUTOR_POINT_GET:
                    ProtoWriter.WriteInt32(2001082, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TUTOR_LEVEL:
                    ProtoWriter.WriteInt32(2001083, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TUTOR_NEXT_DAY:
                    ProtoWriter.WriteInt32(2001084, b);
                    break;
                // 2001085 is skipped before this case.
                case TAttribType.ATTRIB_TYPE_CONGRATU_REQ:
                    ProtoWriter.WriteInt32(2001086, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CONGRATU_CYCLE:
                    ProtoWriter.WriteInt32(2001087, b);
                    break;
                case TAttribType.ATTRIB_TYPE_DISOPERATE_CYCLE:
                    ProtoWriter.WriteInt32(2001088, b);
                    break;
                case TAttribType.ATTRIB_TYPE_VIP_LEVEL:
                    ProtoWriter.WriteInt32(2001089, b);
                    break;
                case TAttribType.ATTRIB_TYPE_GOLD_EX:
                    ProtoWriter.WriteInt32(2001090, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CLIENT_MENU:
                    ProtoWriter.WriteInt32(2001091, b);
                    break;
                case TAttribType.ATTRIB_TYPE_LOCK_STATUS:
                    ProtoWriter.WriteInt32(2001092, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CHANGE_NEW_MARRIED:
                    ProtoWriter.WriteInt32(2001093, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CHANGE_PERSON_SIGN:
                    ProtoWriter.WriteInt32(2001094, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CHANGE_TUTOR_CYCLE:
                    ProtoWriter.WriteInt32(2001095, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CHANGE_BORED_GROW:
                    ProtoWriter.WriteInt32(2001096, b);
                    break;
                case TAttribType.ATTRIB_TYPE_BLOODENERGY:
                    ProtoWriter.WriteInt32(2001097, b);
                    break;
                case TAttribType.ATTRIB_TYPE_BLOODENERGY_LIMIT:
                    ProtoWriter.WriteInt32(2001098, b);
                    break;
                // Two codes, 2001099 and 2001100, are skipped before this case.
                case TAttribType.ATTRIB_TYPE_LIMITGROW:
                    ProtoWriter.WriteInt32(2001101, b);
                    break;
                case TAttribType.ATTRIB_TYPE_INSPIRATION:
                    ProtoWriter.WriteInt32(2001102, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TUTOR_POINT:
                    ProtoWriter.WriteInt32(2001103, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TATTOR_ID:
                    ProtoWriter.WriteInt32(2001104, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ_HEAD:
                    ProtoWriter.WriteInt32(2001105, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ_CLOTH:
                    ProtoWriter.WriteInt32(2001106, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ_HANGER:
                    ProtoWriter.WriteInt32(2001107, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ_BACK:
                    ProtoWriter.WriteInt32(2001108, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ_SHOES:
                    ProtoWriter.WriteInt32(2001109, b);
                    break;
                case TAttribType.ATTRIB_TYPE_VIGOR:
                    ProtoWriter.WriteInt32(2001110, b);
                    break;
                case TAttribType.ATTRIB_TYPE_VIGOR_LIMIT:
                    ProtoWriter.WriteInt32(2001111, b);
                    break;
                case TAttribType.ATTRIB_TYPE_STUDY_SKILL:
                    ProtoWriter.WriteInt32(2001112, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ADD_COLLOCATEDSKILL:
                    ProtoWriter.WriteInt32(2001113, b);
                    break;
                case TAttribType.ATTRIB_TYPE_REMOVE_COLLOCATEDSKILL:
                    ProtoWriter.WriteInt32(2001114, b);
                    break;
                case TAttribType.ATTRIB_TYPE_COLLOCATEDSKILL:
                    ProtoWriter.WriteInt32(2001115, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ADD_COLLOCATEDPARTNER:
                    ProtoWriter.WriteInt32(2001116, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ORDER_EQ_HEAD:
                    ProtoWriter.WriteInt32(2001117, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ORDER_EQ_CLOTH:
                    ProtoWriter.WriteInt32(2001118, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ORDER_EQ_HANGER:
                    ProtoWriter.WriteInt32(2001119, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ORDER_EQ_BACK:
                    ProtoWriter.WriteInt32(2001120, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ORDER_EQ_SHOES:
                    ProtoWriter.WriteInt32(2001121, b);
                    break;
                case TAttribType.ATTRIB_TYPE_STU_SKILLPOINTS:
                    ProtoWriter.WriteInt32(2001122, b);
                    break;
                case TAttribType.ATTRIB_TYPE_STU_POLYPOINTS:
                    ProtoWriter.WriteInt32(2001123, b);
                    break;
                case TAttribType.ATTRIB_TYPE_STU_POLYPOINTS_USED:
                    ProtoWriter.WriteInt32(2001124, b);
                    break;
                case TAttribType.ATTRIB_TYPE_STU_SKILLPOINTS_USED:
                    ProtoWriter.WriteInt32(2001125, b);
                    break;
                case TAttribType.ATTRIB_TYPE_VIP_LEN:
                    ProtoWriter.WriteInt32(2001126, b);
                    break;
                case TAttribType.ATTRIB_TYPE_DETAIL:
                    ProtoWriter.WriteInt32(2001127, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ANGER_USED:
                    ProtoWriter.WriteInt32(2001128, b);
                    break;
                case TAttribType.ATTRIB_TYPE_MAN:
                    ProtoWriter.WriteInt32(2001129, b);
                    break;
                case TAttribType.ATTRIB_TYPE_SUPPORT_EQ:
                    ProtoWriter.WriteInt32(2001130, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ZYKILL:
                    ProtoWriter.WriteInt32(2001131, b);
                    break;
                case TAttribType.ATTRIB_TYPE_WAGE_SCHOOL:
                    ProtoWriter.WriteInt32(2001132, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FACE_OF_SCHOOL:
                    ProtoWriter.WriteInt32(2001133, b);
                    break;
                case TAttribType.ATTRIB_TYPE_OLD_SCHOOL:
                    ProtoWriter.WriteInt32(2001134, b);
                    break;
                case TAttribType.ATTRIB_TYPE_SIGN_DAYS:
                    ProtoWriter.WriteInt32(2001135, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FORBIDSPEAK:
                    ProtoWriter.WriteInt32(2001136, b);
                    break;
                case TAttribType.ATTRIB_TYPE_SORT_GRADE:
                    ProtoWriter.WriteInt32(2001137, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FP_STATUS:
                    ProtoWriter.WriteInt32(2001138, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FP_LIMITED:
                    ProtoWriter.WriteInt32(2001139, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FP_NOTIFY:
                    ProtoWriter.WriteInt32(2001140, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FP_OPENTIME:
                    ProtoWriter.WriteInt32(2001141, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FP_TIMEUNIT:
                    ProtoWriter.WriteInt32(2001142, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FP_LIFETIME:
                    ProtoWriter.WriteInt32(2001143, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FP_LOGOUTTIME:
                    ProtoWriter.WriteInt32(2001144, b);
                    break;
                case TAttribType.ATTRIB_TYPE_GET_INSPI_DAY:
                    ProtoWriter.WriteInt32(2001145, b);
                    break;
                case TAttribType.ATTRIB_TYPE_BIRTHDAY:
                    ProtoWriter.WriteInt32(2001146, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CONSTELLATION:
                    ProtoWriter.WriteInt32(2001147, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ZHUOQUAN_CNT:
                    ProtoWriter.WriteInt32(2001148, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ANONYMITY_LIKE_COUNT:
                    ProtoWriter.WriteInt32(2001149, b);
                    break;
                case TAttribType.ATTRIB_TYPE_BLACKLIST:
                    ProtoWriter.WriteInt32(2001150, b);
                    break;
                case TAttribType.ATTRIB_TYPE_WELFARE_COUNT:
                    ProtoWriter.WriteInt32(2001151, b);
                    break;
                case TAttribType.ATTRIB_TYPE_WELFARE_ITEMID:
                    ProtoWriter.WriteInt32(2001152, b);
                    break;
                case TAttribType.ATTRIB_TYPE_WELFARE_REMAIN:
                    ProtoWriter.WriteInt32(2001153, b);
                    break;
                case TAttribType.ATTRIB_TYPE_WELFARE_LEFT_SEC:
                    ProtoWriter.WriteInt32(2001154, b);
                    break;
                case TAttribType.ATTRIB_TYPE_WELFARE_LEFT_COUNT:
                    ProtoWriter.WriteInt32(2001155, b);
                    break;
                case TAttribType.ATTRIB_TYPE_HAVE_CHANGE_PW:
                    ProtoWriter.WriteInt32(2001156, b);
                    break;
                case TAttribType.ATTRIB_TYPE_HAS_HARVESTED:
                    ProtoWriter.WriteInt32(2001157, b);
                    break;
                case TAttribType.ATTRIB_TYPE_PHY_AT_D_CYCLE:
                    ProtoWriter.WriteInt32(2001158, b);
                    break;
                case TAttribType.ATTRIB_TYPE_MAGIC_AT_D_CYCLE:
                    ProtoWriter.WriteInt32(2001159, b);
                    break;
                case TAttribType.ATTRIB_TYPE_HIT_D_CYCLE:
                    ProtoWriter.WriteInt32(2001160, b);
                    break;
                case TAttribType.ATTRIB_TYPE_DODGE_D_CYCLE:
                    ProtoWriter.WriteInt32(2001161, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CRI_D_CYCLE:
                    ProtoWriter.WriteInt32(2001162, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ANGER_D_CYCLE:
                    ProtoWriter.WriteInt32(2001163, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ADD_BUFF:
                    ProtoWriter.WriteInt32(2001164, b);
                    break;
                // RALE0 through RALE18 follow code = 2001165 + n. For example, RALE10 writes
                // 2001175 and RALE18 writes 2001183.
                case TAttribType.ATTRIB_TYPE_RALE0:
                    ProtoWriter.WriteInt32(2001165, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE1:
                    ProtoWriter.WriteInt32(2001166, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE2:
                    ProtoWriter.WriteInt32(2001167, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE3:
                    ProtoWriter.WriteInt32(2001168, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE4:
                    ProtoWriter.WriteInt32(2001169, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE5:
                    ProtoWriter.WriteInt32(2001170, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE6:
                    ProtoWriter.WriteInt32(2001171, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE7:
                    ProtoWriter.WriteInt32(2001172, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE8:
                    ProtoWriter.WriteInt32(2001173, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE9:
                    ProtoWriter.WriteInt32(2001174, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE10:
                    ProtoWriter.WriteInt32(2001175, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE11:
                    ProtoWriter.WriteInt32(2001176, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE12:
                    ProtoWriter.WriteInt32(2001177, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE13:
                    ProtoWriter.WriteInt32(2001178, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE14:
                    ProtoWriter.WriteInt32(2001179, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE15:
                    ProtoWriter.WriteInt32(2001180, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE16:
                    ProtoWriter.WriteInt32(2001181, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE17:
                    ProtoWriter.WriteInt32(2001182, b);
                    break;
                case TAttribType.ATTRIB_TYPE_RALE18:
                    ProtoWriter.WriteInt32(2001183, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ANGRYENERGY:
                    ProtoWriter.WriteInt32(2001184, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ANGRYENERGY_LIMIT:
                    ProtoWriter.WriteInt32(2001185, b);
                    break;
                case TAttribType.ATTRIB_TYPE_SINGLEEXP:
                    ProtoWriter.WriteInt32(2001186, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FUELVALUE:
                    ProtoWriter.WriteInt32(2001187, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FUELVALUE_LIMIT:
                    ProtoWriter.WriteInt32(2001188, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CULT_SCHEDULE:
                    ProtoWriter.WriteInt32(2001189, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CULT_INFO:
                    ProtoWriter.WriteInt32(2001190, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CULT_TASK_ID:
                    ProtoWriter.WriteInt32(2001191, b);
                    break;
                case TAttribType.ATTRIB_TYPE_CULT_POINT:
                    ProtoWriter.WriteInt32(2001192, b);
                    break;
                case TAttribType.ATTRIB_TYPE_NEWSKILL_UPGRADE:
                    ProtoWriter.WriteInt32(2001193, b);
                    break;
                case TAttribType.ATTRIB_TYPE_POINT_ADD:
                    ProtoWriter.WriteInt32(2001194, b);
                    break;
                case TAttribType.ATTRIB_TYPE_GANG_PRESTIGE:
                    ProtoWriter.WriteInt32(2001195, b);
                    break;
                case TAttribType.ATTRIB_TYPE_GANGGOLD:
                    ProtoWriter.WriteInt32(2001196, b);
                    break;
                case TAttribType.ATTRIB_TYPE_NEWSKILLSIGN1:
                    ProtoWriter.WriteInt32(2001197, b);
                    break;
                case TAttribType.ATTRIB_TYPE_NEWSKILLSIGN2:
                    ProtoWriter.WriteInt32(2001198, b);
                    break;
                case TAttribType.ATTRIB_TYPE_NEWSKILLSIGN3:
                    ProtoWriter.WriteInt32(2001199, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TODAY_ONLINE_TIME:
                    ProtoWriter.WriteInt32(2001200, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TODAY_ONLINE_AWARDED:
                    ProtoWriter.WriteInt32(2001201, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TEAM_JOIN_POLICY:
                    ProtoWriter.WriteInt32(2001202, b);
                    break;
                case TAttribType.ATTRIB_TYPE_LAST_ANGRYSKILL:
                    ProtoWriter.WriteInt32(2001203, b);
                    break;
                // EQ7 is placed among unrelated members at 2001204, not after EQ6.
                case TAttribType.ATTRIB_TYPE_EQ7:
                    ProtoWriter.WriteInt32(2001204, b);
                    break;
                case TAttribType.ATTRIB_TYPE_OUTBIDDING_POINT:
                    ProtoWriter.WriteInt32(2001205, b);
                    break;
                case TAttribType.ATTRIB_TYPE_OUTBIDDING_LEFT_TIMES:
                    ProtoWriter.WriteInt32(2001206, b);
                    break;
                case TAttribType.ATTRIB_TYPE_REPLY_LEFT_TIMES:
                    ProtoWriter.WriteInt32(2001207, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FORBID_UPPERTALK_TIME:
                    ProtoWriter.WriteInt32(2001208, b);
                    break;
                case TAttribType.ATTRIB_TYPE_COPY_TEAM_JOIN_POLICY:
                    ProtoWriter.WriteInt32(2001209, b);
                    break;
                case TAttribType.ATTRIB_TYPE_OUTBIDDING_LEFT_POINT:
                    ProtoWriter.WriteInt32(2001210, b);
                    break;
                case TAttribType.ATTRIB_TYPE_OPENED_MAX_SOC_NUM:
                    ProtoWriter.WriteInt32(2001211, b);
                    break;
                case TAttribType.ATTRIB_TYPE_STUDY_CAI_LIAO_SKILL:
                    ProtoWriter.WriteInt32(2001212, b);
                    break;
                case TAttribType.ATTRIB_TYPE_VIGOR_ADD_COUNT_TODAY:
                    ProtoWriter.WriteInt32(2001213, b);
                    break;
                case TAttribType.ATTRIB_TYPE_SELF_ADD_VIGOR_TODAY:
                    ProtoWriter.WriteInt32(2001214, b);
                    break;
                case TAttribType.ATTRIB_TYPE_ACHIEVEMENT:
                    ProtoWriter.WriteInt32(2001215, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TODAY_GET_VIGOR:
                    ProtoWriter.WriteInt32(2001216, b);
                    break;
                case TAttribType.ATTRIB_TYPE_START_USE_NEW_PARTNER:
                    ProtoWriter.WriteInt32(2001217, b);
                    break;
                case TAttribType.ATTRIB_TYPE_NEW_SCORE:
                    ProtoWriter.WriteInt32(2001218, b);
                    break;
                case TAttribType.ATTRIB_TYPE_YAOYE_POINT:
                    ProtoWriter.WriteInt32(2001219, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FULINGSHI_POINT:
                    ProtoWriter.WriteInt32(2001220, b);
                    break;
                case TAttribType.ATTRIB_TYPE_SHENHUODAN_POINT:
                    ProtoWriter.WriteInt32(2001221, b);
                    break;
                case TAttribType.ATTRIB_TYPE_HUODEFENG_POINT:
                    ProtoWriter.WriteInt32(2001222, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TEAM_COUNT:
                    ProtoWriter.WriteInt32(2001223, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TEAM_NUMBER:
                    ProtoWriter.WriteInt32(2001224, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FORCE_COUNT:
                    ProtoWriter.WriteInt32(2001225, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FORCE:
                    ProtoWriter.WriteInt32(2001226, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FORCE_STATE:
                    ProtoWriter.WriteInt32(2001227, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FORCE_LEVEL:
                    ProtoWriter.WriteInt32(2001228, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TODAY_MATE:
                    ProtoWriter.WriteInt32(2001229, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TODAY_MATE_RACE:
                    ProtoWriter.WriteInt32(2001230, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TEAM_ID:
                    ProtoWriter.WriteInt32(2001231, b);
                    break;
                case TAttribType.ATTRIB_TYPE_BP_YESTERDAY:
                    ProtoWriter.WriteInt32(2001232, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_POINT:
                    ProtoWriter.WriteInt32(2001233, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_KILL_COUNT:
                    ProtoWriter.WriteInt32(2001234, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_COINS:
                    ProtoWriter.WriteInt32(2001235, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_USE_BP_COUNT:
                    ProtoWriter.WriteInt32(2001236, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_RESURRECTION_COUNT:
                    ProtoWriter.WriteInt32(2001237, b);
                    break;
                // EQ8 writes 2001238, between two unrelated attributes.
                case TAttribType.ATTRIB_TYPE_EQ8:
                    ProtoWriter.WriteInt32(2001238, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_NEW_DRUG:
                    ProtoWriter.WriteInt32(2001239, b);
                    break;
                // EQ9 through EQ12 take 2001240 to 2001243, separated from EQ8 by X_NEW_DRUG at
                // 2001239.
                case TAttribType.ATTRIB_TYPE_EQ9:
                    ProtoWriter.WriteInt32(2001240, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ10:
                    ProtoWriter.WriteInt32(2001241, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ11:
                    ProtoWriter.WriteInt32(2001242, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ12:
                    ProtoWriter.WriteInt32(2001243, b);
                    break;
                case TAttribType.ATTRIB_TYPE_TODAY_MARRY_LIMIT:
                    ProtoWriter.WriteInt32(2001244, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_OTHER_NAME:
                    ProtoWriter.WriteInt32(2001245, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_OTHER_POINT:
                    ProtoWriter.WriteInt32(2001246, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_TEAM_ID:
                    ProtoWriter.WriteInt32(2001247, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_GANG_ID:
                    ProtoWriter.WriteInt32(2001248, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_DIERECT:
                    ProtoWriter.WriteInt32(2001249, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_POSE_ID:
                    ProtoWriter.WriteInt32(2001250, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_T_TEAM_ID:
                    ProtoWriter.WriteInt32(2001251, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_T_GANG_ID:
                    ProtoWriter.WriteInt32(2001252, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_T_DIERECT:
                    ProtoWriter.WriteInt32(2001253, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_T_POSE_ID:
                    ProtoWriter.WriteInt32(2001254, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_T_OTHER_NAME:
                    ProtoWriter.WriteInt32(2001255, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_STATE:
                    ProtoWriter.WriteInt32(2001256, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_IS_BJ:
                    ProtoWriter.WriteInt32(2001257, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_FIGHT_SCORE:
                    ProtoWriter.WriteInt32(2001258, b);
                    break;
                case TAttribType.ATTRIB_TYPE_X_T_LEVEL:
                    ProtoWriter.WriteInt32(2001259, b);
                    break;
                case TAttribType.ATTRIB_TYPE_FEICUI_JIUGUI:
                    ProtoWriter.WriteInt32(2001260, b);
                    break;
                // From EQ13 to EQ240 the codes form one unbroken run, code = 2001248 + n. For
                // example, EQ13 writes 2001261, EQ100 writes 2001348 and EQ240 writes 2001488.
                case TAttribType.ATTRIB_TYPE_EQ13:
                    ProtoWriter.WriteInt32(2001261, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ14:
                    ProtoWriter.WriteInt32(2001262, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ15:
                    ProtoWriter.WriteInt32(2001263, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ16:
                    ProtoWriter.WriteInt32(2001264, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ17:
                    ProtoWriter.WriteInt32(2001265, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ18:
                    ProtoWriter.WriteInt32(2001266, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ19:
                    ProtoWriter.WriteInt32(2001267, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ20:
                    ProtoWriter.WriteInt32(2001268, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ21:
                    ProtoWriter.WriteInt32(2001269, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ22:
                    ProtoWriter.WriteInt32(2001270, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ23:
                    ProtoWriter.WriteInt32(2001271, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ24:
                    ProtoWriter.WriteInt32(2001272, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ25:
                    ProtoWriter.WriteInt32(2001273, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ26:
                    ProtoWriter.WriteInt32(2001274, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ27:
                    ProtoWriter.WriteInt32(2001275, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ28:
                    ProtoWriter.WriteInt32(2001276, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ29:
                    ProtoWriter.WriteInt32(2001277, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ30:
                    ProtoWriter.WriteInt32(2001278, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ31:
                    ProtoWriter.WriteInt32(2001279, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ32:
                    ProtoWriter.WriteInt32(2001280, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ33:
                    ProtoWriter.WriteInt32(2001281, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ34:
                    ProtoWriter.WriteInt32(2001282, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ35:
                    ProtoWriter.WriteInt32(2001283, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ36:
                    ProtoWriter.WriteInt32(2001284, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ37:
                    ProtoWriter.WriteInt32(2001285, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ38:
                    ProtoWriter.WriteInt32(2001286, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ39:
                    ProtoWriter.WriteInt32(2001287, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ40:
                    ProtoWriter.WriteInt32(2001288, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ41:
                    ProtoWriter.WriteInt32(2001289, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ42:
                    ProtoWriter.WriteInt32(2001290, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ43:
                    ProtoWriter.WriteInt32(2001291, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ44:
                    ProtoWriter.WriteInt32(2001292, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ45:
                    ProtoWriter.WriteInt32(2001293, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ46:
                    ProtoWriter.WriteInt32(2001294, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ47:
                    ProtoWriter.WriteInt32(2001295, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ48:
                    ProtoWriter.WriteInt32(2001296, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ49:
                    ProtoWriter.WriteInt32(2001297, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ50:
                    ProtoWriter.WriteInt32(2001298, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ51:
                    ProtoWriter.WriteInt32(2001299, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ52:
                    ProtoWriter.WriteInt32(2001300, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ53:
                    ProtoWriter.WriteInt32(2001301, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ54:
                    ProtoWriter.WriteInt32(2001302, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ55:
                    ProtoWriter.WriteInt32(2001303, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ56:
                    ProtoWriter.WriteInt32(2001304, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ57:
                    ProtoWriter.WriteInt32(2001305, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ58:
                    ProtoWriter.WriteInt32(2001306, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ59:
                    ProtoWriter.WriteInt32(2001307, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ60:
                    ProtoWriter.WriteInt32(2001308, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ61:
                    ProtoWriter.WriteInt32(2001309, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ62:
                    ProtoWriter.WriteInt32(2001310, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ63:
                    ProtoWriter.WriteInt32(2001311, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ64:
                    ProtoWriter.WriteInt32(2001312, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ65:
                    ProtoWriter.WriteInt32(2001313, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ66:
                    ProtoWriter.WriteInt32(2001314, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ67:
                    ProtoWriter.WriteInt32(2001315, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ68:
                    ProtoWriter.WriteInt32(2001316, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ69:
                    ProtoWriter.WriteInt32(2001317, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ70:
                    ProtoWriter.WriteInt32(2001318, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ71:
                    ProtoWriter.WriteInt32(2001319, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ72:
                    ProtoWriter.WriteInt32(2001320, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ73:
                    ProtoWriter.WriteInt32(2001321, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ74:
                    ProtoWriter.WriteInt32(2001322, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ75:
                    ProtoWriter.WriteInt32(2001323, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ76:
                    ProtoWriter.WriteInt32(2001324, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ77:
                    ProtoWriter.WriteInt32(2001325, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ78:
                    ProtoWriter.WriteInt32(2001326, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ79:
                    ProtoWriter.WriteInt32(2001327, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ80:
                    ProtoWriter.WriteInt32(2001328, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ81:
                    ProtoWriter.WriteInt32(2001329, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ82:
                    ProtoWriter.WriteInt32(2001330, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ83:
                    ProtoWriter.WriteInt32(2001331, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ84:
                    ProtoWriter.WriteInt32(2001332, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ85:
                    ProtoWriter.WriteInt32(2001333, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ86:
                    ProtoWriter.WriteInt32(2001334, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ87:
                    ProtoWriter.WriteInt32(2001335, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ88:
                    ProtoWriter.WriteInt32(2001336, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ89:
                    ProtoWriter.WriteInt32(2001337, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ90:
                    ProtoWriter.WriteInt32(2001338, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ91:
                    ProtoWriter.WriteInt32(2001339, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ92:
                    ProtoWriter.WriteInt32(2001340, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ93:
                    ProtoWriter.WriteInt32(2001341, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ94:
                    ProtoWriter.WriteInt32(2001342, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ95:
                    ProtoWriter.WriteInt32(2001343, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ96:
                    ProtoWriter.WriteInt32(2001344, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ97:
                    ProtoWriter.WriteInt32(2001345, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ98:
                    ProtoWriter.WriteInt32(2001346, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ99:
                    ProtoWriter.WriteInt32(2001347, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ100:
                    ProtoWriter.WriteInt32(2001348, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ101:
                    ProtoWriter.WriteInt32(2001349, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ102:
                    ProtoWriter.WriteInt32(2001350, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ103:
                    ProtoWriter.WriteInt32(2001351, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ104:
                    ProtoWriter.WriteInt32(2001352, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ105:
                    ProtoWriter.WriteInt32(2001353, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ106:
                    ProtoWriter.WriteInt32(2001354, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ107:
                    ProtoWriter.WriteInt32(2001355, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ108:
                    ProtoWriter.WriteInt32(2001356, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ109:
                    ProtoWriter.WriteInt32(2001357, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ110:
                    ProtoWriter.WriteInt32(2001358, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ111:
                    ProtoWriter.WriteInt32(2001359, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ112:
                    ProtoWriter.WriteInt32(2001360, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ113:
                    ProtoWriter.WriteInt32(2001361, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ114:
                    ProtoWriter.WriteInt32(2001362, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ115:
                    ProtoWriter.WriteInt32(2001363, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ116:
                    ProtoWriter.WriteInt32(2001364, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ117:
                    ProtoWriter.WriteInt32(2001365, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ118:
                    ProtoWriter.WriteInt32(2001366, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ119:
                    ProtoWriter.WriteInt32(2001367, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ120:
                    ProtoWriter.WriteInt32(2001368, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ121:
                    ProtoWriter.WriteInt32(2001369, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ122:
                    ProtoWriter.WriteInt32(2001370, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ123:
                    ProtoWriter.WriteInt32(2001371, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ124:
                    ProtoWriter.WriteInt32(2001372, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ125:
                    ProtoWriter.WriteInt32(2001373, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ126:
                    ProtoWriter.WriteInt32(2001374, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ127:
                    ProtoWriter.WriteInt32(2001375, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ128:
                    ProtoWriter.WriteInt32(2001376, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ129:
                    ProtoWriter.WriteInt32(2001377, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ130:
                    ProtoWriter.WriteInt32(2001378, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ131:
                    ProtoWriter.WriteInt32(2001379, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ132:
                    ProtoWriter.WriteInt32(2001380, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ133:
                    ProtoWriter.WriteInt32(2001381, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ134:
                    ProtoWriter.WriteInt32(2001382, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ135:
                    ProtoWriter.WriteInt32(2001383, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ136:
                    ProtoWriter.WriteInt32(2001384, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ137:
                    ProtoWriter.WriteInt32(2001385, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ138:
                    ProtoWriter.WriteInt32(2001386, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ139:
                    ProtoWriter.WriteInt32(2001387, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ140:
                    ProtoWriter.WriteInt32(2001388, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ141:
                    ProtoWriter.WriteInt32(2001389, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ142:
                    ProtoWriter.WriteInt32(2001390, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ143:
                    ProtoWriter.WriteInt32(2001391, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ144:
                    ProtoWriter.WriteInt32(2001392, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ145:
                    ProtoWriter.WriteInt32(2001393, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ146:
                    ProtoWriter.WriteInt32(2001394, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ147:
                    ProtoWriter.WriteInt32(2001395, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ148:
                    ProtoWriter.WriteInt32(2001396, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ149:
                    ProtoWriter.WriteInt32(2001397, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ150:
                    ProtoWriter.WriteInt32(2001398, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ151:
                    ProtoWriter.WriteInt32(2001399, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ152:
                    ProtoWriter.WriteInt32(2001400, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ153:
                    ProtoWriter.WriteInt32(2001401, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ154:
                    ProtoWriter.WriteInt32(2001402, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ155:
                    ProtoWriter.WriteInt32(2001403, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ156:
                    ProtoWriter.WriteInt32(2001404, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ157:
                    ProtoWriter.WriteInt32(2001405, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ158:
                    ProtoWriter.WriteInt32(2001406, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ159:
                    ProtoWriter.WriteInt32(2001407, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ160:
                    ProtoWriter.WriteInt32(2001408, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ161:
                    ProtoWriter.WriteInt32(2001409, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ162:
                    ProtoWriter.WriteInt32(2001410, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ163:
                    ProtoWriter.WriteInt32(2001411, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ164:
                    ProtoWriter.WriteInt32(2001412, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ165:
                    ProtoWriter.WriteInt32(2001413, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ166:
                    ProtoWriter.WriteInt32(2001414, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ167:
                    ProtoWriter.WriteInt32(2001415, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ168:
                    ProtoWriter.WriteInt32(2001416, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ169:
                    ProtoWriter.WriteInt32(2001417, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ170:
                    ProtoWriter.WriteInt32(2001418, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ171:
                    ProtoWriter.WriteInt32(2001419, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ172:
                    ProtoWriter.WriteInt32(2001420, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ173:
                    ProtoWriter.WriteInt32(2001421, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ174:
                    ProtoWriter.WriteInt32(2001422, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ175:
                    ProtoWriter.WriteInt32(2001423, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ176:
                    ProtoWriter.WriteInt32(2001424, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ177:
                    ProtoWriter.WriteInt32(2001425, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ178:
                    ProtoWriter.WriteInt32(2001426, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ179:
                    ProtoWriter.WriteInt32(2001427, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ180:
                    ProtoWriter.WriteInt32(2001428, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ181:
                    ProtoWriter.WriteInt32(2001429, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ182:
                    ProtoWriter.WriteInt32(2001430, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ183:
                    ProtoWriter.WriteInt32(2001431, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ184:
                    ProtoWriter.WriteInt32(2001432, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ185:
                    ProtoWriter.WriteInt32(2001433, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ186:
                    ProtoWriter.WriteInt32(2001434, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ187:
                    ProtoWriter.WriteInt32(2001435, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ188:
                    ProtoWriter.WriteInt32(2001436, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ189:
                    ProtoWriter.WriteInt32(2001437, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ190:
                    ProtoWriter.WriteInt32(2001438, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ191:
                    ProtoWriter.WriteInt32(2001439, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ192:
                    ProtoWriter.WriteInt32(2001440, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ193:
                    ProtoWriter.WriteInt32(2001441, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ194:
                    ProtoWriter.WriteInt32(2001442, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ195:
                    ProtoWriter.WriteInt32(2001443, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ196:
                    ProtoWriter.WriteInt32(2001444, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ197:
                    ProtoWriter.WriteInt32(2001445, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ198:
                    ProtoWriter.WriteInt32(2001446, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ199:
                    ProtoWriter.WriteInt32(2001447, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ200:
                    ProtoWriter.WriteInt32(2001448, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ201:
                    ProtoWriter.WriteInt32(2001449, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ202:
                    ProtoWriter.WriteInt32(2001450, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ203:
                    ProtoWriter.WriteInt32(2001451, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ204:
                    ProtoWriter.WriteInt32(2001452, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ205:
                    ProtoWriter.WriteInt32(2001453, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ206:
                    ProtoWriter.WriteInt32(2001454, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ207:
                    ProtoWriter.WriteInt32(2001455, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ208:
                    ProtoWriter.WriteInt32(2001456, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ209:
                    ProtoWriter.WriteInt32(2001457, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ210:
                    ProtoWriter.WriteInt32(2001458, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ211:
                    ProtoWriter.WriteInt32(2001459, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ212:
                    ProtoWriter.WriteInt32(2001460, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ213:
                    ProtoWriter.WriteInt32(2001461, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ214:
                    ProtoWriter.WriteInt32(2001462, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ215:
                    ProtoWriter.WriteInt32(2001463, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ216:
                    ProtoWriter.WriteInt32(2001464, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ217:
                    ProtoWriter.WriteInt32(2001465, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ218:
                    ProtoWriter.WriteInt32(2001466, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ219:
                    ProtoWriter.WriteInt32(2001467, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ220:
                    ProtoWriter.WriteInt32(2001468, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ221:
                    ProtoWriter.WriteInt32(2001469, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ222:
                    ProtoWriter.WriteInt32(2001470, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ223:
                    ProtoWriter.WriteInt32(2001471, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ224:
                    ProtoWriter.WriteInt32(2001472, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ225:
                    ProtoWriter.WriteInt32(2001473, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ226:
                    ProtoWriter.WriteInt32(2001474, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ227:
                    ProtoWriter.WriteInt32(2001475, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ228:
                    ProtoWriter.WriteInt32(2001476, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ229:
                    ProtoWriter.WriteInt32(2001477, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ230:
                    ProtoWriter.WriteInt32(2001478, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ231:
                    ProtoWriter.WriteInt32(2001479, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ232:
                    ProtoWriter.WriteInt32(2001480, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ233:
                    ProtoWriter.WriteInt32(2001481, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ234:
                    ProtoWriter.WriteInt32(2001482, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ235:
                    ProtoWriter.WriteInt32(2001483, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ236:
                    ProtoWriter.WriteInt32(2001484, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ237:
                    ProtoWriter.WriteInt32(2001485, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ238:
                    ProtoWriter.WriteInt32(2001486, b);
                    break;
                case TAttribType.ATTRIB_TYPE_EQ239:
                    ProtoWriter.WriteInt32(2001487, b);
                    break;
                // EQ240 writes 2001488, the largest code this method emits. A new member appended
                // after it would need its own case here, or it is rejected by the default branch.
                case TAttribType.ATTRIB_TYPE_EQ240:
                    ProtoWriter.WriteInt32(2001488, b);
                    break;
                // Any value without a case, including members added to the enum later, reaches
                // this branch. The throw comes from protobuf-net's enum check, so the value is
                // never written as a raw integer.
                default:
                    // The field header has already been written by the time this throws, so the
                    // writer holds a header for field 1 with no value after it.
                    ProtoWriter.ThrowEnumException(b, a);
                    break;
            }
        }
    }
}
