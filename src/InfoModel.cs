/*
 * Keeps the client's copy of the player's own role, items, achievements, rankings, flowers, ads,
 * head frames and profile photos, and runs the request/reply exchanges with the game server that
 * fill them. Public Do...Ask methods build a C2GS message and send it through Common.gServer.
 * Replies come back as facade notifications, and NotifyHandler sends each one by name to an
 * on...Back handler. The handler checks ErrorCode, updates this model and raises an mv_
 * notification for views. Ranking, flower, record and role replies make a second request for base
 * role info, matched through the shared Common.curRoleBaseAskType. Some replies read values saved
 * by the matching ask, and login runs once CSV loading finishes and again on every reconnect.
 */
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;
using UnityEngine;
using System;

/// <summary>
/// Registers itself with the facade on construction and receives the notifications named in
/// _noticeList through NotifyHandler.
/// </summary>
public class InfoModel : Model, INoticeResponder
{
    /// <summary>
    /// The logged-in player's role. Several handlers replace this object outright (onRoleInfoBack,
    /// the refresh replies, clearInfo), so callers should read selfRoleVO again after an update
    /// rather than keep the old reference.
    /// </summary>
    private RoleVO mSelfRoleVO = new RoleVO();
    /// <summary>
    /// Rebuilt in full by each successful battle info reply.
    /// </summary>
    private List<BsxxVO> mBsxxList = new List<BsxxVO>();
    private List<AchievementVO> mAchievementList = new List<AchievementVO>();
    /// <summary>
    /// Owned items keyed by item id. The item package reply rebuilds it, a sell reply decrements or
    /// removes one entry, and clearInfo empties it on a fresh login.
    /// </summary>
    private Dictionary<int, ItemVO> mItemDic = new Dictionary<int, ItemVO>();
    /// <summary>
    /// Filled by the game record reply. kuangId on each entry is filled in later by the base-info
    /// reply of type gamerecordvo.
    /// </summary>
    private List<GameRecordVO> mGameRecordList = new List<GameRecordVO>();
    /// <summary>
    /// The role most recently loaded by DoGetOtherRoleAsk. The dianzan and diy photo delete replies
    /// edit this same object, so they act on whichever role was loaded last.
    /// </summary>
    private RoleInfoVO mRoleInfoVO = new RoleInfoVO();
    private List<SeasonVO> mSeasonList = new List<SeasonVO>();
    /// <summary>
    /// Cleared and refilled by the photo wall reply.
    /// </summary>
    private List<DiyChangeHeadVO> mDiyHeadList = new List<DiyChangeHeadVO>();
    /// <summary>
    /// Shared by the season, daily and week rank replies. Each of them clears it first, so it holds
    /// whichever of those replies arrived last.
    /// </summary>
    private List<SeasonRankVO> mSeasonRankList = new List<SeasonRankVO>();
    /// <summary>
    /// Set only by the season rank reply. It is not part of the kuangId lookup that follows that
    /// reply.
    /// </summary>
    private SeasonRankVO mSelfSeasonRank = new SeasonRankVO();
    /// <summary>
    /// Filled by the dianzan rank reply, then completed by base info of type zanrankvo.
    /// </summary>
    private List<ZanRankVO> mZanRankList = new List<ZanRankVO>();
    /// <summary>
    /// Replaced by each team info reply. leaderkuangId is filled in afterwards by the
    /// otherteamLeadervo base-info reply.
    /// </summary>
    private OtherTeamVO mOtherTeamVO = new OtherTeamVO();
    /// <summary>
    /// Filled by the get-flower-from reply and completed by base info of type flowervo.
    /// </summary>
    private List<FlowerInfoVO> mFlowerInfoList = new List<FlowerInfoVO>();
    /// <summary>
    /// Filled by the send-flower rank reply and completed by base info of type flowerrankvo.
    /// </summary>
    private List<FlowerRankVO> mFlowerRankList = new List<FlowerRankVO>();

    /// <summary>
    /// The watch count is written by both the ad info reply and the ad watched reply. The max count
    /// and reward are written only by the ad info reply.
    /// </summary>
    private int mAdWatchNum = 0;
    private int mAdWatchMaxNum = 0;
    private int mAdWatchRmb = 0;
    /// <summary>
    /// The sign from the last successful sign reply. It stays empty until such a reply arrives.
    /// </summary>
    private string mAdSign = string.Empty;
    public InfoModel()
    {
        // C# runs field initializers before this constructor body, including those declared below
        // it, so _noticeList already exists when the model registers itself.
        Common.facade.RegisterResponder(this);
    }

    public string uploadFileId = string.Empty;
    public long lastRoleId = 0;
    /// <summary>
    /// The time value from the last power time reply. It has no unit of its own here and pairs with
    /// leftTimeTick.
    /// </summary>
    private int mLeftTime = 0;
    /// <summary>
    /// Time.realtimeSinceStartup taken when mLeftTime was stored, so callers can measure how much
    /// real time has passed since the server reported it.
    /// </summary>
    public float leftTimeTick = 0;
    /// <summary>
    /// Item id and count from the last DoSellItemAsk. onSellItemBack uses them to adjust mItemDic,
    /// because the sell reply's own fields are not read.
    /// </summary>
    private int lastSaleId = 0;
    private int lastSaleNum = 0;
    /// <summary>
    /// Id from the last DoGetAchievementRewardAsk, passed as the body of the reward success
    /// notification.
    /// </summary>
    private int lastGetId = 0;
    /// <summary>
    /// Used as a set of owned touhuan ids: every key maps to itself, and a duplicate id in a reply
    /// collapses into one entry.
    /// </summary>
    private Dictionary<int, int> mHeadKuangDic = new Dictionary<int, int>();
    /// <summary>
    /// Boards from the last successful list reply. It is cleared before each refill and is never
    /// dequeued in this class.
    /// </summary>
    public Queue<BillBoardVO> billBoardQueue = new Queue<BillBoardVO>();
    /// <summary>
    /// Filled by onFlowerStateBack with one entry per flower state reply received outside the
    /// battle window. This class never dequeues it.
    /// </summary>
    public Queue<ReceiveFlowerVO> flowerTipList = new Queue<ReceiveFlowerVO>();
    /// <summary>
    /// The code and account name from a successful SubmitValidation reply. DoSubmitPasswordAsk
    /// sends both back, and a failed validation reply resets them to empty.
    /// </summary>
    private string code = string.Empty;
    private string resetAccId = string.Empty;

    public const string NAME = "InfoModel";
    public RoleVO selfRoleVO { get { return mSelfRoleVO; } }
    public List<BsxxVO> bsxxList { get { return mBsxxList; } }
    public List<AchievementVO> achievementList { get { return mAchievementList; } }
    public Dictionary<int, ItemVO> itemDic { get { return mItemDic; } }
    public List<GameRecordVO> gameRecordList { get { return mGameRecordList; } }
    public RoleInfoVO roleInfoVOSelect { get { return mRoleInfoVO; } }
    public List<SeasonVO> seasonList { get { return mSeasonList; } }
    public List<DiyChangeHeadVO> diyHeadList { get { return mDiyHeadList; } }
    public List<SeasonRankVO> seasonRankList { get { return mSeasonRankList; } }
    public SeasonRankVO selfSeasonRank { get { return mSelfSeasonRank; } }
    public List<ZanRankVO> zanRankList { get { return mZanRankList; } }
    public OtherTeamVO otherTeamVO { get { return mOtherTeamVO; } }
    public List<FlowerInfoVO> flowerInfoList { get { return mFlowerInfoList; } }
    public List<FlowerRankVO> flowerRankList { get { return mFlowerRankList; } }


    public int adWatchNum { get { return mAdWatchNum; } }
    public int adWatchMaxNum { get { return mAdWatchMaxNum; } }
    public int adWatchRmb { get { return mAdWatchRmb; } }
    public string adSgin { get { return mAdSign; } }
    public int leftTime { get { return mLeftTime; } }
    public Dictionary<int, int> headKuangDic { get { return mHeadKuangDic; } }

    /// <summary>
    /// The notification names this model answers to, as returned by NotificationList. Keep it in
    /// step with the cases in NotifyHandler when adding or removing a message.
    /// </summary>
    private IList<string> _noticeList = new[] 
    {
        EventName.pre_load_succ,
        EventName.csvs_load_succ,
        "game_no_conention",
        EventName.remote_notice_BindRoleBack,
        EventName.remote_notice_RoleInfoBack,
        EventName.remote_notice_BattleInfoBack,
        EventName.remote_notice_ChangePicBack,
        EventName.remote_notice_LoginBack,
        EventName.remote_notice_GetNicknameBack,
        EventName.remote_notice_CreateRoleBack,
        EventName.remote_notice_GetOtherRoleBack,
        EventName.remote_notice_ChangePassword,
        EventName.remote_notice_ChangeEquipBack,
        EventName.remote_notice_SessionExpire,
        EventName.remote_notice_RefreshRoleInfoBack,
        EventName.remote_notice_RefreshEquipsBack,
        EventName.remote_notice_RefreshCharacterBack,
        EventName.remote_notice_ChangeIpStateBack,
        EventName.remote_notice_GetAchievementBack,
        EventName.remote_notice_GetAchievementRewardBack,
        EventName.remote_notice_GetItemPackageBack,
        EventName.remote_notice_BuyPowerBack,
        EventName.remote_notice_GetServerIdBack,
        EventName.remote_notice_GetValidationBack,
        EventName.remote_notice_SubmitValidationBack,
        EventName.remote_notice_SubmitPasswordBack,
        EventName.remote_notice_GetShareCoinBack,
        EventName.remote_notice_BindValidationBack,
        EventName.remote_notice_RegisterValidationBack,
        EventName.remote_notice_SellItemBack,
        EventName.remote_notice_ChangeSexBack,
        EventName.remote_notice_ChangeDiyPicIdBack,
        EventName.remote_notice_ChangeCosDiyPicIdBack,
        EventName.remote_notice_GetPowerTimeBack,
        EventName.remote_notice_ChangeNickNameBack,
        EventName.remote_notice_GetTSTCode,
        EventName.remote_notice_DeleteDiyPicIdBack,
        EventName.remote_notice_GetGameRecord,
        EventName.remote_notice_DianzanBack,
        EventName.remote_notice_GetSeasonInfoBack,
        EventName.remote_notice_UploadSuccess,
        EventName.remote_notice_GetReplacePhotoWallBack,
        EventName.remote_notice_GetSeasonRankBack,
        EventName.remote_notice_ArrowFlagBack,
        EventName.remote_notice_GetDailyRankBack,
        EventName.remote_notice_GetWeekRankBack,
        EventName.remote_notice_GetDianzanRankBack,
        EventName.gm_get_ip_succ,
        EventName.gm_get_lbs_succ,
        EventName.vv_img_del,
        EventName.vv_img_down,
        EventName.GM_NEED_GET_LBS,
        EventName.remote_notice_GetOtherRoleTeamInfoBack,
        EventName.mm_top_show_tip,
        EventName.remote_notice_SendFlowerBack,
        EventName.remote_notice_GetFlowerFromBack,
        EventName.remote_notice_GetSendFlowerRankBack,
        EventName.remote_notice_BuyFlowerBack,
        EventName.remote_notice_GameInitBack,
        EventName.remote_notice_AdvertisementWatchedBack,
        EventName.remote_notice_AdvertisementBack,
        EventName.remote_notice_GetAdvertisementSignBack,
        EventName.remote_notice_FlowerStateBack,
        EventName.remote_notice_DoubleFriendPingbiBack,
        EventName.remote_notice_GetMyTouhuanListBack,
        EventName.remote_notice_ChangeTouhuanBack,
        EventName.remote_notice_GetOtherRoleBaseInfoListBack,
        EventName.remote_notice_GetXiaohaoSafeCodeBack,
        EventName.remote_notice_VerifyXiaohaoBack,
        EventName.remote_notice_PopUpXiaohaoWinBack,
        EventName.remote_notice_GetBillBoardListBack
    };

