/*
 * Shows the level passed to OnShow, plays a short appear animation and starts a two-second wait
 * that ends in Common.ui.CloseTips().
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The level-up notice. It fades and scales in, then closes itself after 2 seconds.
/// </summary>
public class LVUpPop : GWindow {
    int txt_lv = 0;
	public UILabel m_txt_lv;

    public void setLv(int lv)
    {
        m_txt_lv.text = Lang.Get("txt_lv_tip") + lv;
    }

	IEnumerator waitToCall(float seconds)
	{
		yield return new WaitForSeconds(seconds);
		Common.ui.CloseTips();
	}

	public override void OnShow(object data = null)
	{
		// data must be a boxed int; null or any other type throws here.
		txt_lv = (int)data;
		m_txt_lv.text = Lang.Get("txt_lv_tip") + txt_lv ; 
    
        StartCoroutine(waitToCall(2f));
		
        // Alpha goes from 0.01 to 1 over 0.5 s while scale grows from 0.1 to 1 over 0.2 s, so the
        // popup reaches full size before it is fully visible.
        TweenAlpha twA = TweenAlpha.Begin(gameObject, 0.5f, 1);
        twA.from = 0.01f;
        TweenScale scale = TweenScale.Begin(gameObject, 0.2f, Vector3.one);
        scale.from = new Vector3(0.1f, 0.1f, 1f);

        // Adds a Modal child under the popup each time it is shown.
        GameObject modal = Common.res.AddChildLocal(gameObject, "UI/Common/Modal");

	}

    public override void OnHide()
    {
        txt_lv = 0;
        m_txt_lv.text = string.Empty;
    }
}
