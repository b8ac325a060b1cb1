/*
 * Shows a seconds countdown on countLabel, placed and captioned by type, pops it in with a scale
 * tween, and destroys its GameObject when time runs out.
 */
using UnityEngine;

public class CountDown : MonoBehaviour
{

    public UILabel countLabel;

	private int leaveSeconds;
	private TweenScale tweenScale;
	public float totalSeconds = 50;

    public int type;

	public UILabel textLabel_endBattle;
	public UILabel textLabel_wudi;
	// Use this for initialization
	void Start()
	{
		switch(type)
		{
		case 0:
			countLabel.transform.localPosition = new Vector3(6.2f, 40.2f,0f);
			break;
		case 1:
			textLabel_endBattle.gameObject.SetActive(true);
			countLabel.transform.localPosition = new Vector3(-73.5f, 40.2f,0f);
			break;
		case 2:
			textLabel_wudi.gameObject.SetActive(true);
			countLabel.transform.localPosition = new Vector3(85f, 40.2f,0f);
			break;
		}
		
		tweenScale= countLabel.gameObject.AddComponent<TweenScale>();
		tweenScale.from = new Vector3(80f,80f,80f);
		
		tweenScale.to = new Vector3(20f, 20f ,20f);	
		tweenScale.duration = 0.2f;
		tweenScale.Play(true);
		
		// From here on totalSeconds holds the end time, not the duration.
		totalSeconds = totalSeconds + Time.time;
	}
	
	// Update is called once per frame
	void Update()
	{
        // Shows the value from the previous frame, then recomputes it; the cast drops fractions,
        // e.g. 49.7 left shows 49.
        countLabel.text = leaveSeconds.ToString();
		
		leaveSeconds = (int)(totalSeconds - Time.time);
		
		if(leaveSeconds <= 0)
		{
			leaveSeconds = 0;
		
			Destroy(this.gameObject);
		}
		
	}
}
