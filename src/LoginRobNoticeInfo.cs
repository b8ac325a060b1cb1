using System.Collections.Generic;
/// <summary>
/// One entry of the defence log: an attack another player made on this player, built from a server
/// dictionary.
/// </summary>
public class LoginRobNoticeInfo
{
	/// <summary>
	/// 攻击方名称
	/// </summary>
	public string attackName;
	/// <summary>
	/// 攻击方id
	/// </summary>
	public int attackID;
	/// <summary>
	/// 对手职业
	/// </summary>
	public int profession;
	/// <summary>
	/// 对手战力值
	/// </summary>
	public int fightValue;
	/// <summary>
	/// 对手等级
	/// </summary>
	public int level;
	/// <summary>
	/// 受攻击方战力值
	/// </summary>
	public int defencesValue;
	/// <summary>
	/// 受攻击时间
	/// </summary>
	public long attackTime;
	/// <summary>
	/// 战斗秒数
	/// </summary>
	public int useTime;
	/// <summary>
	/// 攻击类型（复仇用）
	/// </summary>
	public int battleType;
	/// <summary>
	/// 战斗胜负
	/// </summary>
	public int iswin;
	/// <summary>
	/// 战斗积分
	/// </summary>
	public int appraise;
	/// <summary>
	/// 战斗中失去了多少金币
	/// </summary>
	public int lostGold;
	/// <summary>
	/// g活动专用
	/// </summary>
	public int lostMagicStone;
	/// <summary>
	/// 对手Vip等级
	/// </summary>
	public int vipLevel;
	/// <summary>
	/// 复仇次数
	/// </summary>
	public int revoltTimes;
	/// <summary>
	/// 本次攻击是否为复仇
	/// </summary>
	public bool revoltSuccess;
	/// <summary>
	/// 检查信提示语句
	/// </summary>
	public string message;

	/// <summary>
	/// The remaining three fields are copied from the server as-is, under the same keys.
	/// </summary>
	public int index;

	public int roomAmout;

	public int brokenRooms;
	
	//0 非fb  1 fb
	public int isDiamondAttack;

    public static LoginRobNoticeInfo LoginRobNotice_Item(Dictionary<string, object> jd)
    {
		// Every listed key must be present and parse, or this throws; nothing is defaulted. Note
		// the wire keys differ from field names: lostMagicStone reads "lostDimensity" and
		// isDiamondAttack reads "isPay".
		return new LoginRobNoticeInfo
         {
             attackName = jd["attackName"].ToString(),//昵称
             attackID = int.Parse(jd["attackID"].ToString()),//RID
             profession = int.Parse(jd["profession"].ToString()),//职业
             fightValue = int.Parse(jd["fightValue"].ToString()),//战力
             level = int.Parse(jd["level"].ToString()),//等级
			 defencesValue = int.Parse(jd["defencesValue"].ToString()),//他人攻击过来的参战战力值
             attackTime = long.Parse(jd["attackTime"].ToString()),//时间
			 useTime = int.Parse(jd["useTime"].ToString()),//战斗秒数
			 battleType = int.Parse(jd["battleType"].ToString()),//类型
             iswin = int.Parse(jd["iswin"].ToString()),//战斗结果
			 appraise = int.Parse(jd["appraise"].ToString()),//用来复仇用的战力。别的地方不要用。因为攻击会增加。
             lostGold = int.Parse(jd["lostGold"].ToString()),//丢失了多少金币
             lostMagicStone = int.Parse(jd["lostDimensity"].ToString()),//丢失了多少水晶
             vipLevel = int.Parse(jd["vipLevel"].ToString()),//vip等级
			 revoltTimes = int.Parse(jd["revoltTimes"].ToString()),//复仇次数
			 revoltSuccess = bool.Parse(jd["revoltSuccess"].ToString()),//本次攻击是否为复仇
             message = jd["message"].ToString(),//检查信提示语句
			 index = int.Parse(jd["index"].ToString()),//序号
			 roomAmout = int.Parse(jd["roomAmout"].ToString()),
			 brokenRooms = int.Parse(jd["brokenRooms"].ToString()),
			 isDiamondAttack = int.Parse( jd["isPay"].ToString() )
         };
     }
}
