/*
 * On start, widens the panel's clip region from 0 to twice width over one second, e.g. width 100
 * gives 200, and shows the texture once the width passes 10.
 */
using UnityEngine;
using System.Collections;

public class TweenValuePanel : MonoBehaviour
{
	public UITexture mTexure;
	public float width = 0;
	
	// Use this for initialization
	void Start ()
	{
		UIPanel panle = gameObject.GetComponent<UIPanel> ();
		
		Hashtable args = new Hashtable ();
		args.Add ("time", 1.0f);
		args.Add ("from", 0f);
	
		args.Add ("to", width * 2);
		args.Add ("easeType", iTween.EaseType.easeInOutCubic);
		args.Add ("onupdate", "OnDelaySize");
		iTween.ValueTo (gameObject, args);
	}
	
	void OnDelaySize (float v)
	{
		
		if (v > 10) {
			mTexure.gameObject.SetActive (true);
		}
		
		UIPanel panle = gameObject.GetComponent<UIPanel> ();
		// Keeps the clip's position and height, changing only its width.
		panle.baseClipRegion = new Vector4 (panle.baseClipRegion.x, panle.baseClipRegion.y, v, panle.baseClipRegion.w);
	}
}
