/*
 * Takes a new password twice, checks it locally and submits it through the model. When the
 * mv_reset_pwd_succ notice is delivered, it shows a tip and closes the window. Both inputs are
 * cleared on show and on hide so nothing carries over between openings.
 */
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;
using UnityEngine;

/// <summary>
/// The popup for setting a new password after the code check. It closes itself when the
/// server confirms.
/// </summary>
public class FindPwdPop : GWindow, INoticeResponder
{
    public UIInput m_input_pwd;
    public UIInput m_input_r_pwd;

    public GameObject m_btn_ok;
    public GameObject m_btn_close;

    InfoModel mInfoModel;

    private IList<string> _noticeList = new string[] {
		"mv_reset_pwd_succ",
		};

    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_ok).onClick = onOkClick;
    }
    void onOkClick(GameObject go)
    {
        string pwd = m_input_pwd.value;
        string r_pwd = m_input_r_pwd.value;
        // Length is checked before the match, so a short password gets the length tip even when
        // the two entries differ. For example, "abc12" (5 chars) is rejected, while six or more
        // characters pass this check.
        if (pwd.Length < 6)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_less_tip"));
            return;
        }
        else if (pwd != r_pwd)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_rpwd_err_tip"));
            return;
        }

        // Nothing closes here; the window waits for the success notice.
        mInfoModel.DoSubmitPasswordAsk(pwd);
    }
    void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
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
            case "mv_reset_pwd_succ":
                onResetPwdSucc();
                break;
        }
    }
    #endregion

    void onResetPwdSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_reset_pwd_succ"));
        Common.ui.ClosePopUpWinByName(winName);
    }

    public override void OnHide()
    {
        clearInfo();
    }

    void clearInfo()
    {
        m_input_pwd.value = string.Empty;
        m_input_r_pwd.value = string.Empty;
    }

    public override void OnShow(object data = null)
    {
        clearInfo();
    }
}