    public IList<string> NotificationList()
    {
        // Returns the same list instance every time; it is not a copy.
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        // Routes by notification name. Each case casts the body with as, which gives null when the
        // body is a different type, and a name with no case is ignored.
        switch (note.Type)
        {
            case EventName.pre_load_succ: initGameData(); break;
            case EventName.csvs_load_succ: checkLogin(); break;
            case EventName.remote_notice_BindRoleBack: onBindRoleBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_RoleInfoBack: onRoleInfoBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_BattleInfoBack: onBattleInfoBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_ChangePicBack: onChangePicBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_LoginBack: onLoginBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetNicknameBack: onGetNicknameBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_CreateRoleBack: onCreateRoleBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetOtherRoleBack: onGetOtherRoleBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_ChangePassword: onChangePassword(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_ChangeEquipBack: onChangeEquipBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_SessionExpire: onSessionExpire(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_RefreshRoleInfoBack: onRefreshRoleInfoBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_RefreshEquipsBack: onRefreshEquipsBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_RefreshCharacterBack: onRefreshCharacterBack(note.Body as RemoteMessageVO); break;
            // Matches the literal string in _noticeList. onContention takes no body.
            case "game_no_conention": onContention(); break;
            case EventName.remote_notice_ChangeIpStateBack: onChangeIpStateBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetAchievementBack: onGetAchievementBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetAchievementRewardBack: onGetAchievementRewardBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetItemPackageBack: onGetItemPkgSucc(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_BuyPowerBack: onBuyPowerBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetServerIdBack: onGetServerIdBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetValidationBack: onGetValidationBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_SubmitValidationBack: onSubmitValidationBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_SubmitPasswordBack: onSubmitPasswordBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetShareCoinBack: onGetShareCoinBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_BindValidationBack: onBindValidationBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_RegisterValidationBack: onRegisterValidationBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_SellItemBack: onSellItemBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_ChangeSexBack: onChangeSexBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_ChangeDiyPicIdBack: onChangeDiyPicIdBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetPowerTimeBack: onGetPowerTimeBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_ChangeNickNameBack: onChangeNickNameBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetTSTCode: onGetTSTCode(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_DeleteDiyPicIdBack: onDeleteDiyPicIdBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_ChangeCosDiyPicIdBack: onChangeCosDiyPicIdBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetGameRecord: onGetGameRecord(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_DianzanBack: onDianzanBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetSeasonInfoBack: onSeasonInfoBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_UploadSuccess: onUploadSuccess(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetReplacePhotoWallBack: onGetReplacePhotoWallBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetSeasonRankBack: onGetSeasonRankBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_ArrowFlagBack: onArrowFlagBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetDailyRankBack: onGetDailyRankBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetWeekRankBack: onGetWeekRankBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetDianzanRankBack: onGetDianzanRankBack(note.Body as RemoteMessageVO); break;
            // These IP, LBS and tip events carry no body, or a string for vv_img_del and
            // vv_img_down, so they are not cast to RemoteMessageVO.
            case EventName.gm_get_ip_succ: ongetIpSucc(); break;
            case EventName.GM_NEED_GET_LBS: onNeedGetLbs(); break;
            case EventName.gm_get_lbs_succ: onGetLbsSucc(); break;
            case EventName.vv_img_del: onDel(note.Body as string); break;
            case EventName.vv_img_down: onDown(note.Body as string); break;
            case EventName.remote_notice_GetOtherRoleTeamInfoBack: onGetOtherRoleTeamInfoBack(note.Body as RemoteMessageVO); break;
            case EventName.mm_top_show_tip: onMMTopShowTip(); break;
            case EventName.remote_notice_SendFlowerBack: onSendFlowerBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetFlowerFromBack: onGetFlowerFromBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetSendFlowerRankBack: onGetSendFlowerRankBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_BuyFlowerBack: onBuyFlowerBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GameInitBack: onGameInitBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_AdvertisementBack: onAdvertisementBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_AdvertisementWatchedBack: onAdvertisementWatchedBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetAdvertisementSignBack: onGetAdvertisementSignBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_FlowerStateBack: onFlowerStateBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_DoubleFriendPingbiBack: onDoubleFriendPingbiBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetMyTouhuanListBack: onGetTouhuanListBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_ChangeTouhuanBack: onChangeTouhuanBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetOtherRoleBaseInfoListBack: onGetOtherRoleBaseInfoListBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetXiaohaoSafeCodeBack: onGetAuthCodeBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_VerifyXiaohaoBack: onCheckAuthBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_PopUpXiaohaoWinBack: onPopUpXiaohaoWinBack(note.Body as RemoteMessageVO); break;
            case EventName.remote_notice_GetBillBoardListBack: onGetBillBoardListBack(note.Body as RemoteMessageVO); break;
        }
    }

    /// <summary>
    /// Replaces the board queue with the boards in a successful reply, keeping their order, then
    /// asks views to show them if any exist. A failed reply leaves the old queue unchanged.
    /// </summary>
    private void onGetBillBoardListBack(RemoteMessageVO data)
    {
        GS2CGetBillBoardListBack m = data.MsgData as GS2CGetBillBoardListBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Clearing first means boards from an earlier reply are not shown a second time next
            // to the new ones.
            billBoardQueue.Clear();
            for (int i = 0; i < m.billBoardList.Count; i++)
            {
                BillBoardVO newBoard = BillBoardVO.Parse(m.billBoardList[i]);
                billBoardQueue.Enqueue(newBoard);
            }

            // 检查是否需要打开alert
            checkNeedOpenBoardPop();
        }
    }

    public void DoGetBillBoardListAsk()
    {
        C2GSGetBillBoardListAsk msg = new C2GSGetBillBoardListAsk();
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Public so callers can send the notification again later while boards are still queued. With
    /// an empty queue it does nothing.
    /// </summary>
    public void checkNeedOpenBoardPop()
    {
        if (billBoardQueue.Count > 0)
        {
            Common.facade.SendNotification(EventName.mv_bill_board_list_succ);
        }
    }

    ////////////////
    ///投桃数据///////
    ///////////////
    private void onGetTouhuanListBack(RemoteMessageVO data)
    {
        // Rebuilds the set of owned touhuan ids from the reply. For example, [3, 5, 3] gives the
        // keys 3 and 5.
        GS2CGetMyTouhuanListBack m = data.MsgData as GS2CGetMyTouhuanListBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mHeadKuangDic.Clear();
            for (int i = 0; i < m.touhuanList.Count; i++)
            {
                int touhuanId = m.touhuanList[i];
                mHeadKuangDic[touhuanId] = touhuanId;
            }

            Common.facade.SendNotification(EventName.mv_get_my_tou_huan_list_succ);
        }
    }

    public void DoGetTouhuanListAsk()
    {
        C2GSGetMyTouhuanListAsk msg = new C2GSGetMyTouhuanListAsk();
        Common.gServer.SendMsg(msg);
    }

    private void onChangeTouhuanBack(RemoteMessageVO data)
    {
        GS2CChangeTouhuanBack m = data.MsgData as GS2CChangeTouhuanBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Only signals success. Owned touhuan ids are refreshed only by a later
            // DoGetTouhuanListAsk.
            Common.facade.SendNotification(EventName.mv_change_tou_huan_succ);
        }
    }

    public void DoChangeTouhuanAsk(int touhuanId)
    {
        C2GSChangeTouhuanAsk msg = new C2GSChangeTouhuanAsk(touhuanId);
        Common.gServer.SendMsg(msg);
    }

    private void onDoubleFriendPingbiBack(RemoteMessageVO data)
    {

    }

    public void DoDoubleFriendPingbiAsk(int state)
    {
        C2GSDoubleFriendPingbiAsk msg = new C2GSDoubleFriendPingbiAsk(state);
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Each successful flower state reply queues one ReceiveFlowerVO and opens the ReceiveFlowerPop
    /// window on the left flower layer.
    /// </summary>
    private void onFlowerStateBack(RemoteMessageVO data)
    {
        GS2CFlowerStateBack m = data.MsgData as GS2CFlowerStateBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // While the battle window is up the reply is dropped, not held back: nothing is queued
            // and no popup opens.
            if (Common.isInBattleWin == false)
            {
                ReceiveFlowerVO vo = ReceiveFlowerVO.Parse(m);
                flowerTipList.Enqueue(vo);
                Common.ui.OpenPopUpWindow("UI/Common/ReceiveFlowerPop", Common.ui.left_flower_Layer, null, false);
            }
        }
    }

    ///////////
    //广告相关//
    /////////
    private void onGetAdvertisementSignBack(RemoteMessageVO data)
    {
        GS2CGetAdvertisementSignBack m = data.MsgData as GS2CGetAdvertisementSignBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Stores the sign for later use. Views learn that it arrived through
            // mv_get_ad_sgin_succ.
            mAdSign = m.sign;
            Common.facade.SendNotification(EventName.mv_get_ad_sgin_succ);
        }
    }

    public void DoGetAdvertisementSignAsk()
    {
        C2GSGetAdvertisementSignAsk msg = new C2GSGetAdvertisementSignAsk();
        Common.gServer.SendMsg(msg);
    }

    private void onAdvertisementWatchedBack(RemoteMessageVO data)
    {
        GS2CAdvertisementWatchedBack m = data.MsgData as GS2CAdvertisementWatchedBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Only the watch count is refreshed here. The max count and reward keep the values
            // from the last ad info reply.
            mAdWatchNum = m.count;
            Common.facade.SendNotification(EventName.mv_ad_watch_succ);
        }
    }

    /// <summary>
    /// The sgin and time arguments are passed to the message unchanged. This method keeps no state.
    /// </summary>
    public void DoAdvertisementWatchedAsk(string sgin, string time)
    {
        C2GSAdvertisementWatchedAsk msg = new C2GSAdvertisementWatchedAsk(sgin, time);
        Common.gServer.SendMsg(msg);
    }
    private void onAdvertisementBack(RemoteMessageVO data)
    {
        GS2CAdvertisementBack m = data.MsgData as GS2CAdvertisementBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Refreshes all three ad values together, so views reading adWatchNum against
            // adWatchMaxNum see one consistent reply.
            mAdWatchNum = m.count;
            mAdWatchRmb = m.reward;
            mAdWatchMaxNum = m.maxCount;
            Common.facade.SendNotification(EventName.mv_ad_num_succ);
        }
    }

    public void DoAdvertisementAsk()
    {
        C2GSAdvertisementAsk msg = new C2GSAdvertisementAsk();
        Common.gServer.SendMsg(msg);
    }

    ////////////
    //game init//
    ///////////
    private void onGameInitBack(RemoteMessageVO data)
    {
        GS2CGameInitBack m = data.MsgData as GS2CGameInitBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {

        }
    }

    /// <summary>
    /// Runs on pre_load_succ, before login, and always reports the platform as "android".
    /// </summary>
    private void initGameData()
    {
        string platform = "android";
        Common.gServer.SendMsg(new C2GSGameInitAsk(platform));
    }


    private void onBuyFlowerBack(RemoteMessageVO data)
    {
        GS2CBuyFlowerBack m = data.MsgData as GS2CBuyFlowerBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(EventName.mv_buy_flower_succ);
        }
    }

