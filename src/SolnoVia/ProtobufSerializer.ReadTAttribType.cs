/*
 * Decodes a TAttribType enum value from a protobuf-net stream, as one part of the
 * ProtobufSerializer type model. The static Read method takes one Int32 from the ProtoReader and
 * turns it into a TAttribType through a switch. -1 and 0 are handled as special cases, and each
 * number listed from 2001001 to 2001155 goes to a named member. A further range up to 2001488 is
 * cast straight from the number. Any other number, including the gaps inside the named run, goes
 * to the reader's enum exception path.
 */
using ProtoBuf.Meta;
using ProtoBuf;

namespace SolnoVia
{
	using TAttribType = ATTRIB_TYPE.TAttribType;

	public sealed partial class ProtobufSerializer : TypeModel
	{
		/// <summary>
		/// Call this with the reader already on the field that holds the attribute. The outcome
		/// depends only on the integer read here, and the method reads nothing beyond that one
		/// value.
		/// </summary>
		private static TAttribType Read(TAttribType value, ProtoReader reader)
		{
			// Initialised so that result is definitely assigned on every path through the switch,
			// including the default branch, which assigns nothing itself.
			TAttribType result = default(TAttribType);
			// One signed 32-bit read takes the whole field value, so a negative number such as -1
			// arrives intact and can match the first case.
			int number = reader.ReadInt32();
			switch (number)
			{
			// -1 has no named member here and is kept as a raw cast. It comes back as a
			// TAttribType whose numeric value is -1 rather than being rejected.
			case -1:
				result = (TAttribType)(-1);
				break;
			// Zero is accepted and mapped explicitly to ATTRIB_INVALID, so it never falls through
			// to the error path.
			case 0:
				result = TAttribType.ATTRIB_INVALID;
				break;
			// Named cases start at 2001001 and mostly step by one, and this table alone decides
			// which member each wire number becomes. A member with a new number needs a case added
			// here, or the number is rejected unless it lies in the cast range further down.
			case 2001001:
				result = TAttribType.ATTRIB_HP;
				break;
			case 2001002:
				result = TAttribType.ATTRIB_MP;
				break;
			case 2001003:
				result = TAttribType.ATTRIB_HP_REGEN;
				break;
			case 2001004:
				result = TAttribType.ATTRIB_MP_REGEN;
				break;
			case 2001005:
				result = TAttribType.ATTRIB_HP_RATE;
				break;
			case 2001006:
				result = TAttribType.ATTRIB_MP_RATE;
				break;
			case 2001007:
				result = TAttribType.ATTRIB_HP_REGEN_RATE;
				break;
			case 2001008:
				result = TAttribType.ATTRIB_MP_REGEN_RATE;
				break;
			case 2001009:
				result = TAttribType.ATTRIB_ATTACK;
				break;
			case 2001010:
				result = TAttribType.ATTRIB_PHYSICS_ATTACK;
				break;
			case 2001011:
				result = TAttribType.ATTRIB_MAGIC_ATTACK;
				break;
			case 2001012:
				result = TAttribType.ATTRIB_PHYSICS_DEFENCE;
				break;
			case 2001013:
				result = TAttribType.ATTRIB_MAGIC_DEFENCE;
				break;
			case 2001014:
				result = TAttribType.ATTRIB_ATTACK_RATE;
				break;
			case 2001015:
				result = TAttribType.ATTRIB_PHYSICS_ATTACK_RATE;
				break;
			case 2001016:
				result = TAttribType.ATTRIB_MAGIC_ATTACK_RATE;
				break;
			case 2001017:
				result = TAttribType.ATTRIB_PHYSICS_DEFENCE_RATE;
				break;
			case 2001018:
				result = TAttribType.ATTRIB_MAGIC_DEFENCE_RATE;
				break;
			case 2001019:
				result = TAttribType.ATTRIB_HIT;
				break;
			case 2001020:
				result = TAttribType.ATTRIB_DODGE;
				break;
			case 2001021:
				result = TAttribType.ATTRIB_CRIT;
				break;
			case 2001022:
				result = TAttribType.ATTRIB_ANTICRIT;
				break;
			case 2001023:
				result = TAttribType.ATTRIB_PARRY;
				break;
			// 2001024 has no case, so a stream carrying it skips from 2001023 to here and reaches
			// the default branch.
			case 2001025:
				result = TAttribType.ATTRIB_PHYSICS_CRIT;
				break;
			case 2001026:
				result = TAttribType.ATTRIB_MAGIC_CRIT;
				break;
			case 2001027:
				result = TAttribType.ATTRIB_PHYSICS_ANTICRIT;
				break;
			case 2001028:
				result = TAttribType.ATTRIB_MAGIC_ANTICRIT;
				break;
			case 2001029:
				result = TAttribType.ATTRIB_ABSORB_DAMAGE;
				break;
			case 2001030:
				result = TAttribType.ATTRIB_CRIT_DAMAGE;
				break;
			case 2001031:
				result = TAttribType.ATTRIB_ANTICRIT_DAMAGE;
				break;
			case 2001032:
				result = TAttribType.ATTRIB_ADD_LACERATE_DAMAGE;
				break;
			case 2001033:
				result = TAttribType.ATTRIB_DEL_LACERATE_DAMAGE;
				break;
			case 2001034:
				result = TAttribType.ATTRIB_ADD_WOUNDS_DAMAGE;
				break;
			case 2001035:
				result = TAttribType.ATTRIB_DEL_WOUNDS_DAMAGE;
				break;
			case 2001036:
				result = TAttribType.ATTRIB_ADD_INTERNAL_INJURY_DAMAGE;
				break;
			case 2001037:
				result = TAttribType.ATTRIB_DEL_INTERNAL_INJURY_DAMAGE;
				break;
			case 2001038:
				result = TAttribType.ATTRIB_ADD_BLEEDING_DAMAGE;
				break;
			case 2001039:
				result = TAttribType.ATTRIB_DEL_BLEEDING_DAMAGE;
				break;
			case 2001040:
				result = TAttribType.ATTRIB_ADD_EXPOSURE_DAMAGE;
				break;
			case 2001041:
				result = TAttribType.ATTRIB_DEL_EXPOSURE_DAMAGE;
				break;
			case 2001042:
				result = TAttribType.ATTRIB_ADD_FROSTBITE_DAMAGE;
				break;
			case 2001043:
				result = TAttribType.ATTRIB_DEL_FROSTBITE_DAMAGE;
				break;
			case 2001044:
				result = TAttribType.ATTRIB_ADD_CAUTERIZATION_DAMAGE;
				break;
			case 2001045:
				result = TAttribType.ATTRIB_DEL_CAUTERIZATION_DAMAGE;
				break;
			case 2001046:
				result = TAttribType.ATTRIB_ADD_INFECTED_DAMAGE;
				break;
			case 2001047:
				result = TAttribType.ATTRIB_DEL_INFECTED_DAMAGE;
				break;
			case 2001048:
				result = TAttribType.ATTRIB_ADD_INCISE_DAMAGE;
				break;
			case 2001049:
				result = TAttribType.ATTRIB_DEL_INCISE_DAMAGE;
				break;
			case 2001050:
				result = TAttribType.ATTRIB_ADD_ABRASION_DAMAGE;
				break;
			case 2001051:
				result = TAttribType.ATTRIB_DEL_ABRASION_DAMAGE;
				break;
			case 2001052:
				result = TAttribType.ATTRIB_ADD_PREPARE_MAX;
				break;
			case 2001053:
				result = TAttribType.ATTRIB_ADD_BLEEDING_CHANCE;
				break;
			case 2001054:
				result = TAttribType.ATTRIB_ADD_ACTIVE_INFECTED_LEPROSY_VALUE;
				break;
			case 2001055:
				result = TAttribType.ATTRIB_ADD_ACTIVE_BUBONIC_PLAGUE_PER_SECOES_VALUE;
				break;
			case 2001056:
				result = TAttribType.ATTRIB_ADD_BOSSACTIVE_INFECTED_LEPROSY_VALUE;
				break;
			case 2001057:
				result = TAttribType.ATTRIB_ADD_BOSSACTIVE_BUBONIC_PLAGUE_PER_SECOES_VALUE;
				break;
			case 2001058:
				result = TAttribType.ATTRIB_ADD_INFECTED_LEPROSY_INJURY_VALUE;
				break;
			case 2001059:
				result = TAttribType.ATTRIB_ADD_INFECTED_BUBONIC_PLAGUE_INJURY_VALUE;
				break;
			case 2001060:
				result = TAttribType.ATTRIB_RARITYBATTILION;
				break;
			case 2001061:
				result = TAttribType.ATTRIB_DEL_INFECTED_LEPROSY_VALUE;
				break;
			case 2001062:
				result = TAttribType.ATTRIB_DEL_INFECTED_BUBONIC_PLAGUE_VALUE;
				break;
			case 2001063:
				result = TAttribType.ATTRIB_DEL_BRAVE;
				break;
			case 2001064:
				result = TAttribType.ATTRIB_DEL_FEAR;
				break;
			case 2001065:
				result = TAttribType.ATTRIB_DEL_MULT_SPEICAL;
				break;
			// 2001066 is skipped here, and 2001068 is skipped just below, so both of those numbers
			// end in the default branch.
			case 2001067:
				result = TAttribType.ATTRIB_DEL_INJURIES_MAX;
				break;
			case 2001069:
				result = TAttribType.ATTRIB_DEL_CRIT_DAMAGE;
				break;
			case 2001070:
				result = TAttribType.ATTRIB_DEL_ANTICRIT_DAMAGE;
				break;
			case 2001071:
				result = TAttribType.ATTRIB_ADD_AIRPORT_CAPACITY;
				break;
			case 2001072:
				result = TAttribType.ATTRIB_ADD_ARENA_CAPACITY;
				break;
			case 2001073:
				result = TAttribType.ATTRIB_ADD_MOVE_SPEED;
				break;
			case 2001074:
				result = TAttribType.ATTRIB_ADD_FEAR_DAMAGE;
				break;
			case 2001075:
				result = TAttribType.ATTRIB_ADD_BRAVE_DAMAGE;
				break;
			case 2001076:
				result = TAttribType.ATTRIB_DEL_FEAR_DAMAGE;
				break;
			case 2001077:
				result = TAttribType.ATTRIB_DEL_BRAVE_DAMAGE;
				break;
			case 2001078:
				result = TAttribType.ATTRIB_ADD_FORTRESS_RUIN;
				break;
			case 2001079:
				result = TAttribType.ATTRIB_DEL_FORTRESS_RUIN;
				break;
			case 2001080:
				result = TAttribType.ATTRIB_DEL_PANIC;
				break;
			case 2001081:
				result = TAttribType.ATTRIB_ADD_PANIC_DAMAGE;
				break;
			case 2001082:
				result = TAttribType.ATTRIB_DEL_PANIC_DAMAGE;
				break;
			case 2001083:
				result = TAttribType.ATTRIB_ADD_KILL;
				break;
			case 2001084:
				result = TAttribType.ATTRIB_DEL_KILL;
				break;
			// 2001085 has no case and is rejected by the default branch.
			case 2001086:
				result = TAttribType.ATTRIB_DEL_HIT;
				break;
			case 2001087:
				result = TAttribType.ATTRIB_DEL_DODGE;
				break;
			case 2001088:
				result = TAttribType.ATTRIB_ADD_PVPADD_HARM;
				break;
			case 2001089:
				result = TAttribType.ATTRIB_ADD_PVEADD_HARM;
				break;
			case 2001090:
				result = TAttribType.ATTRIB_DEL_PVPADD_HARM;
				break;
			case 2001091:
				result = TAttribType.ATTRIB_DEL_PVEADD_HARM;
				break;
			case 2001092:
				result = TAttribType.ATTRIB_STEAL_HP;
				break;
			case 2001093:
				result = TAttribType.ATTRIB_STEAL_MP;
				break;
			case 2001094:
				result = TAttribType.ATTRIB_STEAL_HP_RATE;
				break;
			case 2001095:
				result = TAttribType.ATTRIB_STEAL_MP_RATE;
				break;
			case 2001096:
				result = TAttribType.ATTRIB_SKINSLIM;
				break;
			case 2001097:
				result = TAttribType.ATTRIB_PHYSICAL;
				break;
			case 2001098:
				result = TAttribType.ATTRIB_STRENGTH;
				break;
			// 2001099 and 2001100 have no cases, so the run jumps from 2001098 to 2001101 and
			// those two numbers are rejected.
			case 2001101:
				result = TAttribType.ATTRIB_HPFLAMEZONE;
				break;
			case 2001102:
				result = TAttribType.ATTRIB_BOTTOMGAS;
				break;
			case 2001103:
				result = TAttribType.ATTRIB_MELTINGAIR;
				break;
			case 2001104:
				result = TAttribType.ATTRIB_HIGHTGAS;
				break;
			case 2001105:
				result = TAttribType.ATTRIB_BIOLOGICALTOXINS;
				break;
			case 2001106:
				result = TAttribType.ATTRIB_ELECTROMAGNETISM;
				break;
			case 2001107:
				result = TAttribType.ATTRIB_RADIATION;
				break;
			case 2001108:
				result = TAttribType.ATTRIB_GRAVITYFIELD;
				break;
			case 2001109:
				result = TAttribType.ATTRIB_REDUCE_SHIELD_BV;
				break;
			case 2001110:
				result = TAttribType.ATTRIB_REDUCE_SHIELD_MV;
				break;
			case 2001111:
				result = TAttribType.ATTRIB_REDUCE_SHIELD_ATTDEF;
				break;
			case 2001112:
				result = TAttribType.ATTRIB_REDUCE_SHIELD_ATTDEFRATE;
				break;
			case 2001113:
				result = TAttribType.ATTRIB_REDUCE_SHIELD_ATTFEFVALUE;
				break;
			case 2001114:
				result = TAttribType.ATTRIB_REDUCE_SHIELD_PHYDEFVALUE;
				break;
			case 2001115:
				result = TAttribType.ATTRIB_REDUCE_SHIELD_MAGDEFVALUE;
				break;
			case 2001116:
				result = TAttribType.ATTRIB_REDUCE_SHIELD_ATTFEFRATE;
				break;
			case 2001117:
				result = TAttribType.ATTRIB_REDUCE_SHIELD_PHYDEFRATE;
				break;
			case 2001118:
				result = TAttribType.ATTRIB_REDUCE_SHIELD_MAGDEFRATE;
				break;
			case 2001119:
				result = TAttribType.ATTRIB_REDUCE_SHIELD_HARMRESOFFSET;
				break;
			case 2001120:
				result = TAttribType.ATTRIB_REDUCE_SHIELD_HARMRESGENE;
				break;
			case 2001121:
				result = TAttribType.ATTRIB_REDUCE_SHIELD_CRIT;
				break;
			case 2001122:
				result = TAttribType.ATTRIB_REDUCE_SHIELD_ANTICRIT;
				break;
			case 2001123:
				result = TAttribType.ATTRIB_REDUCE_SHIELD_DODGE;
				break;
			case 2001124:
				result = TAttribType.ATTRIB_REDUCE_SHIELD_HIT;
				break;
			case 2001125:
				result = TAttribType.ATTRIB_CRIT_EXTRA_RATE;
				break;
			case 2001126:
				result = TAttribType.ATTRIB_HP_PER_TIME;
				break;
			case 2001127:
				result = TAttribType.ATTRIB_MP_PER_TIME;
				break;
			case 2001128:
				result = TAttribType.ATTRIB_DISEASE_DEFENCE;
				break;
			case 2001129:
				result = TAttribType.ATTRIB_DISEASE_DEFENCE_RATE;
				break;
			case 2001130:
				result = TAttribType.ATTRIB_REDUCE_GHOST_ATTACK_PERCENT;
				break;
			case 2001131:
				result = TAttribType.ATTRIB_REDUCE_GHOST_MAGIC_PERCENT;
				break;
			case 2001132:
				result = TAttribType.ATTRIB_REDUCE_GHOST_HP_PERCENT;
				break;
			case 2001133:
				result = TAttribType.ATTRIB_REDUCE_ZOMBIE_ATTACK_PERCENT;
				break;
			case 2001134:
				result = TAttribType.ATTRIB_REDUCE_ZOMBIE_MAGIC_PERCENT;
				break;
			case 2001135:
				result = TAttribType.ATTRIB_REDUCE_ZOMBIE_HP_PERCENT;
				break;
			case 2001136:
				result = TAttribType.ATTRIB_ADD_GHOST_PHYSICS_ATTACK_RATE;
				break;
			case 2001137:
				result = TAttribType.ATTRIB_ADD_ZOMBIE_PHYSICS_ATTACK_RATE;
				break;
			case 2001138:
				result = TAttribType.ATTRIB_ADD_GHOST_MAGIC_ATTACK_RATE;
				break;
			case 2001139:
				result = TAttribType.ATTRIB_ADD_ZOMBIE_MAGIC_ATTACK_RATE;
				break;
			case 2001140:
				result = TAttribType.ATTRIB_ADD_GHOST_HP_RATE;
				break;
			case 2001141:
				result = TAttribType.ATTRIB_ADD_ZOMBIE_HP_RATE;
				break;
			case 2001142:
				result = TAttribType.ATTRIB_ADD_GHOST_VALUE;
				break;
			case 2001143:
				result = TAttribType.ATTRIB_ADD_GHOST_RATE;
				break;
			case 2001144:
				result = TAttribType.ATTRIB_ADD_GHOST_PHYSICS_ATTACK;
				break;
			case 2001145:
				result = TAttribType.ATTRIB_ADD_ZOMBIE_PHYSICS_ATTACK;
				break;
			case 2001146:
				result = TAttribType.ATTRIB_ADD_GHOST_MAGIC_ATTACK;
				break;
			case 2001147:
				result = TAttribType.ATTRIB_ADD_ZOMBIE_MAGIC_ATTACK;
				break;
			case 2001148:
				result = TAttribType.ATTRIB_ADD_GHOST_HP;
				break;
			case 2001149:
				result = TAttribType.ATTRIB_ADD_ZOMBIE_HP;
				break;
			case 2001150:
				result = TAttribType.ATTRIB_HONOUR_PERC_ADD;
				break;
			case 2001151:
				result = TAttribType.ATTRIB_GOLD_COLLECT_PERC_ADD;
				break;
			case 2001152:
				result = TAttribType.ATTRIB_ADD_GOLD_OUTPUT;
				break;
			case 2001153:
				result = TAttribType.ATTRIB_ADD_POWER;
				break;
			case 2001154:
				result = TAttribType.ATTRIB_ADD_INJURIES_MAX;
				break;
			case 2001155:
				result = TAttribType.ATTRIB_ADD_KINGPVP_HARM;
				break;
			// Every number from 2001156 to 2001488 inclusive is accepted without a named case by
			// casting the raw number. For example, 2001200 yields (TAttribType)2001200 whether or
			// not the enum declares that value. The guard starts one above the last named case,
			// 2001155, so the two never overlap, and 2001489 or above misses it and goes to
			// default.
			case int later when later >= 2001156 && later <= 2001488:
				result = (TAttribType)later;
				break;
			default:
				// Any number not matched above, such as 1, 2001024 or 2001489, is passed to the
				// reader's ThrowEnumException together with the enum type.
				reader.ThrowEnumException(typeof(TAttribType), number);
				break;
			}
			// The value from a matched case is returned as-is, with no further check. Callers can
			// therefore receive values that are not declared members, from the -1 case and from
			// the cast range.
			return result;
		}
	}
}
