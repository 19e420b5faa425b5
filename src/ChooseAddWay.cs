/*
 * Small popup offering two ways to add team members; each button opens TeamBattleAddMumberWin with
 * chooseType hy or dy and then closes this popup.
 */
using UnityEngine;

public class ChooseAddWay : GWindow {
    public GameObject m_btn_hy;

    public GameObject m_btn_dy;

    void Awake()
    {
        UIEventListener.Get(m_btn_dy).onClick = onBtnDyClick;
        UIEventListener.Get(m_btn_hy).onClick = onBtnHyClick;
        // A click on the popup's own root object closes it without a choice.
        UIEventListener.Get(this.gameObject).onClick = onCloseClick;


    }

    private void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    private void onBtnHyClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Battle/TeamBattleAddMumberWin",chooseType.hy);
        Common.ui.ClosePopUpWinByName(winName);
    }

    private void onBtnDyClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Battle/TeamBattleAddMumberWin",chooseType.dy);
        Common.ui.ClosePopUpWinByName(winName);
    }
}