    public void DoBuyFlowerAsk(int num)
    {
        C2GSBuyFlowerAsk msg = new C2GSBuyFlowerAsk(num);
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Two steps: store the rank rows and collect their role ids, then request base info.
    /// mv_get_send_flower_rank_succ is sent only when the flowerrankvo base-info reply arrives.
    /// </summary>
    private void onGetSendFlowerRankBack(RemoteMessageVO data)
    {
        GS2CGetSendFlowerRankBack m = data.MsgData as GS2CGetSendFlowerRankBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mFlowerRankList.Clear();
            List<long> roleIds = new List<long>();
            for (int i = 0; i < m.SendFlowerRank.Count; i++)
            {
                FlowerRankVO vo = FlowerRankVO.Parse(m.SendFlowerRank[i]);
                mFlowerRankList.Add(vo);
                roleIds.Add(vo.roleId);
            }

            // The rows already in mFlowerRankList have no kuangId until the base-info reply fills
            // it in.
            getOtherRoleBaseInfoAsk(roleIds, EnumRoleBaseAsk.flowerrankvo);
        }
    }

    public void DoGetSendFlowerRankAsk(int rankType)
    {
        C2GSGetSendFlowerRankAsk msg = new C2GSGetSendFlowerRankAsk(rankType);
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Same two-step pattern as the flower rank. The list is ready for views only after
    /// mv_get_flower_from_succ, which the flowervo base-info reply sends.
    /// </summary>
    private void onGetFlowerFromBack(RemoteMessageVO data)
    {
        GS2CGetFlowerFromBack m = data.MsgData as GS2CGetFlowerFromBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mFlowerInfoList.Clear();
            List<long> roleIds = new List<long>();
            for (int i = 0; i < m.SendFlowerList.Count; i++)
            {
                FlowerInfoVO vo = FlowerInfoVO.Parse(m.SendFlowerList[i]);
                mFlowerInfoList.Add(vo);
                roleIds.Add(vo.roleId);
            }

            getOtherRoleBaseInfoAsk(roleIds, EnumRoleBaseAsk.flowervo);
        }
    }

    public void DoGetFlowerFromAsk(long roleId)
    {
        C2GSGetFlowerFromAsk msg = new C2GSGetFlowerFromAsk(roleId);
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Records which list the next base-info reply belongs to, then sends the role ids. There is
    /// one shared type slot, so a reply is routed by the type set most recently, whichever request
    /// it answers.
    /// </summary>
    private void getOtherRoleBaseInfoAsk(List<long> roleIds, EnumRoleBaseAsk type)
    {
        // Set before sending so the type is already in place if the reply comes back quickly.
        Common.curRoleBaseAskType = type;
        C2GSGetOtherRoleBaseInfoListAsk msg = new C2GSGetOtherRoleBaseInfoListAsk(roleIds);
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Copies kuangId from each returned base-info entry onto the matching rows of the list named
    /// by Common.curRoleBaseAskType, then raises that list's success notification. On a failed
    /// reply nothing is copied and no notification is sent.
    /// </summary>
    private void onGetOtherRoleBaseInfoListBack(RemoteMessageVO data)
    {
        GS2CGetOtherRoleBaseInfoListBack m = data.MsgData as GS2CGetOtherRoleBaseInfoListBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Each branch resets the type to none before doing its work, so every later if fails
            // and a single reply runs at most one branch.
            if (Common.curRoleBaseAskType == EnumRoleBaseAsk.flowervo)
            {
                Common.curRoleBaseAskType = EnumRoleBaseAsk.none;
                for (int i = 0; i < m.roleBaseList.Count; i++)
                {
                    RoleBaseInfoVO vo = RoleBaseInfoVO.Parse(m.roleBaseList[i]);
                    // There is no break here, so every flower row with the same roleId gets the
                    // kuangId. A sender listed three times has all three rows updated.
                    for (int j = 0; j < mFlowerInfoList.Count; j++)
                    {
                        FlowerInfoVO flowerInfo = mFlowerInfoList[j];
                        if (flowerInfo.roleId == vo.roleId)
                        {
                            flowerInfo.kuangId = vo.kuangId;
                        }
                    }
                }
                Common.facade.SendNotification(EventName.mv_get_flower_from_succ);
            }

            if (Common.curRoleBaseAskType == EnumRoleBaseAsk.seasonrankvo)
            {
                Common.curRoleBaseAskType = EnumRoleBaseAsk.none;
                for (int i = 0; i < m.roleBaseList.Count; i++)
                {
                    RoleBaseInfoVO vo = RoleBaseInfoVO.Parse(m.roleBaseList[i]);
                    // Stops at the first match. For rows with roleIds [7, 7, 9] and base info for
                    // 7, only the first row gets the kuangId.
                    for (int j = 0; j < mSeasonRankList.Count; j++)
                    {
                        SeasonRankVO player = mSeasonRankList[j];
                        if (player.roleId == vo.roleId)
                        {
                            player.kuangId = vo.kuangId;
                            break;
                        }
                    }
                }
                Common.facade.SendNotification(EventName.mv_get_season_rank_succ);
            }

            // Same merge into mSeasonRankList as seasonrankvo. It only announces a different
            // notification, which is the one the daily and week rank replies lead to.
            if (Common.curRoleBaseAskType == EnumRoleBaseAsk.seasonranksubtab)
            {
                Common.curRoleBaseAskType = EnumRoleBaseAsk.none;
                for (int i = 0; i < m.roleBaseList.Count; i++)
                {
                    RoleBaseInfoVO vo = RoleBaseInfoVO.Parse(m.roleBaseList[i]);
                    for (int j = 0; j < mSeasonRankList.Count; j++)
                    {
                        SeasonRankVO player = mSeasonRankList[j];
                        if (player.roleId == vo.roleId)
                        {
                            player.kuangId = vo.kuangId;
                            break;
                        }
                    }
                }
                Common.facade.SendNotification(EventName.mv_get_season_subtype_rank_succ);
            }

            if (Common.curRoleBaseAskType == EnumRoleBaseAsk.zanrankvo)
            {
                Common.curRoleBaseAskType = EnumRoleBaseAsk.none;
                for (int i = 0; i < m.roleBaseList.Count; i++)
                {
                    RoleBaseInfoVO vo = RoleBaseInfoVO.Parse(m.roleBaseList[i]);
                    for (int j = 0; j < mZanRankList.Count; j++)
                    {
                        ZanRankVO zanInfo = mZanRankList[j];
                        if (zanInfo.roleId == vo.roleId)
                        {
                            zanInfo.kuangId = vo.kuangId;
                            break;
                        }
                    }
                }
                Common.facade.SendNotification(EventName.mv_get_dian_zan_rank_succ);
            }

            if (Common.curRoleBaseAskType == EnumRoleBaseAsk.flowerrankvo)
            {
                Common.curRoleBaseAskType = EnumRoleBaseAsk.none;
                for (int i = 0; i < m.roleBaseList.Count; i++)
                {
                    RoleBaseInfoVO vo = RoleBaseInfoVO.Parse(m.roleBaseList[i]);
                    for (int j = 0; j < mFlowerRankList.Count; j++)
                    {
                        FlowerRankVO flowerInfo = mFlowerRankList[j];
                        if (flowerInfo.roleId == vo.roleId)
                        {
                            flowerInfo.kuangId = vo.kuangId;
                            break;
                        }
                    }
                }
                Common.facade.SendNotification(EventName.mv_get_send_flower_rank_succ);
            }

            // Only the team leader's base info is requested, so only leaderkuangId is set.
            if (Common.curRoleBaseAskType == EnumRoleBaseAsk.otherteamLeadervo)
            {
                Common.curRoleBaseAskType = EnumRoleBaseAsk.none;
                for (int i = 0; i < m.roleBaseList.Count; i++)
                {
                    RoleBaseInfoVO vo = RoleBaseInfoVO.Parse(m.roleBaseList[i]);
                    if (vo.roleId == mOtherTeamVO.leaderId)
                    {
                        mOtherTeamVO.leaderkuangId = vo.kuangId;
                    }
                }
                Common.facade.SendNotification(EventName.mv_get_other_role_teaminfo_succ);
            }

            // Completes the role loaded by onGetOtherRoleBack. mv_get_other_role_succ is sent only
            // here, after kuangId is filled in.
            if (Common.curRoleBaseAskType == EnumRoleBaseAsk.roleinfovo)
            {
				Common.curRoleBaseAskType = EnumRoleBaseAsk.none;
                for (int i = 0; i < m.roleBaseList.Count; i++)
                {
                    RoleBaseInfoVO vo = RoleBaseInfoVO.Parse(m.roleBaseList[i]);
                    if (vo.roleId == mRoleInfoVO.roleId)
                    {
                        mRoleInfoVO.kuangId = vo.kuangId;
                    }
                }
                Common.facade.SendNotification(EventName.mv_get_other_role_succ);
            }

            // Stops at the first record per roleId. Records sharing a roleId after the first keep
            // their parsed kuangId.
            if (Common.curRoleBaseAskType == EnumRoleBaseAsk.gamerecordvo)
            {
                Common.curRoleBaseAskType = EnumRoleBaseAsk.none;
                for (int i = 0; i < m.roleBaseList.Count; i++)
                {
                    RoleBaseInfoVO vo = RoleBaseInfoVO.Parse(m.roleBaseList[i]);
                    for (int j = 0; j < mGameRecordList.Count; j++)
                    {
                        GameRecordVO game = mGameRecordList[j];
                        if (game.roleId == vo.roleId)
                        {
                            game.kuangId = vo.kuangId;
                            break;
                        }
                    }
                }
                Common.facade.SendNotification(EventName.mv_get_game_record_succ);
            }
        }
    }

    private void onSendFlowerBack(RemoteMessageVO data)
    {
        GS2CSendFlowerBack m = data.MsgData as GS2CSendFlowerBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(EventName.mv_send_flower_succ);
        }
    }

