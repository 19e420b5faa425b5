/*
 * Shows the player's bag as a grid of rows sorted by quality, beside a detail panel that slides
 * out for the chosen item and can open a sale popup. updateInfoList rebuilds every row from
 * InfoModel.itemDic, either on the bag-reply notice or straight away on show when no refresh is
 * flagged, and then selects the first row. selectVO and isShowInfo are the shared selection state:
 * infoOut sets them and plays the slide-out tween once, while infoIn plays it back and clears
 * them. A sale notice either updates the sold row in place or rebuilds the whole list when that
 * item is gone.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

/// <summary>
/// One bag row; assigning vo redraws the whole cell from that item.
/// </summary>
public class ItemListItem : MonoBehaviour
{
	public UILabel m_txt_num;
	public UITexture m_t_icon;
	public UISprite m_s_kuang;
	ItemVO mvo;

	public ItemVO vo
	{
		get { return mvo; }
		set 
		{ 
			mvo = value; 
			
			// A null item blanks the icon and the count and skips the lookups below.
			if (mvo == null)
			{
				m_t_icon.mainTexture = null;
				m_txt_num.text = string.Empty;
				return ;
			}
			
		    // The icon arrives in a callback, so the frame and the count are shown before the icon
		    // appears.
		    Common.res.GetItemId(vo.localvo.icon,(asset)=>{
				m_t_icon.GetComponent<UITexture>().mainTexture = asset as Texture;
				m_t_icon.gameObject.SetActive(true);
			});
			if (m_s_kuang != null){
				m_s_kuang.spriteName = "k_" + mvo.localvo.quality;
			}
			// A stack of 5 shows as "x5".
			m_txt_num.text = "x" + mvo.num;
			
		}
	}
}

public class ItemListWinMediator : GWindow,INoticeResponder {
	
	public GameObject m_btn_back;
	public UIScrollView m_scroll_view;
	public UIGrid m_list_grid;
	public GameObject m_info_panel;
	public GameObject m_btn_sale;
	public ItemListItem m_cost_item;
	public UILabel m_txt_name;
	public UILabel m_txt_num;
	public UILabel m_txt_info;
	
	InfoModel mInfoModel;
	private bool isShowInfo = false;
	private ItemVO selectVO;
	private Dictionary<int,ItemListItem> itemListDic = new Dictionary<int, ItemListItem>();
	
	/// <summary>
	/// Panel endpoints: infoOut tweens from vecIn to vecOut while scaling 0 to 1, and infoIn does
	/// the reverse, shrinking to zero over 0.3 s.
	/// </summary>
	private Vector3 vecOut = new Vector3(-250,-25,0);
	private Vector3 vecIn = new Vector3(160,-25,0);
	
	private IList<string> _noticeList = new string[]{"mv_get_item_pkg_succ","mv_sale_item_succ"};
	
	
	void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;

		UIEventListener.Get(m_btn_sale).onClick = onSaleClick;
		UIEventListener.Get(m_btn_back).onClick = onBackClick;
	}

	void onBackClick(GameObject go)
	{
		Common.ui.WinBack(null);
	}
	
	private void onSaleClick(GameObject go)
	{
		if (selectVO != null)
		{
			Common.ui.OpenPopUpWindow("UI/Evolve/ItemSalePop", selectVO, true);
		}
	}
	
	void infoIn()
	{
		TweenPosition tp =  TweenPosition.Begin(m_info_panel.gameObject, 0.3f, vecIn);
		TweenScale ts = TweenScale.Begin(m_info_panel.gameObject, 0.3f, Vector3.zero);
		// The from values are set after Begin so each tween starts at the fixed endpoint, not
		// wherever the panel currently sits.
		ts.from = Vector3.one;
		tp.from = vecOut;

		selectVO = null;
		isShowInfo = false;
	}
	
	void infoOut(ItemVO vo)
	{
		selectVO = vo;
		// Only the first selection plays the slide; later clicks just swap the content of the
		// panel that is already shown.
		if (!isShowInfo)
		{
			isShowInfo = true;
			TweenPosition tp =  TweenPosition.Begin(m_info_panel.gameObject, 0.3f, vecOut);
			TweenScale ts = TweenScale.Begin(m_info_panel.gameObject, 0.3f, Vector3.one);
			ts.from = Vector3.zero;
			tp.from = vecIn;
			m_info_panel.SetActive(true);
		}
		
		updateInfoVO();
	}
	
	private void updateInfoVO()
	{
		// Needs a non-null selectVO, since its static data is read directly.
		m_cost_item.vo = selectVO;
		m_txt_name.text = selectVO.localvo.name;
		m_txt_num.text = Lang.Get("m_item_num_tip", selectVO.num);
		m_txt_info.text = selectVO.localvo.desc;
	}
	
	
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note)
	{
		switch (note.Type)
		{
		case "mv_get_item_pkg_succ":
			onGetItemPkgSucc();
			break;
		case "mv_sale_item_succ":
			// The body carries the id of the sold item.
			onSaleItemSucc((int)note.Body);
			break;
		}
	}

	void onSaleItemSucc(int saleId)
	{
		// The item is still in the bag after a partial sale, so only its row and the panel
		// refresh; selling 3 of 10 leaves the row at "x7".
		if (mInfoModel.itemDic.ContainsKey(saleId))
		{
			ItemVO vo = mInfoModel.itemDic[saleId];
			itemListDic[saleId].vo = vo;
			selectVO = vo;
			updateInfoVO();
		}
		else
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_item_succ_none", selectVO.localvo.name));
			selectVO = null;
			updateInfoList();
			// The rebuilt list selects its first row; the panel hides only when the bag is empty.
			if (selectVO == null)
			{
				infoIn();
			}
		}
	}
	
	void onGetItemPkgSucc()
	{
		updateInfoList();
	}

	public override void OnShow(object data = null)
	{
		selectVO = null;
		isShowInfo = false;
		m_info_panel.SetActive(false);
		// A set flag means the cached bag is stale: the window asks for it and builds the list
		// when mv_get_item_pkg_succ arrives.
		if (ClientSocketState.gm_player_item_update == 1)
		{
			ClientSocketState.itemUpdateState = 1;
			mInfoModel.DoGetItemPkgAsk();
		}
		else
		{
			updateInfoList();
		}
	}

	private void updateInfoList() 
	{
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_list_grid.gameObject);
		itemListDic.Clear();
		
		ItemVO firstItemVO = null;
		List<ItemVO> itemList = new List<ItemVO>();
		// The dictionary values are copied into a list so they can be sorted.
		foreach(ItemVO vo in mInfoModel.itemDic.Values)
		{
			itemList.Add(vo);
		}
		itemList.Sort(sortQualityDesc);
		for (int i = 0; i < itemList.Count; i++)
		{
			ItemVO vo = itemList[i];
			ItemListItem item = Common.res.AddChildLocal(m_list_grid.gameObject,"UI/Evolve/ItemListItem").GetComponent<ItemListItem>();
			item.vo = vo;
			item.gameObject.AddComponent<UIDragScrollView>();
			UIEventListener.Get(item.gameObject).onClick = onInfoClick;
			itemListDic.Add(vo.id,item);
			// After the descending sort, this is the highest-quality item.
			if (firstItemVO == null)
			{
				firstItemVO = vo;
			}
		}
		m_list_grid.repositionNow = true;
		if (firstItemVO != null)
		{
			infoOut(firstItemVO);
		}
	}
	
	int sortQualityDesc(ItemVO a,ItemVO b)
	{
		// Higher quality returns -1 and sorts earlier, so quality 4 comes before 2. Ties return 0,
		// and List.Sort does not keep their order.
		if (a.localvo.quality > b.localvo.quality)
		{
			return -1;
		}
		else if (a.localvo.quality < b.localvo.quality)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}
	
	private void onInfoClick(GameObject go)
	{
		ItemVO vo = go.GetComponent<ItemListItem>().vo;
		if (vo != null)
		{
			infoOut(vo);
		}
	}
	
	public override void OnHide()
	{
		itemListDic.Clear();
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_list_grid.gameObject);
		// infoIn also clears the selection and hides the panel.
		infoIn();
	
	}
}
