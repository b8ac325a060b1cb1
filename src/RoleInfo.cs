/*
 * Seat panel for one player, holding references to labels, sprites and tweens for name, coins,
 * chips, card points and a turn timer. It animates the coin label toward a new amount and drains a
 * countdown sprite over a given time, both through iTween callbacks.
 */
using UnityEngine;
using System.Collections;
using SolnoVia;

public class RoleInfo : MonoBehaviour
{
	public Transform CoinPointTrans;
	public Transform HandCardTypeTrans;
	public Transform SplitCardTypeTrans;
	
	public GameObject CardPoint;
	public GameObject SpliteCardPoint;
	
	GameObject mCoinContain;
	
	public TweenScale TShand;//tween
	public TweenScale TSsplit;
	public UISprite SptHandPoint;//点数显示
	public UISprite SptSplitPoint;
	
	public UILabel Name;
	public UILabel Coin;
	public UILabel Chip;
	
	public UITexture Pic;
	
	public string userID = string.Empty;
	public UILabel TotlePoint;
	public UILabel TotleSplitPoint;
	
	public UISprite SptRankNo;

	public UILabel LblRankNo;


	public ulong RoleID;
	public int TotleChip = 0;

	public long TotleCoin = 0;
	
	public ButtonScript BScriptAddFriend;
	
	public UISprite SptFB;
	
	[HideInInspector]
	public UIPanel PanelCountDown;
	public UISprite SptTimeCountDown;
	
	private string m_suffix = string.Empty;
	
	public GameObject CoinContain {
		get {
			// Created once on first access, as a child of CoinPointTrans at its origin with unit
			// scale and layer 8.
			if (mCoinContain == null) {
				mCoinContain = new GameObject ();
				mCoinContain.transform.parent = CoinPointTrans;
				mCoinContain.transform.localPosition = Vector3.zero;
				mCoinContain.transform.localScale = new Vector3 (1, 1, 1);
				mCoinContain.layer = 8;
			}
			return mCoinContain;
		}
	}
	
	void Start ()
	{
	
	}

	public void ShowMoneyAnimation (int to, string suffix)
	{
		// Strips M and K so the number can be parsed; e.g. "1500K" animates from 1500 and each
		// update appends the given suffix. Text like "1.5M" still fails int.Parse.
		string coinText = Coin.text.Replace ("M", string.Empty);
		coinText = coinText.Replace ("K", string.Empty);
		m_suffix = suffix;
		Hashtable args = new Hashtable ();
		args.Add ("time", 2.0f);
		args.Add ("from", int.Parse (coinText));
		args.Add ("to", to);
		args.Add ("onupdate", "OnDelayMoney");
		iTween.ValueTo (gameObject, args);
	}
	
	void OnDelayMoney (int value)
	{
		Coin.text = value.ToString () + m_suffix;
	}
	
	public void ShowActionTime (int to, float total_time)
	{
		oldDiTime = 0;

		// A negative time returns before the earlier countdown is stopped, so it keeps running.
		if (total_time < 0)
			return;

		totalTime = total_time;

		SptTimeCountDown.alpha = 1.0f;
		
		// Stops any earlier countdown tween named "2" so only one drives the fill.
		iTween.StopByName ("2");
		
		Hashtable args = new Hashtable ();
		args.Add ("time", total_time); 
		args.Add ("name", "2");
		args.Add ("from", total_time);
		args.Add ("to", to); 
		args.Add ("onupdate", "OnFireAction");
		iTween.ValueTo (gameObject, args);
	}
		
	private float totalTime;
	int oldDiTime = 0;

	void OnFireAction (float value)
	{
		int currtTime = System.Convert.ToInt32 (value);
		if (currtTime < 0)
			return;
		// E.g. 4 seconds left of 10 fills 0.4 of the sprite.
		float fillRatio = value / totalTime;//剩余秒数占总时间的百分率
		SptTimeCountDown.fillAmount = fillRatio;
	}
	
	
	
}
