/*
 * Popup that shows a notice text, passed as its data, in a scrollable label; it sets
 * ClientSocketState.sysNoticeNewState to end on each show and clears the text on hide.
 */
using UnityEngine;

public class SendNoticePop : GWindow{
    public UnityEngine.GameObject m_btn_close;
    public UILabel m_txt_desc;
    public UIScrollView m_scroll_view;
    void Awake() {
        UIEventListener.Get(m_btn_close).onClick = onBtnCloseClick;
    }

    void onBtnCloseClick(GameObject go) {
        Common.ui.ClosePopUpWinByName(winName);
    }

    public override void OnShow(System.Object data = null) {
        ClientSocketState.sysNoticeNewState = Open_State.end;

        string msg = data as string;
        m_txt_desc.text = msg;
        m_scroll_view.ResetPos();
    }

    public override void OnHide() {
        m_txt_desc.text = string.Empty;
    }
}
