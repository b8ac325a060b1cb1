/*
 * Switches a page dot between the dot sprite (false) and a transparent sprite (true).
 */
using UnityEngine;

public class NoticeSPDianCell : MonoBehaviour {

    public UISprite sp;

    public void setDian(bool state) {
        if (state) {
            sp.spriteName = "TouMing";
        } else {
            sp.spriteName = "Spt_Notice_Dian";
        }
    }
}
