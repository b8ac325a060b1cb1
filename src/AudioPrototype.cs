/*
 * Holds one audio entry's type, name, loop and delay values, copied from the prototype's
 * attributes when InitProperTy runs.
 */
using System;
using ATTRIB_TYPE;
/// <summary>
/// 音效原型类
/// </summary>
public class AudioPrototype : BaseDataPrototype
{
    #region 类对象属性

    public int Type;

    public string audioName;

    public int Loop;

    public int DelayTime;
    #endregion

    #region 操作函数
    /// <summary>
    /// Each field reads its own attribute key, and the generic type argument must match the field's
    /// type.
    /// </summary>
    protected override void InitProperTy()
    {
        Type = GetPrototypeValue<int>(TAttribType.ATT_AUDIO_TYPE);
        audioName = GetPrototypeValue<string>(TAttribType.ATT_AUDIO_NAME);
        Loop = GetPrototypeValue<int>(TAttribType.ATT_AUDIO_LOOP);
        DelayTime = GetPrototypeValue<int>(TAttribType.ATT_AUDIO_DELAYTIME);
    }
    #endregion
};
