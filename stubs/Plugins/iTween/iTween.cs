// Stands in for iTween: each tween is an iTween component on its target that runs over `time`
// seconds of the engine clock after `delay`, eased by `easeType` (default easeOutExpo), then
// destroys itself. ValueTo sends each value to the `onupdate` method by SendMessage (as an int
// when `from` is an int, the type the game's receivers take); every tween sends `oncomplete` with
// `oncompleteparams` when done. ScaleTo scales, RotateAdd turns by `amount` in `space`.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        easeOutCubic,
        easeInOutCubic,
        easeOutExpo,
    }

    public enum LoopType
    {
        none,
    }

    private enum Kind
    {
        Value,
        Scale,
        RotateAdd,
    }

    // Tweens that have not finished or been stopped.
    private static List<iTween> running = new List<iTween>();

    private Kind mKind;
    private Hashtable mArgs;
    private string mName;
    private float mTime;
    private float mDelay;
    private EaseType mEase;
    private float mRunning;
    private bool mStarted;
    private bool mDone;
    private Vector3 mFrom;
    private Vector3 mTo;
    private Vector3 mApplied;
    private bool mIntValue;

    public static Hashtable Hash(params object[] args)
    {
        if (args.Length % 2 != 0)
        {
            Debug.LogError("Tween Error: Hash requires an even number of arguments!");
            return null;
        }
        Hashtable table = new Hashtable(args.Length / 2);
        for (int i = 0; i < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        iTween tween = Launch(target, args, Kind.Value);
        args = tween.mArgs;
        if (!args.Contains("from") || !args.Contains("to"))
        {
            Debug.LogError("iTween Error: ValueTo() requires a 'from' and 'to' value.");
            tween.Dispose();
            return;
        }
        tween.mIntValue = args["from"] is int;
        tween.mFrom = new Vector3(Convert.ToSingle(args["from"]), 0f, 0f);
        tween.mTo = new Vector3(Convert.ToSingle(args["to"]), 0f, 0f);
    }

    public static void ScaleTo(GameObject target, Vector3 scale, float time)
    {
        Launch(target, Hash("scale", scale, "time", time), Kind.Scale);
    }

    public static void RotateAdd(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.RotateAdd);
    }

    // Stops every tween named name.
    public static void StopByName(string name)
    {
        foreach (iTween tween in running.ToArray())
        {
            if (tween.mName == name)
            {
                tween.Dispose();
            }
        }
    }

    private static iTween Launch(GameObject target, Hashtable args, Kind kind)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.mKind = kind;
        // Keys are matched in lower case, as iTween does.
        tween.mArgs = new Hashtable();
        foreach (DictionaryEntry entry in args)
        {
            tween.mArgs[entry.Key.ToString().ToLowerInvariant()] = entry.Value;
        }
        args = tween.mArgs;
        tween.mName = args["name"] as string;
        tween.mTime = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
        tween.mDelay = args.Contains("delay") ? Convert.ToSingle(args["delay"]) : 0f;
        object ease = args["easetype"];
        if (ease is EaseType)
        {
            tween.mEase = (EaseType)ease;
        }
        else if (ease is string)
        {
            // Only the three names in EaseType parse. Any other iTween ease name, such as linear,
            // makes Enum.Parse throw here, while iTween itself accepts it.
            tween.mEase = (EaseType)Enum.Parse(typeof(EaseType), (string)ease, true);
        }
        else
        {
            tween.mEase = EaseType.easeOutExpo;
        }
        running.Add(tween);
        return tween;
    }

    void Update()
    {
        if (mDone)
        {
            return;
        }
        if (mDelay > 0f)
        {
            mDelay -= Time.deltaTime;
            return;
        }
        if (!mStarted)
        {
            TweenStart();
        }
        if (mRunning >= mTime)
        {
            Apply(1f);
            Dispose();
            CallBack("oncomplete", mArgs["oncompleteparams"]);
            return;
        }
        Apply(mTime > 0f ? mRunning / mTime : 1f);
        mRunning += Time.deltaTime;
    }

    void OnDestroy()
    {
        running.Remove(this);
    }

    /// <summary>
    /// No onstart message is sent, and scale and rotate tweens send no onupdate at all. iTween
    /// sends onstart when any tween starts and onupdate on every frame of every kind.
    /// </summary>
    private void TweenStart()
    {
        mStarted = true;
        if (mKind == Kind.Scale)
        {
            mFrom = transform.localScale;
            mTo = (Vector3)mArgs["scale"];
        }
        else if (mKind == Kind.RotateAdd)
        {
            mFrom = Vector3.zero;
            mTo = (Vector3)mArgs["amount"];
            mApplied = Vector3.zero;
        }
    }

    private void Apply(float percentage)
    {
        Vector3 now = new Vector3(
            Ease(mFrom.x, mTo.x, percentage),
            Ease(mFrom.y, mTo.y, percentage),
            Ease(mFrom.z, mTo.z, percentage));
        if (mKind == Kind.Value)
        {
            object value = mIntValue ? (object)Mathf.RoundToInt(now.x) : (object)now.x;
            CallBack("onupdate", value);
        }
        else if (mKind == Kind.Scale)
        {
            transform.localScale = now;
        }
        else
        {
            Space space = mArgs.Contains("space") ? (Space)mArgs["space"] : Space.Self;
            transform.Rotate(now - mApplied, space);
            mApplied = now;
        }
    }

    private void CallBack(string key, object param)
    {
        string method = mArgs[key] as string;
        if (string.IsNullOrEmpty(method))
        {
            return;
        }
        GameObject target = mArgs[key + "target"] as GameObject ?? gameObject;
        target.SendMessage(method, param, SendMessageOptions.DontRequireReceiver);
    }

    private void Dispose()
    {
        mDone = true;
        running.Remove(this);
        Destroy(this);
    }

    private float Ease(float start, float end, float value)
    {
        end -= start;
        if (mEase == EaseType.easeOutCubic)
        {
            value--;
            return end * (value * value * value + 1f) + start;
        }
        if (mEase == EaseType.easeInOutCubic)
        {
            value /= 0.5f;
            if (value < 1f)
            {
                return end / 2f * value * value * value + start;
            }
            value -= 2f;
            return end / 2f * (value * value * value + 2f) + start;
        }
        return end * (-Mathf.Pow(2f, -10f * value) + 1f) + start;
    }
}
