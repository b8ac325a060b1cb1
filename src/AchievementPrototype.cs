using ATTRIB_TYPE;

/// <summary>
/// 成就原型类
/// </summary>
public class AchievementPrototype : BaseDataPrototype
{
};
