/*
 * Sets up level panels in a scroll view: on start it plays a sound and gives each level's
 * TweenPosition a finish callback that removes the tween and reads the level's role texture.
 * ShakeAllRoleTexure separately runs a short horizontal ping-pong shake on an object and puts it
 * back afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SolnoVia;

public class MovePanleAndCard : MonoBehaviour
{
	public List<GameObject> mLeveList = new List<GameObject>();
	public UIScrollView mScrollPic;
	private static UIScrollView.OnDragFinished ew;

	void Start ()
	{
		try {
			AudioManager.Instance.PlayGameAudio(6001020);

			for (int i = 0; i < mLeveList.Count; i++) {
				GameObject level = mLeveList [i];

				TweenPosition panelPosition = level.GetComponent<TweenPosition> ();
				// The level variable is declared inside the loop, so each callback keeps its own
				// level; a level without TweenPosition throws here and the catch skips all later
				// levels.
				EventDelegate.Add (panelPosition.onFinished, delegate {
					Destroy (panelPosition);

					GameObject go = null;
					LittleGameCell littleGameCell = level.GetComponent<LittleGameCell> ();
					if (null != littleGameCell) {
						go = littleGameCell.RoleTexture;
					}
					MainGameCell mainGameCell = level.GetComponent<MainGameCell> ();
					if (null != mainGameCell) {
						go = mainGameCell.RoleTexture;
					}
				});

				mScrollPic.onDragFinished += () => {
					
				};
			}
		} catch (Exception ex) {
						GameDebug.Log ("" + ex.ToString ());
		}
	}

	public void ShakeAllRoleTexure (GameObject levelTrans, float time, float length)
	{//抖动动画
		Vector3 originalPosition = levelTrans.transform.localPosition;
	
		TweenPosition tweener = levelTrans.AddComponent<TweenPosition> ();
		// Subtracting a negative x offset starts the tween to the right; e.g. x 0 with length 5
		// swings between 5 and 0.
		tweener.from = levelTrans.transform.localPosition - new Vector3 (-length, 0, 0);
		tweener.to = levelTrans.transform.localPosition;
		tweener.duration = time;
		tweener.method = UITweener.Method.EaseInOut;
		tweener.style = UITweener.Style.PingPong;
		tweener.Play (true);
		StartCoroutine (DelShakeRole (tweener, originalPosition, levelTrans));	
	}

	IEnumerator DelShakeRole (TweenPosition tweener, Vector3 originalPosition, GameObject obj)
	{
		// The shake is cut off after 0.3 seconds whatever time was passed, and the saved position
		// is put back.
		yield return new WaitForSeconds (0.3f);
		Destroy (tweener);
		obj.transform.localPosition = originalPosition;
		
	}
	
}
