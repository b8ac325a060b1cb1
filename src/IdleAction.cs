/*
 * Loops an Idle animation and, after a wait, plays a one-shot Hit or AfterAnimationName clip
 * before going back to Idle with a new random wait. currentTime counts both phases and resets at
 * each switch.
 */
using UnityEngine;

public class IdleAction : MonoBehaviour
{

    private const float CHANGE_SHOW_TIME = 1.0f;
    private float idleTime = 5;
    public float currentTime;
    public bool isShowIdle = true;	
	public string AfterAnimationName;
    // Use this for initialization
    void Start()
    {
        // Starting above the first 5-second wait makes the first Update switch phases at once.
        currentTime = 6;
        isShowIdle = true;

        Transform tranRoleRun = gameObject.transform.FindChild("RoleRun");
        if (tranRoleRun != null)
        {
            tranRoleRun.gameObject.SetActive(false);
        }
    }

    void OnDestroy()
    {
    }
    // Update is called once per frame
    void Update()
    {
      currentTime += Time.deltaTime;
		
        if (isShowIdle)
        {
			if(currentTime >= idleTime )
			{
           		animation.CrossFade("Hit", 0.1f);
                isShowIdle = false;
				currentTime = 0;
			}
			
            animation.CrossFade("Idle", 0.1f);
        }
        else
        {
            // The after-animation phase lasts for that clip's length, or for one second when no
            // clip is named.
            float animationTime = CHANGE_SHOW_TIME;

            if (!string.IsNullOrEmpty(AfterAnimationName))
            {
                animationTime = animation[AfterAnimationName].length;
            }

            if (currentTime >= animationTime)
            {
                currentTime = 0;
                animation.CrossFade("Idle", 0.1f);

                isShowIdle = true;
				
				// Later waits come from Utilities.RandomNumber(15, 25) and are longer than the
				// first.
				idleTime = Utilities.RandomNumber(15, 25);
            }

            if (string.IsNullOrEmpty(AfterAnimationName))
            {
                animation.CrossFade("Hit", 0.1f);
            }
            else
            {
                animation.CrossFade(AfterAnimationName, 0.1f);
            }

        }
    }
}
