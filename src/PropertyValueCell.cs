/*
 * Fills two UILabel fields with an attribute's display name and value. The name comes from
 * SetKeyString, which maps a numeric property key to a localized string, and the value overloads
 * accept either a number or ready-made text.
 */
using UnityEngine;

public class PropertyValueCell : MonoBehaviour {
    public UILabel m_PropertyName;
    public UILabel m_PropertyValue;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// 设置属性 键值对
    /// </summary>
    /// <param name="key"></param>
    /// <param name="num"></param>
    public void SetPropertyValue(int key, int num)
    {
        m_PropertyName.text = SetKeyString(key);
        m_PropertyValue.text = num.ToString();
    }

    public void SetPropertyValue(int key, string strNum)
    {
        m_PropertyName.text = SetKeyString(key);
        m_PropertyValue.text = strNum;
    }

    /// <summary>
    /// Updates only the value label, leaving the name label from an earlier call.
    /// </summary>
    public void SetPropertyValue(int num)
    {
        m_PropertyValue.text = num.ToString();
    }

    public void SetTextColor(Color color)
    {
        // Includes labels on this object and all its children, not just the two fields; by default
        // inactive children are skipped.
        UILabel[] labels = GetComponentsInChildren<UILabel>();
        for (int i = 0; i < labels.Length; i++)
        {
            labels[i].color = color;
        }
    }

    public string SetKeyString(int key)
    {
        string str = string.Empty;
        // Eight keys are recognised, each looked up through LanguageMgr; any other key gives an
        // empty name label.
        switch (key)
        {
            case 1001009:
                str = Game.Instance.LanguageMgr.Get("Key_30064");
                break;
            case 1001010:
                str = Game.Instance.LanguageMgr.Get("Key_30063");
                break;
            case 1001043:
                str = Game.Instance.LanguageMgr.Get("Key_20021");
                break;
            case 1001011:
                str = Game.Instance.LanguageMgr.Get("Key_30036");
                break;
            case 1001012:
                str = Game.Instance.LanguageMgr.Get("Key_30037");
                break;
            case 1001007:
                str = Game.Instance.LanguageMgr.Get("Key_20020");
                break;
            case 1001019:
                str = Game.Instance.LanguageMgr.Get("Key_30045");
                break;
            case 1001020:
                str = Game.Instance.LanguageMgr.Get("Key_30046");
                break;
        }
        return str;
    }
}
