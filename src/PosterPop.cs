/*
 * Shows posters taken from mInfoModel.billBoardQueue one at a time. OnShow and both close buttons
 * call checkInfo, which dequeues the next BillBoardVO. Type 0 loads a poster prefab and stacks its
 * renderers above the poster panel, while type 1 downloads an image from str_link into m_t_img.
 * The goto button leads to the store only for gotoWin 0.
 */
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;
using UnityEngine;
using System.Collections;

/// <summary>
/// The popup that shows queued posters one at a time. Each close advances the queue, and
/// an empty queue closes the popup.
/// </summary>
public class PosterPop : GWindow, INoticeResponder
{
    InfoModel mInfoModel;

    public GameObject m_btn_close;
    public GameObject m_btn_close_all;
    public GameObject m_btn_gotowin;
    public UIPanel posterlayer;
	public UITexture m_t_img;

    BillBoardVO mvo;

    private IList<string> _noticeList = new string[] {
		};

    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        // Both buttons share the same handler, so close-all also just takes the next poster.
        UIEventListener.Get(m_btn_close_all).onClick = onCloseClick;
        UIEventListener.Get(m_btn_gotowin).onClick = onGOTOClick;
    }

    void onGOTOClick(GameObject go)
    {
        // Any other gotoWin value makes the button do nothing.
        if (mvo != null && mvo.gotoWin == 0)
        {
            Common.ui.SwitchWin("UI/Store/StoreUIWin", null, true);
            Common.ui.ClosePopUpWinByName(winName);
        }
    }

    void onCloseClick(GameObject go)
    {
        checkInfo();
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

        }
    }
    #endregion
    public override void OnShow(object data = null)
    {
        checkInfo();
    }

	public override void OnHide()
	{
		StopCoroutine ("downImage");
	}

    void checkInfo()
    {
        if (mInfoModel.billBoardQueue.Count <= 0)
        {
            Common.ui.ClosePopUpWinByName(winName);
        }
        else
        {
            mvo = mInfoModel.billBoardQueue.Dequeue();
			// Hides the image and removes the previous prefab poster before showing the next one.
			m_t_img.gameObject.SetActive(false);
            MyTools.DestroyChildren(posterlayer.gameObject);
            if (mvo.type == 0)
            {
                Common.res.GetPosterId(mvo.perfabId, (asset) =>
                {
                    GameObject obj = asset as GameObject;

                    Common.res.AddChildNotWindows(posterlayer.gameObject, obj);
                    // Sorting orders count up from the panel's sortingOrder, so each renderer
                    // draws above the last. For example, a panel at 10 with two meshes and one
                    // sprite gives 11, 12 and 13.
                    int depth = posterlayer.sortingOrder;

                    MeshRenderer[] mrs = obj.GetComponentsInChildren<MeshRenderer>();
                    int sortorder = depth;
                    for (int j = 0; j < mrs.Length; j++)
                    {
                        MeshRenderer mr = mrs[j];
                        sortorder += 1;
                        mr.sortingOrder = sortorder;
                        UVOffset offset = mr.GetComponent<UVOffset>();
                        if (offset != null)
                        {
                            offset.sortLayer = sortorder;
                        }
                    }
                    SpriteRenderer[] srs = obj.GetComponentsInChildren<SpriteRenderer>();
                    for (int j = 0; j < srs.Length; j++)
                    {
                        sortorder += 1;
                        srs[j].sortingOrder = sortorder;
                    }
                    // Both tail particles take the final order and a 0.6 scale; the loaded object
                    // must have children named tail1 and tail2.
                    ParticleScaler ps = obj.transform.FindChild("tail1").GetComponent<ParticleScaler>();
                    ps.setParticleSystemSortLayer(sortorder);
                    ps.particleScale = 0.6f;


                    ParticleScaler ps2 = obj.transform.FindChild("tail2").GetComponent<ParticleScaler>();
                    ps2.setParticleSystemSortLayer(sortorder);
                    ps2.particleScale = 0.6f;


                    // Panel depths follow the highest order used.
                    MyTools.AdjustPanelsDepth(posterlayer.gameObject, sortorder);
                });
            }
            else if (mvo.type == 1)
            {
                m_t_img.gameObject.SetActive(true);
                // Started by name so that OnHide's StopCoroutine("downImage") can stop it; the
                // string overload only stops coroutines started this way.
                StartCoroutine("downImage");
            }
        }
    }

	IEnumerator downImage()
	{
		// Stops at once when no poster has been dequeued.
		if(mvo == null)
		{
			yield break;
		}
		WWW www = new WWW (mvo.str_link);
		yield return www;
		// On a failed download the texture is cleared instead of keeping the last poster's image.
		if(www.error != null)
		{
			m_t_img.mainTexture = null;
		}else{
			m_t_img.mainTexture = www.texture;
		}
	}
}
