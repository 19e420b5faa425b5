/*
 * Lists every frame from the static frame table, marks the owned and current ones, and lets the
 * player switch to an owned frame. OnShow registers for notices and asks the model for the owned
 * list. Both the list reply and a change confirmation rebuild the whole view from mStaticKuangDic,
 * headKuangDic and selfRoleVO.kuangId.
 */
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;
using UnityEngine;

/// <summary>
/// 选择头像框
/// </summary>
public class ChooseKuangPop : GWindow, INoticeResponder
{
    /// <summary>
    /// The avatar-frame picker. Frame id -1 always counts as owned and can always be
    /// chosen.
    /// </summary>
    public UIScrollViewLooper m_looper_kuang_view;
    private IList<string> _noticeList = new string[]{
		"mv_change_tou_huan_succ",
		 "mv_get_my_tou_huan_list_succ",
		};
    InfoModel mInfoModel;
    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
    }

    #region INoticeResponder 成员[]

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_my_tou_huan_list_succ":
            case "mv_change_tou_huan_succ":
                updatePicKuangList();
                break;
        }
    }
    #endregion

    void updatePicKuangList()
    {
        m_looper_kuang_view.Clear();
        m_looper_kuang_view.elementPrefabName = "UI/Info/ChooseHeadKuangItem";

        List<KuangVO> items = new List<KuangVO>();
        // Every static frame is listed whether owned or not; unowned ones stay in the list with
        // isHas false.
        foreach (StaticKuangVO temp in StaticDataModel.mStaticKuangDic.Values)
        {
            KuangVO kuang = new KuangVO();
            kuang.id = temp.id;
            kuang.local = temp;
            if (kuang.id == mInfoModel.selfRoleVO.kuangId)
            {
                kuang.isSelect = true;
            }
            else
            {
                kuang.isSelect = false;
            }
            if (mInfoModel.headKuangDic.ContainsKey(kuang.id) || kuang.id == -1)
            {
                kuang.isHas = true;
            }
            else
            {
                kuang.isHas = false;
            }
            items.Add(kuang);
        }
        // Orders the frames with the highest sortId first; for example, sortIds 1, 5, 3 come out
        // as 5, 3, 1.
        items.Sort(sortIdDesc);
        for (int i = 0; i < items.Count; i++)
        {
            m_looper_kuang_view.AddElementVO(items[i]);
        }
        m_looper_kuang_view.StartLoop();
        for (int i = 0; i < m_looper_kuang_view.elementsList.Count; i++)
        {
            ChooseHeadKuangItem item = m_looper_kuang_view.elementsList[i].GetComponent<ChooseHeadKuangItem>();
            UIEventListener.Get(item.gameObject).onClick = onCHooseKuangClick;
        }
    }

    void onCHooseKuangClick(GameObject go)
    {
        ChooseHeadKuangItem item = go.GetComponent<ChooseHeadKuangItem>();
        KuangVO kuang = item.vo as KuangVO;
        // Sends only for an owned frame that isn't current, except that frame -1 sends even when
        // already current. The flag is set ahead of the reply, which rebuilds the list anyway.
        if ((kuang != null && !kuang.isSelect && kuang.isHas) || kuang.id == -1)
        {
            kuang.isSelect = true;
            mInfoModel.DoChangeTouhuanAsk(kuang.id);
        }
    }
    /// <summary>
    /// This comparison for List.Sort inverts the normal order: returning 1 when a has the lower
    /// sortId puts b before a.
    /// </summary>
    public static int sortIdDesc(KuangVO a, KuangVO b)
    {
        if (a.local.sortId < b.local.sortId)
        {
            return 1;
        }
        else if (a.local.sortId > b.local.sortId)
        {
            return -1;
        }
        return 0;
    }
    public override void OnShow(object data = null)
    {
        Common.facade.RegisterResponder(this);
        // The view is drawn when mv_get_my_tou_huan_list_succ arrives, not here.
        mInfoModel.DoGetTouhuanListAsk();
    }


    public override void OnHide()
    {
        Common.facade.RemoveResponder(this);
        m_looper_kuang_view.Clear();
    }

}
