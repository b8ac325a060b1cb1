/*
 * Shows a pageable set of notice pictures with dot page markers. OnLoad subscribes to two
 * notifications, asks PlayerData for the notice data and builds cells from the static NoticeList;
 * the XML-complete notification builds them again only if none exist yet. Each cell starts a
 * coroutine on Game.Instance that fills the static ImageDic from an MD5-checked disk cache or from
 * a download. The coroutine then sends LOAD_PIC_COMPLETE with the cell index so that StartShowImg
 * can set that cell's texture. Dragging to a page updates the dots, and closing opens
 * FirstChongGUI unless the FIRST_PAY_COMPLETE flag is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using SolnoVia;

/// <summary>
/// One notice: its click action string, its picture URL, which also yields the cache key, and the
/// expected MD5 of the picture bytes.
/// </summary>
public class NoticeInfo {

    public string openInfo = string.Empty;
    public string picName = string.Empty;
    public string MD5 = string.Empty;

    public NoticeInfo() {
    }

}

public class NoticeGUI : BaseUI {

    public UIGrid m_Grid_Notices;
    public UICenterOnChild CenterOnChild;
    public UIButton m_Btn_Close;
    public UIGrid m_Grid_Dian;

    /// <summary>
    /// Static, so pictures loaded once stay available to later openings; keys are picture names
    /// with dots, slashes and colons removed.
    /// </summary>
    public static Dictionary<string, Texture> ImageDic = new Dictionary<string, Texture>();
    public static List<NoticeInfo> NoticeList = new List<NoticeInfo>();

    public const string LOAD_NOTICE_XML_COMPLETE = "LOAD_NOTICE_XML_COMPLETE";
    public const string LOAD_PIC_COMPLETE = "LOAD_PIC_COMPLETE";

    public override EnumUIType GetUIType() {
        return EnumUIType.NoticeGUI;
    }

    protected override void OnLoad() {

        MessageController.Instance.AddNotification(LOAD_NOTICE_XML_COMPLETE, StartLoadImg);
        MessageController.Instance.AddNotification(LOAD_PIC_COMPLETE, StartShowImg);

        UIManager.SetButtonEventHandler(m_Btn_Close.gameObject, EnumButtonEvent.OnClick, CloseUI, 0, 0);

        PlayerData module = ModuleManager.Instance.GetModule<PlayerData>();
        module.AskNoticePic();

        LoadImage();

        CenterOnChild.onFinished = OnDragFinished;

        base.OnLoad();
    }

    private void CloseUI(ButtonScript obj, object args, int param1, int param2) {
        UIManager.GetInstance().CloseUI(EnumUIType.NoticeGUI);
    }

    private void StartLoadImg(Notification notify) {
        LoadImage();
    }

    private void StartShowImg(Notification notify) {

        // Content is the notice index sent by AsyncLoadImages; the cell and the cache key are both
        // found by that index.
        Transform cell = m_Grid_Notices.GetChild((int)notify.Content);
        UITexture texture = cell.GetComponent<UITexture>();
        texture.mainTexture = NoticeGUI.ImageDic[NoticeList[(int)notify.Content].picName.Replace(".", string.Empty).Replace("/", string.Empty).Replace(":", string.Empty)];
    }

    protected override void OnRelease() {

        MessageController.Instance.RemoveNotification(LOAD_NOTICE_XML_COMPLETE, StartLoadImg);
        MessageController.Instance.RemoveNotification(LOAD_PIC_COMPLETE, StartShowImg);

        // 打开首充
        PlayerDataModule playerModule = ModuleManager.Instance.GetModule<PlayerDataModule>();
        bool isFristCom = playerModule.CheckFlag(TPlayerFlagBit.FIRST_PAY_COMPLETE);
        if (!isFristCom) {
            UIManager.GetInstance().OpenUI(EnumUIType.FirstChongGUI);
        }

        base.OnRelease();
    }

    // 加载图片
    private void LoadImage() {
        // Keeps cells from being built twice when both OnLoad and the XML notification call this.
        if (m_Grid_Notices.transform.childCount > 0) {
            return;
        }
        for (int i = 0; i < NoticeList.Count; i++) {
            GameObject cellObj = NGUITools.AddChild(m_Grid_Notices.gameObject, Resources.Load("Prefab/CasinoUI/NoticeSPCell") as GameObject);
            // The index is kept as the cell name so that OnDragFinished can parse it back.
            cellObj.name = i.ToString();

            NoticeSPCell cell = cellObj.GetComponent<NoticeSPCell>();
            if (cell != null) {
                cell.SetOpen(NoticeList[i].openInfo);
            }

            LoadImagData data = new LoadImagData();
            data.Bo = true;
            data.Name = NoticeList[i].picName;
            data.Url = NoticeList[i].picName;
            data.index = i;
            data.MD5 = NoticeList[i].MD5;
            // Runs on Game.Instance rather than on this window.
            Game.Instance.StartCoroutine(AsyncLoadImages(data));
        }
        SetDian(NoticeList.Count, 0);
        m_Grid_Notices.repositionNow = true;
        // 重置page 
        CenterOnChild.Recenter();
    }

    // 异步加载图片
    private IEnumerator AsyncLoadImages(LoadImagData imgData) {

        string url = string.Empty;
        // Cache key and file name derived from the picture name, so "pics/a.png" becomes
        // "picsapng".
        string name = imgData.Name.Replace(".", string.Empty).Replace("/", string.Empty).Replace(":", string.Empty);

        // A cached file is used only if its MD5 matches the notice's. Otherwise the temporary
        // texture is destroyed and the picture is downloaded, overwriting the file.
        if (imgData.Bo && File.Exists(FileTools.SaveFilePath() + "/" + name)) {

            url = FileTools.SaveFilePath() + "/" + name;
            Texture2D cachedTexture = new Texture2D(1, 1, TextureFormat.ARGB32, false);
            byte[] cachedBytes = File.ReadAllBytes(url);

            if (cachedBytes != null) {
                string md5 = Utilities.GetMD5Hash(cachedBytes);
                if (md5 == imgData.MD5) {
                    cachedTexture.LoadImage(cachedBytes);
                    NoticeGUI.ImageDic[name] = cachedTexture;
                    yield return null;
                } else {
                    Destroy(cachedTexture);
                }
            }
        }

        // 如果成功加载 跳出
        if (NoticeGUI.ImageDic.ContainsKey(name)) {
            Notification notify = new Notification(NoticeGUI.LOAD_PIC_COMPLETE, this, imgData.index);
            notify.Send();
            yield return null;
        } else {
            url = imgData.Url;
            WWW LoadImageWWW = new WWW(url);
            // A failed request stores no texture and leaves the cache file as it was.
            yield return LoadImageWWW;
            if (LoadImageWWW.error != null) {
                LoadImageWWW.Dispose();
                yield break;
            }
            Texture texture = LoadImageWWW.texture;
            NoticeGUI.ImageDic[name] = texture;

            // Bo decides whether the downloaded bytes are written to the cache; LoadImage always
            // sets it true.
            if (imgData.Bo) {

                url = FileTools.SaveFilePath() + "/" + name;
                File.WriteAllBytes(url, LoadImageWWW.bytes);
            }
            LoadImageWWW.Dispose();

            Notification notify = new Notification(NoticeGUI.LOAD_PIC_COMPLETE, this, imgData.index);
            notify.Send();
        }
    }

    private void OnDragFinished() {
        GameObject targetObj = CenterOnChild.centeredObject;
        Transform targetTran = targetObj.transform;

        int num = 0;
        // A non-numeric name leaves the dots unchanged.
        if (int.TryParse(targetTran.name, out num)) {
            SetSpNumber(num);
        }

    }

    public void SetDian(int allCount, int index) {

        // Adds one dot per notice at 0.6 scale, then highlights the first dot to match the
        // recentred first page.
        for (int i = 0; i < allCount; i++) {
            GameObject dot = NGUITools.AddChild(m_Grid_Dian.gameObject, Resources.Load("Prefab/CasinoUI/NoticeSPDianCell") as GameObject);
            dot.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);

        }
        m_Grid_Dian.Reposition();

        SetSpNumber(0);
    }

    private void SetSpNumber(int index) {
        for (int i = 0; i < m_Grid_Dian.transform.childCount; i++) {
            Transform child = m_Grid_Dian.transform.GetChild(i);

            NoticeSPDianCell dot = child.GetComponent<NoticeSPDianCell>();
            if (dot != null) {
                // The current page's dot gets the visible sprite and the rest get the transparent
                // one.
                if (i == index) {
                    dot.setDian(false);
                } else {
                    dot.setDian(true);
                }
            }
        }
    }

}
