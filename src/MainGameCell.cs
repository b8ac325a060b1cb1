/*
 * Fills one game tile from a GameIndexClass, keeping any texture that ResourcesManager does not
 * return, clearing the name label and storing the scene to load; SetTween slides the tile in from
 * the right.
 */
using UnityEngine;

public class MainGameCell : MonoBehaviour {

    public UITexture TexRole;
    public UITexture TexBG;
    public UILabel LblGameName;
    public GameObject RoleTexture;
    public GameObject BGTexture;
    public TweenPosition TPos;
    public string EnterSceneName;

    public void SetMainGameCell(GameIndexClass gameIndex)
    {
        Texture Bg = ResourcesManager.Instance.GetResources(gameIndex.sGameBg) as Texture;
        if (Bg != null) {
            TexBG.mainTexture = Bg;
        }

        Texture Role = ResourcesManager.Instance.GetResources(gameIndex.sGameIcon) as Texture;
        if (Role != null) {
            TexRole.mainTexture = Role;
        }

        LblGameName.text = string.Empty;
        EnterSceneName = gameIndex.sEnterScene;
    }

    public void SetTween(int index,float weidth) {
        // Only indices 0 to 4 animate; later tiles stay where they are.
        if (index > 4) {
            return;
        }
        TPos.from = new Vector3(1280, 0, 0);
        TPos.to = new Vector3(index*weidth,0,0);
        TPos.duration = 0.5f + index * 0.2f;
        TPos.Play();
    }

}
