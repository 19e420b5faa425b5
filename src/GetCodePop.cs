/*
 * Sends a verification code for an account, then checks the code the user types. A successful send
 * starts a 60-second cooldown that disables the get button and counts down in m_txt_code_cool
 * through Update. A successful check opens FindPwdPop and closes this window. onGetClick also
 * refuses a new send within 60 seconds of the last success, timed by lastSendtime.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Game.FrameWork;
using Game.FrameWork.Interfaces;
using UnityEngine;
using System.Collections;

public class GetCodePop : GWindow, INoticeResponder
{
    InfoModel mInfoModel;

    public GameObject m_btn_close;
    public GameObject m_btn_get;
    public GameObject m_btn_ok;
    public UIInput m_input_acc;
    public UIInput m_input_code;
    public UILabel m_txt_code_cool;

    /// <summary>
    /// Time of the last successful send, taken from realtimeSinceStartup; 0 means there has been
    /// none since the window was shown.
    /// </summary>
    float lastSendtime = 0;
    /// <summary>
    /// Start of the running cooldown; setCoolTime measures from here.
    /// </summary>
    private float cool_time_tick = 0;
    private int cool_time = 0;
    private bool isUpdateCool = false;

    private IList<string> _noticeList = new string[] {
		"mv_get_code_succ",
		 "mv_fix_code_succ",
         "mv_fix_code_fail",
		};

    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_get).onClick = onGetClick;
        UIEventListener.Get(m_btn_ok).onClick = onOkClick;
    }
    void onOkClick(GameObject go)
    {
        // acc holds the typed code; an empty code returns without a message.
        string acc = m_input_code.value;
        if (acc == string.Empty)
        {
            return;
        }

        string macc = m_input_acc.value;
        // Accepts only an exact 11-digit string starting with 1.
        Regex reg_acc = new Regex(@"^1\d{10}$");

        if (!reg_acc.IsMatch(macc))
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
            return;
        }

        mInfoModel.DoSubmitValidationAsk(macc, acc);
    }

    private void setCoolTime()
    {
        // Gives the whole seconds left of 60. For example, started at 100.0 and now 115.4 gives
        // (int)44.6 = 44; from 160.0 onward the result is 0 or less, which re-enables the button.
        cool_time = (int)(60 - (Time.realtimeSinceStartup - cool_time_tick));
        if (cool_time > 0)
        {
            isUpdateCool = true;
            m_btn_get.GetComponent<UIButton>().isEnabled = false;
            m_txt_code_cool.text = MyTools.TimeFormat(cool_time);
        }
        else
        {
            cool_time_tick = 0;
            isUpdateCool = false;
            m_btn_get.GetComponent<UIButton>().isEnabled = true;
            m_txt_code_cool.text = Lang.Get("m_get_code_tip");
        }
    }

    void Update()
    {
        // Runs setCoolTime each frame while counting, which refreshes the label until the count
        // reaches zero.
        if (isUpdateCool)
        {
            if (cool_time > 0)
            {
                setCoolTime();
            }
            else
            {
                isUpdateCool = false;
                cool_time_tick = 0;
                m_btn_get.GetComponent<UIButton>().isEnabled = true;
                m_txt_code_cool.text = Lang.Get("m_get_code_tip");
            }
        }
    }

    void onGetClick(GameObject go)
    {
        string macc = m_input_acc.value;
        Regex reg_acc = new Regex(@"^1\d{10}$");

        if (!reg_acc.IsMatch(macc))
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
            return;
        }
        // A lastSendtime of 0 skips the wait, so the first send after showing is never blocked.
        if (Time.realtimeSinceStartup - lastSendtime < 60f && lastSendtime != 0)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_less_time_tip"));
            return;
        }

        mInfoModel.DoGetValidationAsk(macc);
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
            case "mv_get_code_succ":
                onGetCodeSucc();
                break;
            case "mv_fix_code_succ":
                //　REQUEST成功しました!
                onFixCodeSucc();
                break;
            case "mv_fix_code_fail":
                //　REQUEST失敗しました。
                break;
        }
    }
    #endregion

    void onFixCodeSucc()
    {
        // Opens the next step before closing this one.
        Common.ui.OpenPopUpWindow("UI/Info/FindPwdPop");
        Common.ui.ClosePopUpWinByName(winName);
    }
    void onGetCodeSucc()
    {
        //验证码获取成功
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_succ_tip"));
        // Both the resend gate and the countdown start from this moment.
        lastSendtime = Time.realtimeSinceStartup;
        cool_time_tick = Time.realtimeSinceStartup;
        setCoolTime();
    }

    public override void OnHide()
    {
        clearInfo();
    }

    void clearInfo()
    {
        // Resetting lastSendtime lets a reopened window send again at once.
        lastSendtime = 0;
        m_input_acc.value = string.Empty;
        m_input_code.value = string.Empty;
    }

    public override void OnShow(object data = null)
    {
        clearInfo();
    }
}
