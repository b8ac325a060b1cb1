/*
 * Holds one attribute's growth settings, parsed from a comma-separated string, and turns them into
 * a value for a given level. GetValueByProperty picks one of two formulas by attribute type: the
 * percentage formula grows by a share of the base value, the fixed formula by a flat amount. Both
 * add their step once per growFrequency levels above level 1, and both include a quality term that
 * getQuality reports as 0.
 */
using System;
using UnityEngine;

/// <summary>
/// 属性加成百分比
/// </summary>
public class GrowthData : XmlNodeData
{
    #region Data
    /// <summary>
    /// 基础数据
    /// </summary>
    public float BaseData;
    /// <summary>
    /// 加成百分比数据
    /// </summary>
    public float GrowthPercentage;
    /// <summary>
    /// 加成频率
    /// </summary>
    public float GrowthFrequency;
    #endregion

    /// <summary>
    /// 默认构造函数
    /// </summary>
    public GrowthData() { }

    /// <summary>
    /// 从字符串中读取数据
    /// </summary>
    /// <param name="parsingContent"></param>
    public override void Init(string parsingContent)
    {
        // An empty string leaves all three values at 0 and skips base.Init; null passes this check
        // and fails at Split. Fewer than three fields throw IndexOutOfRangeException, and
        // float.Parse uses the current culture's number format.
        if (parsingContent != string.Empty)
        {
            string[] tempStr = parsingContent.Split(',');
            BaseData = float.Parse(tempStr[0]);
            GrowthPercentage = float.Parse(tempStr[1]);
            GrowthFrequency = float.Parse(tempStr[2]);
            base.Init(parsingContent);
        }
    }

    /// <summary>
    ///  根据属性类型，等级和品阶得出属性值，固定值，百分比属性不同算法
    /// </summary>
    /// <param name="level">等级</param>
    /// <param name="type">属性类型</param>
    /// <param name="qualityId">品阶</param>
    /// <param name="isAddQuality">是否增加品阶</param>
    public float GetValueByProperty(int level, ATTRIB_TYPE.TAttribType type, int qualityId, bool isAddQuality)
    {
        // ND, SPEED, AD, MD and AP use the percentage formula; HP, HIT, NHIT, CRIT, NCRIT, DODGE
        // and RESIST_SKILL_HURT use the fixed formula; any other type yields 0.
        switch (type)
        {
            case ATTRIB_TYPE.TAttribType.ATTRIB_ND:
                return CalculatePercent(level, qualityId, this.GrowthPercentage, this.BaseData, this.GrowthFrequency, isAddQuality);
            case ATTRIB_TYPE.TAttribType.ATTRIB_SPEED:
                return CalculatePercent(level, qualityId, this.GrowthPercentage, this.BaseData, this.GrowthFrequency, isAddQuality);
            case ATTRIB_TYPE.TAttribType.ATTRIB_AD:
                return CalculatePercent(level, qualityId, this.GrowthPercentage, this.BaseData, this.GrowthFrequency, isAddQuality);
            case ATTRIB_TYPE.TAttribType.ATTRIB_MD:
                return CalculatePercent(level, qualityId, this.GrowthPercentage, this.BaseData, this.GrowthFrequency, isAddQuality);
            case ATTRIB_TYPE.TAttribType.ATTRIB_AP:
                return CalculatePercent(level, qualityId, this.GrowthPercentage, this.BaseData, this.GrowthFrequency, isAddQuality);
            case ATTRIB_TYPE.TAttribType.ATTRIB_HP:
                return CalculateFixed(level, qualityId, this.GrowthPercentage, this.BaseData, this.GrowthFrequency, isAddQuality);
            case ATTRIB_TYPE.TAttribType.ATTRIB_HIT:
                return CalculateFixed(level, qualityId, this.GrowthPercentage, this.BaseData, this.GrowthFrequency, isAddQuality);
            case ATTRIB_TYPE.TAttribType.ATTRIB_NHIT:
                return CalculateFixed(level, qualityId, this.GrowthPercentage, this.BaseData, this.GrowthFrequency, isAddQuality);
            case ATTRIB_TYPE.TAttribType.ATTRIB_CRIT:
                return CalculateFixed(level, qualityId, this.GrowthPercentage, this.BaseData, this.GrowthFrequency, isAddQuality);
            case ATTRIB_TYPE.TAttribType.ATTRIB_NCRIT:
                return CalculateFixed(level, qualityId, this.GrowthPercentage, this.BaseData, this.GrowthFrequency, isAddQuality);
            case ATTRIB_TYPE.TAttribType.ATTRIB_DODGE:
                return CalculateFixed(level, qualityId, this.GrowthPercentage, this.BaseData, this.GrowthFrequency, isAddQuality);
            case ATTRIB_TYPE.TAttribType.RESIST_SKILL_HURT:
                return CalculateFixed(level, qualityId, this.GrowthPercentage, this.BaseData, this.GrowthFrequency, isAddQuality);
            default:
                return 0;
        }
    }

    /// <summary>
    /// 根据百分比计算
    /// </summary>
    /// <param name="level">等级</param>
    /// <param name="qualityId">品阶</param>
    /// <param name="growPercent">增长百分比</param>
    /// <param name="baseData">基础值</param>
    /// <param name="growFrequency">增长频率</param>
    /// <param name="isAddQuality">是否增加</param>
    private static float CalculatePercent(int level, int qualityId, float growPercent, float baseData, float growFrequency, bool isAddQuality)
    {
        // The per-step gain is truncated to a whole number: baseData 150 with growPercent 10 gives
        // (int)15.0 = 15, but baseData 15 gives (int)1.5 = 1.
        int temgrowData = (int)(baseData * (growPercent * 0.01));
        int m=0;
        // A frequency of 0 means no growth at all, which also avoids dividing by zero.
        if (growFrequency == 0)
        {
            m = 0;
        }
        else
        {
            // growFrequency is a float, so the division is fractional and then truncated: level 12
            // with frequency 5 gives (int)(11 / 5f) = 2 steps, and 150 + 15 * 2 = 180. Level 1
            // gives 0 steps and returns baseData.
            m = (int)((level - 1 + getQuality(qualityId, isAddQuality)) / growFrequency);
        }

        return baseData + temgrowData * m;
    }

    /// <summary>
    /// 根据固定值计算
    /// </summary>
    /// <param name="level">等级</param>
    /// <param name="qualityId">品阶</param>
    /// <param name="growPercent">增长百分比</param>
    /// <param name="baseData">基础值</param>
    /// <param name="growFrequency">增长频率</param>
    /// <param name="isAddQuality">是否增加品阶</param>
    private static float CalculateFixed(int level, int qualityId, float growPercent, float baseData, float growFrequency, bool isAddQuality)
    {
        // Here growPercent is a flat per-step amount, truncated: 7.9 becomes 7, so base 100 at
        // level 6 with frequency 2 gives (int)(5 / 2f) = 2 steps and 100 + 7 * 2 = 114.
        int temgrowData = (int)growPercent;
        int m = 0;
        if (growFrequency == 0)
        {
            m = 0;
        }
        else
        {
            m = (int)((level - 1 + getQuality(qualityId, isAddQuality)) / growFrequency);
        }

        return baseData + temgrowData * m;
    }

    /// <summary>
    /// 得到品阶加成
    /// </summary>
    /// <param name="qualityId"></param>
    /// <param name="isAddQuality"></param>
    /// <returns></returns>
    private static int getQuality(int qualityId, bool isAddQuality)
    {
        // Returns 0 for every input, so qualityId and isAddQuality do not change either formula's
        // result.
        return 0;
    }
}
