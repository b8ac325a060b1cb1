/*
 * Fills the attached label with text: in play mode Awake looks up Keys through the game's
 * LanguageMgr when both exist, and in the editor Reset calls UpdateStar, which writes whatever
 * SetShowText stored.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(UIWidget))]
[ExecuteInEditMode]
public class KeyComponent : MonoBehaviour
{
	public string Keys = "keys";
    private string ShowText = String.Empty;
    
    void Awake()
    {
        if (Application.isPlaying)
        {
            UIWidget widget = GetComponent<UIWidget>();
            UILabel label = widget as UILabel;
            if(Game.Instance != null && Game.Instance.LanguageMgr!=null)
            {
                label.text =Game.Instance.LanguageMgr.Get(Keys);
            }
        }
    }

    public void UpdateStar()
    {
        // UpdateStar does nothing while playing, so text set in play mode comes only from Awake.
        if (Application.isPlaying)
        {
            return;
        }
            UIWidget widget = GetComponent<UIWidget>();
            UILabel label = widget as UILabel;
            label.text = ShowText; 
    }

	public void SetShowText(string text)
	{
		ShowText = text;
	}

	void OnEnable()
	{
	}
	void OnDisable()
	{
		// Editor Only
		if (Application.isEditor)
		{
		}
	}

	// Editor use only
	void Reset()
	{
        UpdateStar();
	}
}
