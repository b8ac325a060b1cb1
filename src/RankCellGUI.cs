/*
 * Fills one row of the ranking list with a player's name, score, rank digits and avatar. A
 * Facebook player gets a cached picture from PlayerDataModule, or else the role icon while a
 * download runs; the download's callback then swaps in the picture and caches it.
 */
using UnityEngine;

public class RankCellGUI : MonoBehaviour
{
    public UITexture TexRole;
    public UITexture TexBG;
    public UILabel LblMoney;
    public UILabel LblName;
    public UIGrid GridRank;
    public UISprite SptRankBG;
    public UISprite SptFb;
    
    public void SetMainGameCell(SolnoVia.MsgRankingPlayer ply_info,int index)
    {
        LblName.text = ply_info.name;
        // A zero score is printed plainly because the "#,#" format turns 0 into an empty string;
        // other scores get group separators, such as 1234567 as 1,234,567.
        if(ply_info.score == 0)
        {
            LblMoney.text = ply_info.score.ToString();
        }
        else
        {
            LblMoney.text = ply_info.score.ToString("#,#");
        }

        // The rank is index+1 drawn as one sprite per digit: index 11 gives "12" and two
        // RankNumCell children named Num_Chal_1 and Num_Chal_2, in string order.
        for (int i = 0; i < (index+1).ToString().Length; i++ )
        {
            string digit = (index + 1).ToString().Substring(i, 1);

            GameObject o = NGUITools.AddChild(GridRank.gameObject, Resources.Load("Prefab/CasinoUI/RankNumCell") as GameObject);
            UISprite sprite = o.GetComponent<UISprite>();
            sprite.spriteName = "Num_Chal_" + digit;
        }
        PlayerDataModule pdModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
        // A Facebook player uses the cached profile picture, or else shows the
        // built-in role icon while the picture downloads.
        if (ply_info.channel_id == (int)Channel.CHANNEL_FACEBOOK)
        {
            SptFb.alpha = 1;
            Texture tex = pdModule.PoPFBTexture(ply_info.username);
            if (tex != null)
            {
                TexRole.mainTexture = tex;
            }
            else
            {
                string resPath = pdModule.GetIconIndexString(ply_info.roleid);
                TexRole.mainTexture = Resources.Load(resPath) as Texture2D;
                Game.Instance.LoadPictureAPI(FaceBookUtil.GetPictureURL(ply_info.username, 128, 128), FriendCallbackPicture, ply_info.roleid, ply_info.username);
                
            }
        }
        else
        {
            SptFb.alpha = 0;
            string resPath=pdModule.GetIconIndexString(ply_info.roleid);
            TexRole.mainTexture = Resources.Load(resPath) as Texture2D;
        }
        
    }

    void FriendCallbackPicture(Texture tex, ulong id, string usrID)
    {
        // On a failed download the fallback role icon stays; a success is cached under the user
        // name that PoPFBTexture is queried with.
        if (null == tex)
        {
            GameDebug.Log(" download pic friend icon faile ... ~~~ ");
            return;
        }
        TexRole.mainTexture = tex;
        PlayerDataModule pdModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
        pdModule.PushFBtexture(usrID, tex);
    }     
}
