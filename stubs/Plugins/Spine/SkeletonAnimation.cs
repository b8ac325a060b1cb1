// Stands in for spine-unity's SkeletonRenderer and SkeletonAnimation: no skeleton is built or
// drawn; the animation state is the name playing on track 0.
using UnityEngine;

public class SkeletonRenderer : MonoBehaviour
{
    // Rebuilds the skeleton from its data (there is none headless).
    public virtual void Reset()
    {
    }
}

public class SkeletonAnimation : SkeletonRenderer
{
    public bool loop;

    // The animation set up in the inspector, started again by Reset().
    public string _animationName;

    private string mPlaying;

    // The animation on track 0; setting another name starts it with the current loop flag.
    public string AnimationName
    {
        get { return mPlaying; }
        set
        {
            if (_animationName == value)
            {
                return;
            }
            _animationName = value;
            SetAnimation(value);
        }
    }

    // Rebuilds the state and starts the inspector's animation from its beginning.
    public override void Reset()
    {
        base.Reset();
        SetAnimation(_animationName);
    }

    void Awake()
    {
        Reset();
    }

    private void SetAnimation(string name)
    {
        mPlaying = string.IsNullOrEmpty(name) ? null : name;
    }
}
