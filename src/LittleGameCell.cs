/*
 * Drives one room tile in a room list. SetRoomCell fills the tile's textures and scene name, shows
 * either a bet-range label for normal rooms or a tournament panel for challenge rooms, and records
 * the second of the day it was set. Update then does its work once per new server second. It
 * replays the tile's skeleton animation every 11 seconds from that point. For challenge rooms it
 * also recomputes, from PlayerDataModule.ChallengeIndexDict, whether a tournament slot is open: an
 * open slot shows the prize panel, a remaining-time bar and label, and polls the prize pool,
 * otherwise the time panel counts down to the next slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LittleGameCell : MonoBehaviour {

    public UITexture TexRole;
    public UITexture TexBG;

    public GameObject RoleTexture;

    public GameObject BGTexture;

    public UILabel LblRoomName;

    public TweenPosition TPos;

    public SkeletonAnimation SkelNormal;

    public SkeletonAnimation SkelChallenge;

    public UIPanel PanelChallenge;

    public UILabel LblParticipant;

    public UIPanel PanelPrize;

    public UILabel LblPrize;

    public UIPanel PanelTime;

    public UILabel LblTime;

    public UIProgressBar ProgressTime;

    public UILabel LblRemainTime;

    public string EnterSceneName;

    private bool m_bIsChallenge = false;

    private string m_sRoomType = string.Empty;

    private bool hasChallengeNow = false;

    /// <summary>
    /// Seconds in a day, 86400; server time is reduced modulo this to a time of day.
    /// </summary>
    private int DAY_SECONDS = 24 * 60 * 60;

    /// <summary>
    /// Set once the tournament-start message has been shown; nothing here resets it, so each cell
    /// shows the message at most once.
    /// </summary>
    private bool m_bShowSkelAnimation = false;

    /// <summary>
    /// Second of the day when SetRoomCell ran, used as the phase for the 11-second animation replay
    /// in Update.
    /// </summary>
    private int nFirstSetTime = 0;

    /// <summary>
    /// Last second of the day that Update handled; Update does its work only when this changes, so
    /// once per second rather than every frame.
    /// </summary>
    private int m_nOldAskSingleTime = 0;

    private void Update() {
        int NowTimeAll = System.Convert.ToInt32(Game.Instance.GetServerTime() % DAY_SECONDS);
        if (m_nOldAskSingleTime == NowTimeAll) {
            return;
        }
        m_nOldAskSingleTime = NowTimeAll;
        int SubTime = NowTimeAll - nFirstSetTime;

        // Replays the animation every 11 seconds counted from SetRoomCell: with nFirstSetTime 100
        // it fires at 100, 111, 122 and so on.
        if (SubTime % 11 == 0) {
            SetSkelAnimate();
        }

        if (m_bIsChallenge) {
            int DetailIndex = -1;
            Dictionary<string, ChallengeRoomIndexClass> ChallengeIndexDict = PlayerDataModule.ChallengeIndexDict;
            List<ChallengeDetailClass> ChalDetailList = ChallengeIndexDict[m_sRoomType].mChalDetailList;
            if (ChalDetailList == null) {
                return;
            }
            hasChallengeNow = false;
            // DetailIndex ends as the highest index whose open time has passed, and
            // hasChallengeNow is set if any slot has the current time strictly between its open
            // and close times.
            for (int i = 0; i < ChalDetailList.Count; i++) {
                if (NowTimeAll > ChalDetailList[i].nOpenTime) {
                    DetailIndex = i;
                }
                if (NowTimeAll > ChalDetailList[i].nOpenTime && NowTimeAll < ChalDetailList[i].nCloseTime) {
                    hasChallengeNow = true;
                }
            }
            string Result = string.Empty;
            string TempData = string.Empty;
            int SecondAll = 0;
            if (DetailIndex <= ChalDetailList.Count - 1) {
                // The countdown runs to the next opening: before any slot it targets the first
                // slot today, and after the last slot it wraps to the first slot tomorrow. For
                // example, now 80000 and first open 3600 give 86400 - 80000 + 3600 = 10000
                // seconds.
                if (DetailIndex == -1) {
                    SecondAll = ChalDetailList[0].nOpenTime - NowTimeAll;
                } else if (DetailIndex == ChalDetailList.Count - 1) {
                    SecondAll = DAY_SECONDS - NowTimeAll + ChalDetailList[0].nOpenTime;
                } else {
                    SecondAll = ChalDetailList[DetailIndex + 1].nOpenTime - NowTimeAll;
                }
                // Splits the seconds into unpadded h:m:s, so 10000 becomes "2:46:40".
                int SHour = SecondAll / 3600;
                int SMin = (SecondAll - SHour * 3600) / 60;
                int SSecond = SecondAll % 60;
                TempData = SHour.ToString() + ":" + SMin.ToString() + ":" + SSecond.ToString();

            }
            if (hasChallengeNow) {
                Result = "Gaming Now...";
                int ProgressTimeShow = ChalDetailList[DetailIndex].nCloseTime - NowTimeAll;
                int ProgressTimeAll = ChalDetailList[DetailIndex].nCloseTime - ChalDetailList[DetailIndex].nOpenTime;
                // The bar shows the fraction of the slot still left: open 3600, close 7200 and now
                // 5400 give 1800 / 3600 = 0.5.
                ProgressTime.value = Convert.ToSingle(ProgressTimeShow) / Convert.ToSingle(ProgressTimeAll);
                int Hour = ProgressTimeShow / 3600;
                int Min = (ProgressTimeShow - Hour * 3600) / 60;
                int Second = ProgressTimeShow % 60;
                LblRemainTime.text = Hour.ToString() + ":" + Min.ToString() + ":" + Second.ToString();
                if (m_bShowSkelAnimation == false) {
                    string RoomFont = string.Empty;
                    if (m_sRoomType == "BJ_C3") {
                        RoomFont = "NOVICE";
                    } else if (m_sRoomType == "BJ_C4") {
                        RoomFont = "INTERMEDIATE";
                    } else if (m_sRoomType == "BJ_C5") {
                        RoomFont = "ADVANCED";
                    } else if (m_sRoomType == "BJ_C6") {
                        RoomFont = "EXPERT";
                    }

                    GameMessage.ShowSystemInfo(RoomFont + " TOURNAMENT STARTS!!!");
                    m_bShowSkelAnimation = true;
                }
                ChallengeModule ModuleChallenge = ModuleManager.Instance.GetModule<ChallengeModule>();
                if (!string.IsNullOrEmpty(m_sRoomType)) {
                    // Called on every handled second while a slot is open.
                    ModuleChallenge.CheckAskPrizePool(m_sRoomType);
                }
                PanelPrize.gameObject.SetActive(true);
                PanelTime.gameObject.SetActive(false);
            } else {
                Result = "No Game Now..";
                LblTime.text = TempData;
                PanelPrize.gameObject.SetActive(false);
                PanelTime.gameObject.SetActive(true);
            }
            // In challenge mode SetRoomCell set this label's alpha to 0.
            LblRoomName.text = Result + "\nNext\n" + TempData;
        }
    }

    public void SetRoomCell(GameDetailClass detail) {
        nFirstSetTime = System.Convert.ToInt32(Game.Instance.GetServerTime() % DAY_SECONDS);

        // A texture that ResourcesManager does not return leaves the current one in place.
        Texture Bg = ResourcesManager.Instance.GetResources(detail.sRoomBg) as Texture;
        if (Bg != null) {
            TexBG.mainTexture = Bg;
        }

        Texture Role = ResourcesManager.Instance.GetResources(detail.sRoomIcon) as Texture;
        if (Role != null) {
            TexRole.mainTexture = Role;
        }

        //设置元素
        LblRoomName.text = detail.sRoomName.ToString();
        EnterSceneName = detail.sRoomScene;

        // Challenge rooms hide the name label and keep the room type for Update's lookups; other
        // rooms replace the name with the bet range.
        if (detail.eChallengeType == GameOrChallenge.Challenge) {
            PanelChallenge.gameObject.SetActive(true);
            LblRoomName.alpha = 0;
            SkelChallenge.gameObject.SetActive(true);
            m_bIsChallenge = true;
            m_sRoomType = detail.sRoomType;
        } else {
            PanelChallenge.gameObject.SetActive(false);
            LblRoomName.alpha = 1;
            SkelNormal.gameObject.SetActive(true);
            // RoomCoinDict must hold this room type.
            List<int> roomCoins = PlayerDataModule.RoomCoinDict[detail.sRoomType];
            string MinBet = string.Empty;
            string MaxBet = string.Empty;
            int MinBetNum = roomCoins[0];
            // The maximum bet is 200 times the first coin value, and values of 1000 or more are
            // shown in whole thousands, truncated: 1500 gives "1K" and 100000 gives "100K".
            int MaxBetNum = MinBetNum * 200;
            if (MinBetNum >= 1000) {
                MinBet = "MIN BET : " + MinBetNum / 1000 + "K";
            } else {
                MinBet = "MIN BET : " + roomCoins[0];
            }
            if (MaxBetNum >= 1000) {
                MaxBet = "MAX BET : " + MaxBetNum / 1000 + "K";
            } else {
                MaxBet = "MAX BET : " + MaxBetNum;
            }
            LblRoomName.text = MinBet + "\n" + MaxBet;
        }
    }

    public void SetParticipant(UInt32 room_num) {
        // Shows five times the given count, so 7 displays as 35.
        LblParticipant.text = (room_num * 5).ToString();
    }

    public void SetPrize(UInt64 prize) {
        LblPrize.text = prize.ToString();
    }

    public void SetSkelAnimate() {
        // Restarts the non-looping "play" animation on whichever skeleton matches the room mode,
        // calling Reset before and after the loop flag and name change.
        if (m_bIsChallenge) {
            SkelChallenge.Reset();
            SkelChallenge.loop = false;
            SkelChallenge.AnimationName = "play";
            SkelChallenge.Reset();
        } else {
            SkelNormal.Reset();
            SkelNormal.loop = false;
            SkelNormal.AnimationName = "play";
            SkelNormal.Reset();
        }
    }

    public void SetTween(int index, float weidth) {
        // Starts at x 1280 and ends at index times the cell width; later cells take longer, with
        // index 3 taking 0.5 + 0.6 = 1.1 seconds.
        TPos.from = new Vector3(1280, 0, 0);
        TPos.to = new Vector3(index * weidth, 0, 0);
        TPos.duration = 0.5f + index * 0.2f;
        TPos.Play();
    }

}