    public void DoSendFlowerAsk(long roleid, int num)
    {
        C2GSSendFlowerAsk msg = new C2GSSendFlowerAsk(roleid, num);
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Pending top popups, each a Hashtable of values for the window plus a "gwin" key holding the
    /// window path. onRefreshRoleInfoBack fills it.
    /// </summary>
    private Queue<Hashtable> gwinListShows = new Queue<Hashtable>();

    /// <summary>
    /// Opens at most one queued popup per mm_top_show_tip notification, passing the whole Hashtable
    /// as the window's data. An empty queue does nothing.
    /// </summary>
    private void onMMTopShowTip()
    {
        if (gwinListShows.Count > 0)
        {
            Hashtable inf = gwinListShows.Dequeue();
            string gwin = inf["gwin"].ToString();
            Common.ui.OpenSysPopupWin(gwin, Common.ui.topTweenLayer, inf, 0, false);
        }
    }

    /// <summary>
    /// Replaces the stored team, then asks for its leader's base info. Views are told only when
    /// that second reply arrives.
    /// </summary>
    private void onGetOtherRoleTeamInfoBack(RemoteMessageVO data)
    {
        GS2CGetOtherRoleTeamInfoBack m = data.MsgData as GS2CGetOtherRoleTeamInfoBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            List<long> roleIds = new List<long>();
            mOtherTeamVO = OtherTeamVO.Parse(m.teamInfo);
            roleIds.Add(mOtherTeamVO.leaderId);
            getOtherRoleBaseInfoAsk(roleIds, EnumRoleBaseAsk.otherteamLeadervo);
        }
    }

    public void DoGetOtherRoleTeamInfoAsk(long roleId)
    {
        C2GSGetOtherRoleTeamInfoAsk msg = new C2GSGetOtherRoleTeamInfoAsk(roleId);
        Common.gServer.SendMsg(msg);
    }

    ///////////////////
    /// Team//////////
    ///////////////////
    private void onExitTeamBack(RemoteMessageVO data)
    {
        
    }

    public void DoExitTeamAsk(string id)
    {
        Common.gServer.SendMsg(new C2GSExitTeamAsk());
    }

    private void onNeedGetLbs()
    {
        Common.lbsInfo.getLbs();
    }

    /// <summary>
    /// Both image events go through DoDownloadRecordAsk with the event body as the file id: opt 1
    /// for vv_img_del and opt 0 for vv_img_down.
    /// </summary>
    private void onDel(string id)
    {
        DoDownloadRecordAsk(id, 1);
    }

    private void onDown(string id)
    {
        DoDownloadRecordAsk(id, 0);
    }

    public void DoDownloadRecordAsk(string fileId, int opt)
    {
        Common.gServer.SendMsg(new C2GSDownloadRecordAsk(fileId, opt));
    }

    /// <summary>
    /// With country "CN" an LBS lookup is started as well. The address is sent right away either
    /// way, and onGetLbsSucc sends it again once the lookup finishes.
    /// </summary>
    private void ongetIpSucc()
    {
        if (Common.country_id == "CN")
        {
            Common.lbsInfo.getLbs();
        }
        DoSetAddrAsk();
    }

    private void onGetLbsSucc()
    {
        DoSetAddrAsk();
    }

    ////////////////
    /////风云榜//////
    ///////////////

