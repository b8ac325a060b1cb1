/*
 * Counts the pool label from its current integer text to a target over 14 seconds via iTween;
 * non-integer label text makes int.Parse throw.
 */
using UnityEngine;
using System.Collections;

public class PrizePool : MonoBehaviour
{
	public UILabel LblPool;

	public void ShowPrizePool (float to)
	{		
		Hashtable args = new Hashtable ();
		args.Add ("time", 14.0f);
		args.Add ("from", int.Parse (LblPool.text));
		args.Add ("to", to);
		args.Add ("onupdate", "OnDelayMoney");
		iTween.ValueTo (gameObject, args);
	}
	
	void OnDelayMoney (int value)
	{
		LblPool.text = value.ToString ();
	}
}
