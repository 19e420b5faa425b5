/*
 * Drives a registration popup: a phone number, password, nickname and verification code are
 * checked locally and sent to InfoModel, and the results come back as notices routed through
 * NotifyHandler. A successful code request starts a 60-second cooldown kept in cool_time_tick and
 * cool_time. Update advances that cooldown every frame while isUpdateCool is set. Creation is
 * guarded by cancreate, so a second request cannot go out until a success or failure notice
 * arrives. On success the password is saved to PlayerPrefs and login is checked before the popup
 * closes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Facades;
using Game.FrameWork.Interfaces;
using System.Text.RegularExpressions;
public class RegisterPop : GWindow,INoticeResponder{
    private IList<string> _noticeList = new string[] { 
        NoticeDef.mv_create_role_succ,NoticeDef.mv_create_role_fail,
        NoticeDef.mv_get_nickname_succ ,NoticeDef.mv_register_validation_succ};
    public UIInput m_input_email;
    public UIInput m_input_pwd;
    public UIInput m_input_nick;
    public UIInput m_input_code;
    public UnityEngine.GameObject m_btn_create;
    public UnityEngine.GameObject m_btn_close;
    public UnityEngine.GameObject m_btn_ref;
    public UnityEngine.GameObject m_btn_get_code;
    public UILabel m_txt_code_cool;
    private InfoModel mInfoModel;
    /// <summary>
    /// Realtime stamp of the last successful code request; it is zero while no cooldown is running.
    /// </summary>
    private float cool_time_tick=0f;
    private int cool_time = 0;
    private bool isUpdateCool = false;
    void Awake() {
        mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_create).onClick = onCreateClick;
        UIEventListener.Get(m_btn_ref).onClick = onRefClick;
        UIEventListener.Get(m_btn_get_code).onClick = onGeCodeClick;
    }
    private void onGeCodeClick(GameObject go) {
        string phone = m_input_email.value;
        // Accepts exactly eleven digits starting with 1, such as 13800000000; anything else shows
        // the format tip and sends no request.
        Regex regEmail = new Regex(@"^1\d{10}$");
        if (!regEmail.IsMatch(phone)) {
            Common.ui.ShowTips(UIDefs.ShowInfoTip, Lang.Get("email_format_err_tip"));
            return;
        }
        mInfoModel.DoRegisterValidationAsk(phone);
        
    }
    private void setCoolTime() {
        // Seconds left out of 60, truncated: a request stamped at 100.0 and checked at 115.4 gives
        // (int)44.6 = 44. While the value is positive the button stays disabled and shows the
        // countdown; at zero or below the stamp is cleared and the button is enabled again.
        cool_time = ((int)(60f - (Time.realtimeSinceStartup - cool_time_tick)));
        if (cool_time > 0) {
            isUpdateCool = true;
            m_btn_get_code.GetComponent<UIButton>().isEnabled = false;
            m_txt_code_cool.text = MyTools.TimeFormat(cool_time);
        } else {
            cool_time_tick = 0f;
            isUpdateCool = false;
            m_btn_get_code.GetComponent<UIButton>().isEnabled = true;
            m_txt_code_cool.text = Lang.Get("m_get_code_tip");
        }
    }
    void Update() {
        if (isUpdateCool) {
            if (cool_time > 0) {
                setCoolTime();
            } else {
                isUpdateCool = false;
                cool_time_tick = 0f;
                m_btn_get_code.GetComponent<UIButton>().isEnabled = true;
                m_txt_code_cool.text = Lang.Get("m_get_code_tip");
            }
        }
    }
    void onRefClick(GameObject go) {
        setNick();
    }
    /// <summary>
    /// Kept after the click so onCreateRoleSucc can store the password that was actually submitted.
    /// </summary>
    private string pwd = string.Empty;
    /// <summary>
    /// Cleared when a create request is sent and set again by either the success or the failure
    /// notice, which blocks repeated submissions in between.
    /// </summary>
    private bool cancreate = true;
    void onCreateClick(GameObject go) {
        if (!cancreate) {
            return;
        }
        string phone = m_input_email.value;
        pwd = m_input_pwd.value;
        string nick = m_input_nick.value;
        string code = m_input_code.value;
        Regex regEmail = new Regex(@"^1\d{10}$");
        if (!regEmail.IsMatch(phone)) {
            Common.ui.ShowTips(UIDefs.ShowInfoTip, Lang.Get("email_format_err_tip"));
            return;
        }
        // The checks run in order and stop at the first failure: phone format, a password of at
        // least six characters, a non-empty nickname, then a non-empty code.
        if (pwd.Length < 6) {
            Common.ui.ShowTips(UIDefs.ShowInfoTip, Lang.Get("pwd_less_tip"));
            return;
        }
        if (m_input_nick.value == string.Empty) {
            Common.ui.ShowTips(UIDefs.ShowInfoTip, Lang.Get("nick_none_tip"));
            return;
        }
        if (code == string.Empty) {
            Common.ui.ShowTips(UIDefs.ShowInfoTip, Lang.Get("m_get_code_none_tip"));
            return;
        }
        //注册
        mInfoModel.DoCreateRoleAsk(phone, pwd, nick, 1,Common.devId,code);
        cancreate = false;
    }
    void onCloseClick(GameObject go) {
        // Without a successful login, closing quits the application instead of only closing the
        // popup.
        if (!Common.isLoginSucc) {
            Application.Quit();
            return;
        }
        Common.ui.ClosePopUpWinByName(winName);
    }
    public IList<string> NotificationList() {
        return _noticeList;
    }

    public void NotifyHandler(INotification note) {
        switch (note.Type) {
            case NoticeDef.mv_create_role_succ:
                onCreateRoleSucc();
                break;
            case NoticeDef.mv_create_role_fail:
                cancreate = true;
                break;
            case NoticeDef.mv_get_nickname_succ:
                onGetNickNameSucc(note.Body as string);
                break;
            case NoticeDef.mv_register_validation_succ:
                onGetCodeSucc();
                break;
        }
    }
    private void onGetCodeSucc() {
        Common.ui.ShowTips(UIDefs.ShowInfoTip, Lang.Get("m_get_code_succ_tip"));
        // The request time is stamped before setCoolTime, so the first computed value is 60 and
        // the cooldown starts running.
        cool_time_tick = Time.realtimeSinceStartup;
        setCoolTime();
    }
    private void onGetNickNameSucc(string nick) {
        m_input_nick.value = nick;
    }
    void onCreateRoleSucc() {
        // Saves the password from the last submitted form under the "pwd" key, then asks InfoModel
        // to check login and closes this window.
        PlayerPrefs.SetString("pwd", pwd);
        mInfoModel.checkLogin(false);
        cancreate = true;
        Common.ui.ClosePopUpWin(this.gameObject);
    }
    public override void OnShow(System.Object data = null) {
        // Clears the form and requests a fresh nickname; it arrives through mv_get_nickname_succ
        // and is written into the nickname input.
        m_input_email.value = string.Empty;
        m_input_pwd.value = string.Empty;
        m_input_nick.value = string.Empty;
        setNick();
    }

    private void setNick() {
        mInfoModel.DoGetNicknameAsk();
    }


    public override void OnHide() {
    }
}
