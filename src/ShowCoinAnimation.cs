/*
 * Pulses the object after SetShowAnimtion is called, alternating one-second scale tweens to 1.2
 * and back to 1 every timeCycle seconds after delay.
 */
using UnityEngine;

public class ShowCoinAnimation : MonoBehaviour
{
	public float delay = 0;
	public float timeCycle = 0;
	private bool isBig = false;

	// Use this for initialization
	void Start ()
	{
	
	}

	public void SetShowAnimtion ()
	{
		InvokeRepeating ("ShowAnimation", delay, timeCycle);
	}

	private void ShowAnimation ()
	{
		Vector3 scale = new Vector3 (1, 1, 1);
		if (!isBig) {
			scale = new Vector3 (1.2f, 1.2f, 1.2f);
		}
		isBig = !isBig;
		TweenScale.Begin (gameObject, 1, scale);
	}
}
