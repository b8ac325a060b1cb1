/// <summary>
/// One row of the player experience table: level, grade and experience to the next level, read
/// with GetPrototypeValue.
/// </summary>
public class PlayerExpProtpType : BaseDataPrototype
{
};