    private void onGetDianzanRankBack(RemoteMessageVO data)
    {
        // Rows come from the reply's dailyScore field for every rank type. kuangId is added by the
        // zanrankvo base-info reply, which also sends mv_get_dian_zan_rank_succ.
        GS2CGetDianzanRankBack m = data.MsgData as GS2CGetDianzanRankBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mZanRankList.Clear();
            List<long> roleIds = new List<long>();
            for (int i = 0; i < m.dailyScore.Count; i++)
            {
                ZanRankVO vo = ZanRankVO.Parse(m.dailyScore[i]);
                mZanRankList.Add(vo);
                roleIds.Add(vo.roleId);
            }

            getOtherRoleBaseInfoAsk(roleIds, EnumRoleBaseAsk.zanrankvo);
        }
    }

    public void DoGetDianzanRankAsk(int type)
    {
        C2GSGetDianzanRankAsk msg = new C2GSGetDianzanRankAsk(type);
        Common.gServer.SendMsg(msg);
    }

    ////////////////
    /////赛季主角//////
    ///////////////
    private void onArrowFlagBack(RemoteMessageVO data)
    {
    }

    public void DoArrowFlagAsk(int show)
    {
        C2GSArrowFlagAsk msg = new C2GSArrowFlagAsk(show);
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Daily rows replace the shared season rank list. They are tagged seasonranksubtab, so views
    /// get mv_get_season_subtype_rank_succ rather than the season notification.
    /// </summary>
    private void onGetDailyRankBack(RemoteMessageVO data)
    {
        GS2CGetDailyRankBack m = data.MsgData as GS2CGetDailyRankBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mSeasonRankList.Clear();
            List<long> roleIds = new List<long>();
            for (int i = 0; i < m.dailyScore.Count; i++)
            {
                SeasonRankVO vo = SeasonRankVO.Parse(m.dailyScore[i]);
                mSeasonRankList.Add(vo);
                roleIds.Add(vo.roleId);
            }
            getOtherRoleBaseInfoAsk(roleIds, EnumRoleBaseAsk.seasonranksubtab);
        }
    }

    public void DoGetDailyRankAsk()
    {
        C2GSGetDailyRankAsk msg = new C2GSGetDailyRankAsk();
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Week rows replace the same shared list as daily rows and are announced through the same
    /// subtype notification.
    /// </summary>
    private void onGetWeekRankBack(RemoteMessageVO data)
    {
        GS2CGetWeekRankBack m = data.MsgData as GS2CGetWeekRankBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mSeasonRankList.Clear();
            List<long> roleIds = new List<long>();
            for (int i = 0; i < m.weekScore.Count; i++)
            {
                SeasonRankVO vo = SeasonRankVO.Parse(m.weekScore[i]);
                mSeasonRankList.Add(vo);
                roleIds.Add(vo.roleId);
            }

            getOtherRoleBaseInfoAsk(roleIds, EnumRoleBaseAsk.seasonranksubtab);
        }
    }

    public void DoGetWeekRankAsk()
    {
        C2GSGetWeekRankAsk msg = new C2GSGetWeekRankAsk();
        Common.gServer.SendMsg(msg);
    }


    /// <summary>
    /// Stores the player's own entry apart from the list, then replaces the list and requests base
    /// info for the listed roles only.
    /// </summary>
    private void onGetSeasonRankBack(RemoteMessageVO data)
    {
        GS2CGetSeasonRankBack m = data.MsgData as GS2CGetSeasonRankBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mSelfSeasonRank = SeasonRankVO.Parse(m.mySeasonInfo);
            mSeasonRankList.Clear();
            List<long> roleIds = new List<long>();
            for (int i = 0; i < m.seasonInfo.Count; i++)
            {
                SeasonRankVO vo = SeasonRankVO.Parse(m.seasonInfo[i]);
                mSeasonRankList.Add(vo);
                roleIds.Add(vo.roleId);
            }
            getOtherRoleBaseInfoAsk(roleIds, EnumRoleBaseAsk.seasonrankvo);
        }
    }

    public void DoGetSeasonRankAsk()
    {
        C2GSGetSeasonRankAsk msg = new C2GSGetSeasonRankAsk();
        Common.gServer.SendMsg(msg);
    }

    ////////////////
    ///赛季头像->//////
    ///////////////
    private void onGetReplacePhotoWallBack(RemoteMessageVO data)
    {
        // The list is rebuilt only on success, but mv_get_replace_photo_wall_succ is sent either
        // way. On a failed reply views get the old list.
        GS2CGetReplacePhotoWallBack m = data.MsgData as GS2CGetReplacePhotoWallBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mDiyHeadList.Clear();
            for (int i = 0; i < m.cosPicList.Count; i++)
            {
                DiyChangeHeadVO vo = DiyChangeHeadVO.Parse(m.cosPicList[i]);
                mDiyHeadList.Add(vo);
            }
        }
        Common.facade.SendNotification(EventName.mv_get_replace_photo_wall_succ);
    }

    public void DoGetReplacePhotoWallAsk()
    {
        C2GSGetReplacePhotoWallAsk msg = new C2GSGetReplacePhotoWallAsk();
        Common.gServer.SendMsg(msg);
    }


    private void onChangeCosDiyPicIdBack(RemoteMessageVO data)
    {
        GS2CChangeCosDiyPicIdBack m = data.MsgData as GS2CChangeCosDiyPicIdBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(EventName.mv_cos_diy_head_change_succ);
        }
    }

    /// <summary>
    /// The diy file id is sent as given. The success reply only signals views and does not change
    /// stored data.
    /// </summary>
    public void DoChangeCosDiyPicIdAsk(string diyFileId)
    {
        C2GSChangeCosDiyPicIdAsk msg = new C2GSChangeCosDiyPicIdAsk(diyFileId);
        Common.gServer.SendMsg(msg);
    }

    private void onUploadSuccess(RemoteMessageVO data)
    {
        GS2CUploadSuccess m = data.MsgData as GS2CUploadSuccess;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(EventName.mv_upload_success_succ);
        }
    }

    /// <summary>
    /// Tells the server that the file with this id finished uploading. onUploadSuccess only signals
    /// views.
    /// </summary>
    public void DoUploadInfoSucc(string fileId)
    {
        C2GSUploadSuccess msg = new C2GSUploadSuccess(fileId);
        Common.gServer.SendMsg(msg);
    }


    ////////////////
    ///赛季查询//////
    ///////////////
    private void onSeasonInfoBack(RemoteMessageVO data)
    {
        // Replaces the season list with the parsed seasons in reply order.
        GS2CGetSeasonInfoBack m = data.MsgData as GS2CGetSeasonInfoBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mSeasonList.Clear();
            for (int i = 0; i < m.seasonInfo.Count; i++)
            {
                mSeasonList.Add(SeasonVO.Parse(m.seasonInfo[i]));
            }
            Common.facade.SendNotification(EventName.mv_get_season_info_succ);
        }
    }

    public void DoSeasonInfoAsk(long roleId)
    {
        C2GSGetSeasonInfoAsk msg = new C2GSGetSeasonInfoAsk(roleId);
        Common.gServer.SendMsg(msg);
    }

    ////////////////
    ///////////////
    //点赞
    ///////////////
    private void onDianzanBack(RemoteMessageVO data)
    {
        // Writes the new dianzan state and count onto the role loaded last through
        // DoGetOtherRoleAsk, not onto the player's own role.
        GS2CDianzanBack m = data.MsgData as GS2CDianzanBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            roleInfoVOSelect.zanstate = m.state;
            roleInfoVOSelect.zannum = m.count;
            Common.facade.SendNotification(EventName.mv_dian_zan_succ);
        }
        else
        {
            Common.facade.SendNotification(EventName.mv_dian_zan_fail);
        }

    }

    //////////////
    //点赞
    /////////////
    public void DoDianzanAsk(long roleid, int state)
    {
        C2GSDianzanAsk msg = new C2GSDianzanAsk(roleid, state);
        Common.gServer.SendMsg(msg);
    }

    private void onGetGameRecord(RemoteMessageVO data)
    {
        // Every record gets the reply's single sex value. The records are then completed with
        // kuangId by the gamerecordvo base-info request.
        GS2CGetGameRecord m = data.MsgData as GS2CGetGameRecord;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mGameRecordList.Clear();
            List<long> roleIds = new List<long>();
            for (int i = 0; i < m.gameRecord.Count; i++)
            {
                GameRecordVO vo = GameRecordVO.Parse(m.gameRecord[i]);
                vo.sex = m.sex;
                mGameRecordList.Add(vo);
                roleIds.Add(vo.roleId);
            }
            getOtherRoleBaseInfoAsk(roleIds, EnumRoleBaseAsk.gamerecordvo);
        }
    }

    public void DoGetGameRecordAsk(long roleId)
    {
        C2GSGetGameRecordAsk msg = new C2GSGetGameRecordAsk(roleId);
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Photo id given to the last DoDeleteDiyPicIdAsk, read by its reply to find the entry to
    /// remove.
    /// </summary>
    private string diyFileId = string.Empty;

    /// <summary>
    /// On success removes the first photo with the saved id from the loaded role's photo list and
    /// clears the saved id. If no entry matches, the list stays as it was.
    /// </summary>
    private void onDeleteDiyPicIdBack(RemoteMessageVO data)
    {
        GS2CDeleteDiyPicIdBack m = data.MsgData as GS2CDeleteDiyPicIdBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            for (int i = 0; i < roleInfoVOSelect.photoLists.Count; i++)
            {
                if (roleInfoVOSelect.photoLists[i].diyPhotoId == diyFileId)
                {
                    roleInfoVOSelect.photoLists.RemoveAt(i);
                    break;
                }
            }
            diyFileId = string.Empty;
            Common.facade.SendNotification(EventName.mv_delete_diy_picid_succ);
        }
        else
        {
            Common.facade.SendNotification(EventName.mv_delete_diy_picid_fail);
        }
    }

    /// <summary>
    /// Saves the id before sending, so the reply handler knows which photo was deleted.
    /// </summary>
    public void DoDeleteDiyPicIdAsk(string diyPicId)
    {
        diyFileId = diyPicId;
        C2GSDeleteDiyPicIdAsk msg = new C2GSDeleteDiyPicIdAsk(diyPicId);
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Stores the returned app id and sign on Common for later use, and passes the reply's diyPicId
    /// to listeners as the notification body.
    /// </summary>
    private void onGetTSTCode(RemoteMessageVO data)
    {
        GS2CGetTSTCode m = data.MsgData as GS2CGetTSTCode;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.AccessAppId = m.appId;
            Common.AccessKeySign = m.sign;
            Common.facade.SendNotification(EventName.mv_get_tst_code_succ, m.diyPicId);
        }
    }

    public void DoGetTSTCodeAsk()
    {
        C2GSGetTSTCode msg = new C2GSGetTSTCode();
        Common.gServer.SendMsg(msg);
    }

    private void onChangeNickNameBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(EventName.mv_change_nick_succ);
        }
    }

    public void DoChangeNickAsk(string nick)
    {
        C2GSChangeNickNameAsk msg = new C2GSChangeNickNameAsk(nick);
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Pairs the server time with the local realtime clock. Elapsed time is then
    /// Time.realtimeSinceStartup minus leftTimeTick, measured against leftTime.
    /// </summary>
    private void onGetPowerTimeBack(RemoteMessageVO data)
    {
        GS2CGetPowerTimeBack m = data.MsgData as GS2CGetPowerTimeBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            this.mLeftTime = m.time;
            leftTimeTick = Time.realtimeSinceStartup;
            Common.facade.SendNotification(EventName.mv_get_power_time_succ);
        }
    }

    public void DoGetPowerTimeAsk()
    {
        C2GSGetPowerTimeAsk msg = new C2GSGetPowerTimeAsk();
        Common.gServer.SendMsg(msg);
    }

    private void onChangeDiyPicIdBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(EventName.mv_diy_head_change_succ);
        }
    }

    public void DoChangeDiyPicIdAsk(int headId)
    {
        C2GSChangeDiyPicIdAsk msg = new C2GSChangeDiyPicIdAsk(headId);
        Common.gServer.SendMsg(msg);
    }

    private void onChangeSexBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(EventName.mv_sex_change_succ);
        }
    }

    public void DoChangeSexAsk(int sex)
    {
        C2GSChangeSexAsk msg = new C2GSChangeSexAsk(sex);
        Common.gServer.SendMsg(msg);
    }



    /// <summary>
    /// The reply's own fields are not read. The stored item is reduced by the saved count: 3 held
    /// and 2 sold leaves 1; 3 held and 3 sold removes the entry.
    /// </summary>
    private void onSellItemBack(RemoteMessageVO data)
    {
        GS2CSellItemBack m = data.MsgData as GS2CSellItemBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            if (mItemDic.ContainsKey(lastSaleId))
            {
                ItemVO vo = mItemDic[lastSaleId];
                vo.num -= lastSaleNum;
                if (vo.num <= 0)
                {
                    mItemDic.Remove(lastSaleId);
                }
                else
                {
                    // Writes the reduced item back under the same key so the dictionary holds the
                    // updated value.
                    mItemDic[lastSaleId] = vo;
                }
            }
            // lastSaleId goes to listeners even when the item was not in mItemDic.
            Common.facade.SendNotification(EventName.mv_sale_item_succ, lastSaleId);
        }
        else
        {
            Common.facade.SendNotification(EventName.mv_sale_item_fail);
        }
    }

    /// <summary>
    /// The id and count are saved right after sending, and the reply handler reads them. If two
    /// sells are in flight, both replies use the later one's values.
    /// </summary>
    public void DoSellItemAsk(int saleId, int saleNum)
    {
        C2GSSellItemAsk msg = new C2GSSellItemAsk(saleId, saleNum);
        Common.gServer.SendMsg(msg);
        lastSaleId = saleId;
        lastSaleNum = saleNum;
    }

    private void onRegisterValidationBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(EventName.mv_register_validation_succ);
        }
    }

    public void DoRegisterValidationAsk(string accId)
    {
        C2GSRegisterValidationAsk msg = new C2GSRegisterValidationAsk(accId);
        Common.gServer.SendMsg(msg);
    }

    private void onBindValidationBack(RemoteMessageVO data)
    {
        GS2CBindValidationBack m = data.MsgData as GS2CBindValidationBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(EventName.mv_bind_validation_succ);
        }
    }

    public void DoBindValidationAsk(string accId)
    {
        C2GSBindValidationAsk msg = new C2GSBindValidationAsk(accId);
        Common.gServer.SendMsg(msg);
    }

    private void onGetShareCoinBack(RemoteMessageVO data)
    {
        GS2CGetShareCoinBack m = data.MsgData as GS2CGetShareCoinBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Passes the old count as the body so listeners can compare: an old 10 and a new 15
            // gives a difference of 5.
            int oldCount = mSelfRoleVO.shareCoin;
            mSelfRoleVO.shareCoin = m.count;
            Common.facade.SendNotification(EventName.mv_get_share_coin_succ, oldCount);
        }
    }

    public void DoGetShareCoinAsk()
    {
        C2GSGetShareCoinAsk msg = new C2GSGetShareCoinAsk();
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Third step of the password reset: DoGetValidationAsk, then DoSubmitValidationAsk, whose
    /// reply stores code and resetAccId, then DoSubmitPasswordAsk.
    /// </summary>
    private void onSubmitPasswordBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // The stored password changes only when the saved account is the one that was reset.
            // Resetting another account leaves the saved login as it was.
            if (PlayerPrefs.HasKey("accId") && PlayerPrefs.GetString("accId") == resetAccId)
            {
                PlayerPrefs.SetString("pwd", reset_pwd);
            }
            Common.facade.SendNotification(EventName.mv_reset_pwd_succ);
        }
    }
    /// <summary>
    /// Password given to the last DoSubmitPasswordAsk, saved to PlayerPrefs by its success reply.
    /// </summary>
    private string reset_pwd = string.Empty;
    public void DoSubmitPasswordAsk(string pwd)
    {
        // Sends the account and code saved from the last successful validation reply. Without one,
        // both are empty strings.
        C2GSSubmitPasswordAsk msg = new C2GSSubmitPasswordAsk(resetAccId, pwd, code);
        Common.gServer.SendMsg(msg);
        reset_pwd = pwd;
    }

    private void onSubmitValidationBack(RemoteMessageVO data)
    {
        GS2CSubmitValidationBack m = data.MsgData as GS2CSubmitValidationBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Saves the server's code and username for the password step that follows.
            code = m.code;
            resetAccId = m.username;
            Common.facade.SendNotification(EventName.mv_fix_code_succ);
        }
        else
        {
            code = string.Empty;
            resetAccId = string.Empty;
            Common.facade.SendNotification(EventName.mv_fix_code_fail);
        }
    }

    /// <summary>
    /// The code argument hides the field of the same name. Only the reply sets the field.
    /// </summary>
    public void DoSubmitValidationAsk(string accId, string code)
    {
        C2GSSubmitValidationAsk msg = new C2GSSubmitValidationAsk(accId, code);
        Common.gServer.SendMsg(msg);
    }

    private void onGetValidationBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(EventName.mv_get_code_succ);
        }
    }

    public void DoGetValidationAsk(string accId)
    {
        C2GSGetValidationAsk msg = new C2GSGetValidationAsk(accId);
        Common.gServer.SendMsg(msg);
    }

    private void onGetServerIdBack(RemoteMessageVO data)
    {
        GS2CGetServerIdBack m = data.MsgData as GS2CGetServerIdBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Stores the server id on Common.
            Common.serverId = m.serverId;
        }
    }

    public void DoGetServerIdAsk()
    {
    }

    private void onBuyPowerBack(RemoteMessageVO data)
    {
        GS2CBuyPowerBack m = data.MsgData as GS2CBuyPowerBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(EventName.mv_buy_power_succ);
        }
    }

    public void DoBuyPowerAsk()
    {
        C2GSBuyPowerAsk msg = new C2GSBuyPowerAsk();
        Common.gServer.SendMsg(msg);
    }

    private void onGetItemPkgSucc(RemoteMessageVO data)
    {
        GS2CGetItemPackageBack m = data.MsgData as GS2CGetItemPackageBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mItemDic.Clear();
            for (int i = 0; i < m.itemList.Count; i++)
            {
                ItemVO vo = ItemVO.Parse(m.itemList[i]);
                // Keyed by ItemVO.id. When a reply lists the same id twice, the later entry wins.
                mItemDic[vo.id] = vo;
            }
            Common.facade.SendNotification(EventName.mv_get_item_pkg_succ);
        }
    }

    public void DoGetItemPkgAsk()
    {
        C2GSGetItemPackageAsk msg = new C2GSGetItemPackageAsk();
        Common.gServer.SendMsg(msg);
    }

    
    public void DoGetAuthCodeAsk()
    {
        C2GSGetXiaohaoSafeCodeAsk msg = new C2GSGetXiaohaoSafeCodeAsk();
        Common.gServer.SendMsg(msg);
    }

    private void onGetAuthCodeBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(EventName.mv_get_auth_code_succ);
        }
    }

    public void DoCheckAuthAsk(string code)
    {
        C2GSVerifyXiaohaoAsk msg = new C2GSVerifyXiaohaoAsk(code);
        Common.gServer.SendMsg(msg);
    }

    private void onCheckAuthBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(EventName.mv_check_auth_succ);
        }
    }

    private void onPopUpXiaohaoWinBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Opens the AuthPop window when the server asks for it. No other state changes.
            Common.ui.OpenPopUpWindow("UI/Info/AuthPop", null, true);
        }
    }

    private void onGetAchievementBack(RemoteMessageVO data)
    {
        GS2CGetAchievementBack m = data.MsgData as GS2CGetAchievementBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Replaces the achievement list with the parsed entries in reply order.
            mAchievementList.Clear();
            for (int i = 0; i < m.achievementInfo.Count; i++)
            {
                AchievementVO vo = AchievementVO.Parse(m.achievementInfo[i]);
                mAchievementList.Add(vo);
            }
            Common.facade.SendNotification(EventName.mv_get_achievement_succ);
        }
    }

    public void DoGetAchievementAsk()
    {
        C2GSGetAchievementAsk msg = new C2GSGetAchievementAsk();
        Common.gServer.SendMsg(msg);
    }

    private void onGetAchievementRewardBack(RemoteMessageVO data)
    {
        GS2CGetAchievementRewardBack m = data.MsgData as GS2CGetAchievementRewardBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Reports the id saved by the last DoGetAchievementRewardAsk, not a value taken from
            // the reply.
            Common.facade.SendNotification(EventName.mv_get_achievement_reward_succ, lastGetId);
        }
        else
        {
            Common.facade.SendNotification(EventName.mv_get_achievement_reward_fail);
        }
    }

    public void DoGetAchievementRewardAsk(int id)
    {
        C2GSGetAchievementRewardAsk msg = new C2GSGetAchievementRewardAsk(id);
        Common.gServer.SendMsg(msg);
        lastGetId = id;
    }

    private void onChangeIpStateBack(RemoteMessageVO data)
    {
        GS2CChangeIpStateBack m = data.MsgData as GS2CChangeIpStateBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(EventName.mv_ip_change_succ);
        }
    }

    public void DoChangeIpStateAsk(int ipstate)
    {
        C2GSChangeIpStateAsk msg = new C2GSChangeIpStateAsk(ipstate);
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Counts silent re-login attempts after a lost connection. onLoginBack resets it to 0 on any
    /// login reply.
    /// </summary>
    private int maxConnect = 0;
    /// <summary>
    /// Set by onSessionExpire so the next DoLinkLoginServer does a full login rather than a quiet
    /// reconnect.
    /// </summary>
    private bool isSessionExpire = false;

    /// <summary>
    /// Handles a lost connection. If payment and the battle window are both active, nothing
    /// happens. Attempts 0 and 1 re-login silently unless connected to battle. At 2, when auto
    /// reconnect is on, it is switched off and the player gets a reconnect prompt.
    /// </summary>
    private void onContention()
    {
        if (Common.IsInPayment && Common.isInBattleWin)
        {
            return;
        }
        if (maxConnect >= 2 && Common.IsAutoReconnect)
        {
            Common.IsAutoReconnect = false;
            Confirm.ShowConfirm(new Confirm.AlertResultHandler(onReConnect), Lang.Get("txt_loss_connect"), Lang.Get("txt_reconnect"));
        }
        else if (maxConnect < 2 && !Common.isContentBattle)
        {
            // Marks the login as a reconnect so onLoginBack keeps the current data and window.
            IsGameEndLogin = true;
            checkLogin(true);
            maxConnect++;
        }
    }

    private void onRefreshCharacterBack(RemoteMessageVO data)
    {
        GS2CRefreshCharacterBack m = data.MsgData as GS2CRefreshCharacterBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // The role object becomes whatever ParseHead returns for the current role and the
            // reply's head ids.
            this.mSelfRoleVO = RoleVO.ParseHead(this.mSelfRoleVO, m.headIds);
            Common.facade.SendNotification(EventName.mv_refresh_character_succ);
        }
    }

    public void DoRefreshCharacterAsk()
    {
        Common.gServer.SendMsg(new C2GSRefreshCharacterAsk());
    }

    private void onRefreshEquipsBack(RemoteMessageVO data)
    {
        GS2CRefreshEquipsBack m = data.MsgData as GS2CRefreshEquipsBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // The role object becomes whatever EquipParse returns for the current role and the
            // reply's equipment.
            this.mSelfRoleVO = RoleVO.EquipParse(this.mSelfRoleVO, m.equips);
            Common.facade.SendNotification(EventName.mv_refresh_equips_succ);                
        }
    }

    public void DoRefreshEquipsAsk()
    {
        C2GSRefreshEquipsAsk msg = new C2GSRefreshEquipsAsk();
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Compares the refreshed role with the stored one to queue score and team popups and to
    /// announce spore or tail changes, then replaces the stored role and reports any new level.
    /// </summary>
    private void onRefreshRoleInfoBack(RemoteMessageVO data)
    {
        GS2CRefreshRoleInfoBack m = data.MsgData as GS2CRefreshRoleInfoBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            int newLv = 0;
            // A level is reported only for the player's own role, only when it rose, and only from
            // a nonzero old level. Old 5 and new 6 sends 6; an old level of 0 sends 0.
            if (m.roleInfo.roleid == mSelfRoleVO.roleId && m.roleInfo.lv > mSelfRoleVO.lv && mSelfRoleVO.lv != 0)
            {
                newLv = m.roleInfo.lv;
            }

            int showJifen = 0;
            int oldJifen = 0;
            int oldDuanWei = 0;
            int newJifen = 0;
            int newDuanwei = 0;
            if (m.roleInfo.roleid == mSelfRoleVO.roleId && m.roleInfo.jifen > mSelfRoleVO.jifen)
            {
                // Only a rise in jifen queues the score popup: 1200 to 1250 gives showJifen 50,
                // with the old and new duanwei recorded alongside.
                showJifen = m.roleInfo.jifen - mSelfRoleVO.jifen;
                oldJifen = mSelfRoleVO.jifen;
                oldDuanWei = mSelfRoleVO.duanwei;
                newJifen = m.roleInfo.jifen;
                newDuanwei = m.roleInfo.duanwei;
                Hashtable inf = new Hashtable();
                inf["showJifen"] = showJifen;
                inf["oldJifen"] = oldJifen;
                inf["oldDuanWei"] = oldDuanWei;
                inf["newJifen"] = newJifen;
                inf["newDuanwei"] = newDuanwei;
                inf["gwin"] = "UI/Social/SeasonJifenShow";
                gwinListShows.Enqueue(inf);
                // Acts only when no team popup is up. If a score popup is already up, it is
                // closed; otherwise mm_top_show_tip opens the next queued entry.
                if (Common.topIsShowGx == false)
                {
                    if (Common.topIsShowJf == true)
                    {
                        Common.ui.CloseSysPopupWin("UI/Social/SeasonJifenShow");
                    }
                    else
                    {
                        Common.facade.SendNotification(EventName.mm_top_show_tip);
                    }
                }
            }


            if (m.roleInfo.roleid == mSelfRoleVO.roleId)
            {
                // Queues the team popup when either value rose. Both differences are recorded, so
                // one of them can be zero or negative when only the other went up.
                if (m.roleInfo.teamExp > mSelfRoleVO.team_gxz || m.roleInfo.teamCoin > mSelfRoleVO.team_gxb)
                {
                    int showgx = m.roleInfo.teamExp - mSelfRoleVO.team_gxz;
                    int showgxb = m.roleInfo.teamCoin - mSelfRoleVO.team_gxb;
                    Hashtable inf = new Hashtable();
                    inf["showgx"] = showgx;
                    inf["showgxb"] = showgxb;
                    inf["gwin"] = "UI/Team/TeamGxShow";
                    gwinListShows.Enqueue(inf);
                    // Mirrors the score case: acts only when no score popup is up, closing an open
                    // team popup or else asking for the next queued one.
                    if (Common.topIsShowJf == false)
                    {
                        if (Common.topIsShowGx == true)
                        {
                            Common.ui.CloseSysPopupWin("UI/Team/TeamGxShow");
                        }
                        else
                        {
                            Common.facade.SendNotification(EventName.mm_top_show_tip);
                        }
                    }
                    
                }
            }

            // Sent before the stored role is replaced, so the old spore id still comes from
            // mSelfRoleVO.
            if (m.roleInfo.roleid == mSelfRoleVO.roleId && m.roleInfo.sporeId != mSelfRoleVO.sporeId)
            {
                Hashtable inf = new Hashtable();
                inf["oldsporeId"] = mSelfRoleVO.sporeId;
                inf["newsporeId"] = m.roleInfo.sporeId;
                Common.facade.SendNotification(EventName.vv_refresh_role_spore, inf);
            }

            if (m.roleInfo.roleid == mSelfRoleVO.roleId && m.roleInfo.tailId != mSelfRoleVO.tailId)
            {
                    Common.facade.SendNotification(EventName.vv_refresh_role_tail, m.roleInfo.tailId);
            }

            // Replacing the role comes last, because every comparison above reads the old values.
            this.mSelfRoleVO = RoleVO.Parse(this.mSelfRoleVO, m.roleInfo);
            Common.facade.SendNotification(EventName.mv_refresh_role_info_succ, newLv);
        }
    }

    private void onSessionExpire(RemoteMessageVO data)
    {
        // Makes the next DoLinkLoginServer, started from the prompt, run a full login that clears
        // data.
        isSessionExpire = true;
        Confirm.ShowConfirm(new Confirm.AlertResultHandler(onReConnect), Lang.Get("txt_loss_connect"), Lang.Get("txt_reconnect"));
        Common.facade.SendNotification(EventName.mv_session_expire);
    }

    private void onReConnect()
    {
        // Runs when the player confirms the reconnect prompt.
        DoLinkLoginServer();
    }

    private void onChangeEquipBack(RemoteMessageVO data)
    {
        GS2CChangeEquipBack m = data.MsgData as GS2CChangeEquipBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Updates the stored role in place and passes the new equipment id as the notification
            // body.
            this.mSelfRoleVO.equipId = m.equipId;
            Common.facade.SendNotification(EventName.mv_change_equip_succ, m.equipId);
        }
    }

    public void DoChangeEquipAsk(int equipId)
    {
        C2GSChangeEquipAsk msg = new C2GSChangeEquipAsk(equipId);
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// New password from the last DoChangePwdAsk, saved to PlayerPrefs only when the change
    /// succeeds.
    /// </summary>
    private string new_pwd = string.Empty;
    private void onChangePassword(RemoteMessageVO data)
    {
        GS2CChangePassword m = data.MsgData as GS2CChangePassword;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            PlayerPrefs.SetString("pwd", new_pwd);
            Common.facade.SendNotification(EventName.mv_change_pwd_succ);
        }
    }

    public void DoChangePwdAsk(string old, string npwd)
    {
        C2GSChangePassword msg = new C2GSChangePassword(old, npwd);
        Common.gServer.SendMsg(msg);
        // Saved after sending. The reply handler reads it to update the stored login.
        new_pwd = npwd;
    }

    private void onGetOtherRoleBack(RemoteMessageVO data)
    {
        GS2CGetOtherRoleBack m = data.MsgData as GS2CGetOtherRoleBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            List<long> roleIds = new List<long>();
            // Replaces the loaded role with the parsed reply, then requests its base info.
            // mv_get_other_role_succ follows only after that reply.
            RoleInfoVO info = RoleInfoVO.Parse(m);
            mRoleInfoVO = info;
            roleIds.Add(info.roleId);

            getOtherRoleBaseInfoAsk(roleIds, EnumRoleBaseAsk.roleinfovo);
        }
    }

    public void DoGetOtherRoleAsk(long roleId)
    {
        C2GSGetOtherRoleAsk msg = new C2GSGetOtherRoleAsk(roleId);
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Login type of the request in flight: 0 for device, 1 for account. It is set to -1 again
    /// after each successful login.
    /// </summary>
    private int lastLoginType = -1;
    private void onCreateRoleBack(RemoteMessageVO data)
    {
        GS2CCreateRoleBack m = data.MsgData as GS2CCreateRoleBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // On success the saved account id is replaced with the newly created one, so later
            // checkLogin calls can find it.
            Common.pm_serialize_roleId = -1;
            DoGetServerIdAsk();
            Common.isCreateRole = true;
            PlayerPrefs.SetString("accId", m.accountId);
            Common.facade.SendNotification(EventName.mv_create_role_succ);
        }
        else
        {
            Common.facade.SendNotification(EventName.mv_create_role_fail);
        }
    }
    /// <summary>
    /// 设备Id  
    /// password 密码 空为使用设备ID登录
    /// type 1 接入账号 0 设备账号
    /// nickname 昵称
    /// </summary>
    /// <param name="accId"></param>
    /// <param name="pwd"></param>
    /// <param name="nick"></param>
    /// <param name="type"></param>
    /// <param name="devId"></param>
    /// <param name="code"></param>
    public void DoCreateRoleAsk(string accId, string pwd, string nick, int type, string devId, string code = "")
    {
        // A version message goes out before the create request. The platform is always "android".
        Common.gServer.SendMsg(new C2GSVersionAsk(1));
        string platform = "android";
        Common.gServer.SendMsg(new C2GSCreateRoleAsk(accId, pwd, nick, type, devId, platform, code));
    }

    private void onGetNicknameBack(RemoteMessageVO data)
    {
        GS2CGetNicknameBack m = data.MsgData as GS2CGetNicknameBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            Common.facade.SendNotification(EventName.mv_get_nickname_succ, m.nickname);
        }
    }

    public void DoGetNicknameAsk()
    {
        C2GSGetNicknameAsk msg = new C2GSGetNicknameAsk();
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Hands the IP from the login reply to Common.ipInfo.
    /// </summary>
    private void getIP(string ip)
    {
        Common.ipInfo.getIP(ip);
    }

    public void DoSetAddrAsk()
    {
        // Shortens long city names to five characters plus "...": "Shenzhen" (8) becomes
        // "Shenz...", while a 5-character name is left alone. Common.city itself is overwritten,
        // and a second call leaves "Shenz..." unchanged.
        if (Common.city.Length >= 6)
        {
            Common.city = Common.city.Substring(0, 5) + "...";
        }
        C2GSSetAddrAsk msg = new C2GSSetAddrAsk(Common.country_id, Common.city);
        Common.gServer.SendMsg(msg);
    }

    /// <summary>
    /// Set true after a full login with an account id, and false at the start of each successful
    /// login reply.
    /// </summary>
    private bool mIsFirstLogin = false;
    public bool isFirstLogin
    {
        get
        {
            return mIsFirstLogin;
        }
        set
        {
            mIsFirstLogin = value;
        }
    }

    /// <summary>
    /// True while a login is a reconnect. onLoginBack then skips clearing data and switching
    /// windows, and sets it false again.
    /// </summary>
    public bool IsGameEndLogin = false;
    /// <summary>
    /// Set by checkLogin. A failed login with other errors then falls back once to a device login.
    /// </summary>
    private bool needShowLoginWin = false;
    private void onLoginBack(RemoteMessageVO data)
    {
        // Any login reply resets the silent retry counter used by onContention.
        maxConnect = 0;
        GS2CLoginBack m = data.MsgData as GS2CLoginBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            mIsFirstLogin = false;
            // After a successful device login, the saved account and password are dropped. The
            // account id from the reply is stored just below.
            if (lastLoginType == 0)
            {
                PlayerPrefs.DeleteKey("accId");
                PlayerPrefs.DeleteKey("pwd");
            }
            lastLoginType = -1;
            PlayerPrefs.SetString("accId", m.accountId);
            Common.isLoginSucc = true;
            // Pending iOS purchase data is passed on for verification once login succeeds.
            if (Common.ios_data_list != null)
            {
                Common.facade.SendNotification(EventName.ios_iap_verify_order_ask, Common.ios_data_list);
            }
            // Full login path: clears items and role, asks for the server id, passes on the IP,
            // then opens the login window when no account id came back or the main window
            // otherwise.
            if (!IsGameEndLogin)
            {
                Common.pm_serialize_roleId = -1;
                clearInfo();
                DoGetServerIdAsk();
                getIP(m.ip);
                if (m.accountId == string.Empty)
                {
                    Common.ui.SwitchWin("UI/Main/LoginWin", null, true, false);
                }
                else
                {
                    Common.facade.SendNotification(EventName.mv_login_succ);
                    mIsFirstLogin = true;
                    Common.ui.SwitchWin("UI/Main/MainUIWin", null, true, true);
                }
            }
            else
            {
                IsGameEndLogin = false;
            }
            // Sent after every successful login, reconnects included.
            DoArrowFlagAsk(1);
        }
        else if (data.ErrorCode == ErrorCode.DEV_CANT_LOGIN || data.ErrorCode == ErrorCode.PWD_ERROR)
        {
            // Device or password errors open the account change popup and leave the saved login in
            // place.
            Common.ui.OpenPopUpWindow("UI/Info/ChangeAccIdPop", null, true);
        }
        else if (needShowLoginWin)
        {
            // For other errors after checkLogin, the saved login is removed and a device login is
            // tried. needShowLoginWin is set false below before that reply comes, so a second
            // failure does not retry again.
            PlayerPrefs.DeleteKey("accId");
            PlayerPrefs.DeleteKey("pwd");
            DoLoginAsk(Common.devId, string.Empty, 0);
        }
        needShowLoginWin = false;
    }

    /// <summary>
    /// Only items and the own role are reset. Rankings, flowers, records and the other lists keep
    /// their contents until their next reply.
    /// </summary>
    private void clearInfo()
    {
        mItemDic.Clear();
        mSelfRoleVO = new RoleVO();
    }

    /// <summary>
    /// 设备Id  
    /// password 密码 空为使用设备ID登录
    /// type 1 接入账号 0 设备账号
    /// </summary>
    /// <param name="devId"></param>
    /// <param name="pwd"></param>
    /// <param name="type"></param>
    /// <param name="isfirst"></param>
    public void DoLoginAsk(string devId, string pwd, int type,bool isfirst =false)
    {
        // Sends a version message first, then the login. The type is saved for onLoginBack and the
        // id on Common.lastLoginDevId, and isfirst is passed through to SendMsg.
        Common.gServer.SendMsg(new C2GSVersionAsk(1));
        Common.lastLoginDevId = devId;
        lastLoginType = type;
        Common.gServer.SendMsg(new C2GSLoginAsk(devId, pwd, type),isfirst);
    }

    private void onChangePicBack(RemoteMessageVO data)
    {
        GS2CChangePicBack m = data.MsgData as GS2CChangePicBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Updates the stored head picture in place and passes the new id as the notification
            // body.
            this.mSelfRoleVO.picId = m.picId;
            Common.facade.SendNotification(EventName.mv_change_picid_succ, m.picId);
        }
    }

    /// <summary>
    /// 修改头像 B1
    /// </summary>
    /// <param name="picBaseId"></param>
    public void DoChangePicAsk(int picBaseId)
    {
        // The picture id is sent as given. The stored role changes only when the reply succeeds.
        Common.gServer.SendMsg(new C2GSChangePicAsk(picBaseId));
    }

    private void onBattleInfoBack(RemoteMessageVO data)
    {
        GS2CBattleInfoBack m = data.MsgData as GS2CBattleInfoBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Replaces the list with the parsed battle entries in reply order.
            mBsxxList.Clear();
            for (int i = 0; i < m.battleInfo.Count; i++)
            {
                BsxxVO vo = BsxxVO.Parse(m.battleInfo[i]);
                mBsxxList.Add(vo);
            }
            Common.facade.SendNotification(EventName.mv_battle_info_list_succ);
        }
    }

    public void DoBattleInfoAsk()
    {
        C2GSBattleInfoAsk msg = new C2GSBattleInfoAsk();
        Common.gServer.SendMsg(msg);
    }

    private void onRoleInfoBack(RemoteMessageVO data)
    {
        GS2CRoleInfoBack m = data.MsgData as GS2CRoleInfoBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Builds a new role from the reply, then copies in fields the reply carries outside
            // the role. isXiaohao is passed as the notification body.
            mSelfRoleVO = RoleVO.Parse(m.role);
            mSelfRoleVO.pingbiState = m.pingbiState;
            mSelfRoleVO.sporeId = m.sporeId;
            mSelfRoleVO.flowernum = m.Flower;
            mSelfRoleVO.lbnum = m.radio;
            Common.voiceFlag = m.voiceFlag;
            Common.facade.SendNotification(EventName.mv_role_info_succ, m.isXiaohao);
        }
    }

    public void DoRoleInfoAsk()
    {
        C2GSRoleInfoAsk msg = new C2GSRoleInfoAsk();
        Common.gServer.SendMsg(msg);
    }

    private void onBindRoleBack(RemoteMessageVO data)
    {
        GS2CBindRoleBack m = data.MsgData as GS2CBindRoleBack;
        if (data.ErrorCode == ErrorCode.SUCCESS)
        {
            // Replaces the saved login with the account and password returned by the server.
            PlayerPrefs.SetString("accId", m.accountId);
            PlayerPrefs.SetString("pwd", m.password);
            Common.facade.SendNotification(EventName.mv_bind_role_succ);
        }
    }

    public void DoBindRoleAsk(string oldAccId, string accId, string pwd, string code)
    {
        Common.gServer.SendMsg(new C2GSBindRoleAsk(oldAccId, accId, pwd, code));
    }

    //登录调用
    public void checkLogin(bool isfirst =false)
    {
        // Uses the saved account and password (type 1) when both keys exist. Otherwise it uses the
        // device id with an empty password (type 0).
        int type = 0;
        string devId = Common.devId;
        string pwd = string.Empty;
        if (PlayerPrefs.HasKey("pwd") && PlayerPrefs.HasKey("accId"))
        {
            type = 1;
            pwd = PlayerPrefs.GetString("pwd");
            devId = PlayerPrefs.GetString("accId");
        }
        // Allows the single device-login fallback in onLoginBack if this login fails with an error
        // other than DEV_CANT_LOGIN or PWD_ERROR.
        needShowLoginWin = true;
        DoLoginAsk(devId, pwd, type,isfirst);
    }

    //链接调用
    public void DoLinkLoginServer()
    {
        // Reconnects and logs in again. After a lost connection IsGameEndLogin is set so data and
        // the window are kept. After a session expiry it is left unset, so onLoginBack runs the
        // full login.
        if (!isSessionExpire)
        {
            IsGameEndLogin = true;
        }
        isSessionExpire = false;
        // Order: flag connecting, close the old connection, connect to Common.host and
        // Common.port, record them as the last address, clear the battle connection flag, then
        // send the login.
        Common.gServer.isConnecting = true;
        Common.gServer.Close();
        Common.gServer.Connect(Common.host, Common.port, false);
        Common.lastIP = Common.host;
        Common.lastPort = Common.port;
        Common.isContentBattle = false;
        checkLogin(true);
    }



    /// <summary>
    /// Comparison for sorting AvatarVO by jindu, highest first: 80 sorts before 40, and equal
    /// values compare as 0.
    /// </summary>
    public int sortRequireRole(AvatarVO a, AvatarVO b)
    {
        if (a.jindu > b.jindu)
        {
            return -1;
        }
        else if (a.jindu < b.jindu)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Returns the owned ItemVO for the id when one exists, or else a new ItemVO.Parse(id), so
    /// callers always get an object whose num can be read.
    /// </summary>
    public ItemVO getItemVO(int id)
    {
        ItemVO vo = ItemVO.Parse(id);
        if (mItemDic.ContainsKey(id))
        {
            vo = mItemDic[id];
        }
        return vo;
    }

    /// <summary>
    /// Sets aSelf.jindu to the percentage of required items owned. For an avatar not yet obtained,
    /// and when needCheckmin is set, it uses the requirements of the avatar at local.baseIdMinId.
    /// </summary>
    public void checkJinDu(AvatarVO aSelf, bool needCheckmin = true)
    {
        AvatarVO avatarVO = aSelf;
        if (!aSelf.isGet && needCheckmin)
        {
            avatarVO = AvatarVO.Parse(aSelf.local.baseIdMinId);
        }
        int count = 0;
        int totalCount = 0;
        foreach (int id in avatarVO.local.requireDic.Keys)
        {
            int num = avatarVO.local.requireDic[id];
            int hasNum = getItemVO(id).num;
            // Each requirement counts at most its required number. With needs {A:10, B:5} and
            // holdings A 12, B 2, the counts are 10 and 2, giving 12 of 15, so 0.8 and jindu 80.
            hasNum = hasNum > num ? num : hasNum;
            totalCount += num;
            count += hasNum;
        }
        float value = 0;
        // With no requirements totalCount is 0, and jindu becomes 0 rather than dividing by zero.
        if (totalCount != 0)
        {
             value = count * 1.0f / totalCount;
        }
        // The cast to int truncates: 2 of 3 gives 66, not 67.
        avatarVO.jindu = (int)(value * 100);
        // When the min-id avatar was used, its result is copied back onto the avatar that was
        // passed in.
        aSelf.jindu = avatarVO.jindu;
    }

    public bool hasItem(AvatarVO a)
    {
        // True when every required item is held in at least the required number. With no
        // requirements the loop never runs, so the result is true.
        bool result = true;
        foreach (int id in a.local.requireDic.Keys)
        {
            int num = a.local.requireDic[id];
            int hasNum = getItemVO(id).num;
            if (hasNum < num)
            {
                result = false;
                break;
            }
        }
        return result;
    }

    //判断合成的材料是否都拥有
    public bool isItemHechengFull(ItemVO vo)
    {
        // Same check over the item's heChengDic, reading mItemDic directly: a missing item counts
        // as 0 held, and an empty dictionary gives true.
        bool result = true;
        foreach (int id in vo.localvo.heChengDic.Keys)
        {
            int num = vo.localvo.heChengDic[id];
            int hasNum = 0;
            if (mItemDic.ContainsKey(id))
            {
                hasNum = mItemDic[id].num;
            }
            if (hasNum < num)
            {
                result = false;
                break;
            }
        }
        return result;
    }
}
