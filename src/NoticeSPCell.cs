/*
 * A notice picture cell whose click action comes from a prefixed string: "url:" opens a web
 * address and "ui:" opens a window by its EnumUIType name. SetDian adds small page dots and marks
 * the selected one.
 */
using System;
using UnityEngine;

public class NoticeSPCell : MonoBehaviour {

    public UIGrid m_Grid_Dian;
    private string OpenStr = string.Empty;


    public void SetDian(int allCount, int index) {
        for (int i = 0; i < allCount; i++) {
            GameObject dot = NGUITools.AddChild(m_Grid_Dian.gameObject, Resources.Load("Prefab/CasinoUI/NoticeSPDianCell") as GameObject);
            dot.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);

            if (index == i) {
                UISprite sprite = dot.GetComponent<UISprite>();
                if (sprite != null) {
                    sprite.spriteName = "4";
                }
            }
        }
        m_Grid_Dian.Reposition();
    }

    public void SetOpen(string str) {
        // The prefix may appear anywhere in the string; "url:" wins when both are present, and a
        // string with neither binds no click.
        if (str.Contains("url:")) {
            OpenStr = str.Replace("url:", string.Empty);
            UIManager.SetButtonEventHandler(gameObject, EnumButtonEvent.OnClick, OpenURL, 0, 0);
        } else if (str.Contains("ui:")) {
            OpenStr = str.Replace("ui:", string.Empty);
            UIManager.SetButtonEventHandler(gameObject, EnumButtonEvent.OnClick, OpenUI, 0, 0);
        }
    }

    private void OpenURL(ButtonScript obj, object args, int param1, int param2) {
        // Only http and https addresses are opened.
        if (OpenStr.Contains("http://") || OpenStr.Contains("https://")) {
            PlatformTools.GetIns().openUrl(OpenStr);
        }
    }

    private void OpenUI(ButtonScript obj, object args, int param1, int param2) {
        try {
            // A name that is not an EnumUIType member makes Enum.Parse throw, and the click then
            // does nothing.
            UIManager.GetInstance().OpenUI((EnumUIType)Enum.Parse(typeof(EnumUIType), OpenStr));
        } catch (Exception) {

        }
    }
}
