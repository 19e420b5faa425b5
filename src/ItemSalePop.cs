/*
 * Sells a chosen count of one bag item from a popup, and defines a reward cell that draws a
 * dropped reward. OnShow takes the ItemVO and resets the count to 1. The add, minus and max
 * buttons keep choosenum between 1 and the stack size, and updateInfo redraws the count and the
 * coin total. The sale button sends the id and count. On the success notice the popup shows a tip
 * and closes itself; on failure it stays open.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class ItemReward : MonoBehaviour
{
	public UILabel m_txt_num;
	public UITexture m_t_icon;
	public UILabel m_txt_name;
	public UISprite m_bg_kuang;
	RewardDropVO mvo;
	
	public RewardDropVO vo
	{
		get { return mvo; }
		set 
		{ 
			mvo = value; 
			if (mvo == null)
			{
				m_t_icon.mainTexture = null;
				m_txt_num.text = string.Empty;
				m_txt_name.text = string.Empty;
				return ;
			}
			
			// The reward type picks the lookup table: 0 reads ball data, 1 item data and 6 equip
			// data. Any other type leaves the icon and name unchanged, and only the first two set
			// a frame.
			if (mvo.type == 0)
			{
				BallSaticVO ball = StaticDataModel.getBallSaticVO(mvo.id);
				Common.res.GetHeadIconPicId(ball.picId,(asset)=>{
					m_t_icon.GetComponent<UITexture>().mainTexture = asset as Texture;
					m_t_icon.gameObject.SetActive(true);
				});
			    m_txt_name.text = ball.name;
				if (m_bg_kuang != null){
					m_bg_kuang.spriteName = "k_" + ball.maxStar;
				}
			}
			else if (mvo.type == 1)
			{
				ItemStaticVO item = StaticDataModel.mStaticItemDic[mvo.id];
				Common.res.GetItemId(item.icon,(asset)=>{
					m_t_icon.GetComponent<UITexture>().mainTexture = asset as Texture;
					m_t_icon.gameObject.SetActive(true);
				});
				m_txt_name.text = item.name;
				if (m_bg_kuang != null){
					m_bg_kuang.spriteName = "k_" + item.quality;
				}
			}
			else if (mvo.type == 6)
			{
				EquipStaticVO equip = StaticDataModel.mStaticEquipDic[mvo.id];
				Common.res.GetEquipPicUIId(equip.picId,(asset)=>{
					m_t_icon.GetComponent<UITexture>().mainTexture = asset as Texture;
					m_t_icon.gameObject.SetActive(true);
				});
				m_txt_name.text = equip.name;
			}
			if (mvo.num == -1)//-1代表永久
			{
				m_txt_num.text = Lang.Get("txt_day_forever");
			}
			else
			{
				// A count of 2 shows as "x2".
				m_txt_num.text = "x" + mvo.num;
			}
			
		}
	}
}

public class ItemSalePop : GWindow,INoticeResponder {
	
	public ItemListItem m_cost_item;
	public GameObject m_btn_close;
	public GameObject m_btn_sale;
	public UILabel m_txt_name;
	public UILabel m_txt_num;
	public UILabel m_txt_sale_cost;

	public UILabel m_txt_sale_choose;
	public UILabel m_txt_get_num;
	public GameObject m_btn_add;
	public GameObject m_btn_minus;
	public GameObject m_btn_max;
	
	private ItemVO selectVO;
	InfoModel mInfoModel;
	
	/// <summary>
	/// choosenum is reset to 1 by OnShow and set to 0 by OnHide.
	/// </summary>
	private int choosenum = 1;
	
	private IList<string> _noticeList = new string[]{"mv_sale_item_succ","mv_sale_item_fail"};
	
	
	void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_sale).onClick = onSaleClick;
		UIEventListener.Get(m_btn_add).onClick = onAddClick;
		UIEventListener.Get(m_btn_minus).onClick = onMinusClick;
		UIEventListener.Get(m_btn_max).onClick = onMaxClick;
		
	}
	
	private void onMaxClick(GameObject go)
	{
		// Max jumps straight to the whole stack.
		choosenum = selectVO.num;
		updateInfo();
	}
	
	private void onMinusClick(GameObject go)
	{
		if (choosenum > 1)
		{
			choosenum --;
			updateInfo();
		}
		
	}
	
	private void onAddClick(GameObject go)
	{
		if (choosenum < selectVO.num)
		{
			choosenum ++;
			updateInfo();
		}
	}
	
	void updateInfo()
	{
		m_txt_sale_choose.text = choosenum + "/" + selectVO.num ;
		// Selling 3 of 10 at 20 coins each shows "3/10" and "60".
		m_txt_get_num.text = (choosenum * selectVO.localvo.salecoin).ToString();
	}
	
	private void onSaleClick(GameObject go)
	{
		// The popup waits for a notice and does not close here.
		mInfoModel.DoSellItemAsk(selectVO.id,choosenum);
	}
	
	private void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);
	}
	
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note)
	{
		switch (note.Type)
		{
		case "mv_sale_item_succ":
			// The bag list window also handles this notice and redraws the sold row.
			onSaleItemSucc();
			break;
		case "mv_sale_item_fail":
			break;
		}
	}
	
	void onSaleItemSucc()
	{
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_item_succ_tip"));
		Common.ui.ClosePopUpWinByName(winName);
	}
	
	
	public override void OnShow(object data = null)
	{
		choosenum = 1;
		if (data != null)
		{
			// data is expected to be the ItemVO picked in the bag list.
			selectVO = data as ItemVO;
			
			m_txt_name.text = selectVO.localvo.name;
			m_cost_item.vo = selectVO;
			m_txt_num.text = Lang.Get("m_item_num_tip", selectVO.num);
			m_txt_sale_cost.text = selectVO.localvo.salecoin.ToString();
			updateInfo();
		}
	}
	
	public override void OnHide()
	{
		choosenum = 0;
	}
}
