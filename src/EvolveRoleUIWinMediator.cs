using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using Game.Puremvc.patterns.command;
using Game.FrameWork.MVC.view;

public class EvolveRoleUIWinMediator : GWindow, INoticeResponder {

	public GameObject m_btn_back;
	public GameObject m_curinfo;
	public GameObject m_afterinfo;
	public GameObject m_curhead_layer;
	public GameObject m_afterhead_layer;
	public UILabel m_txt_not_get;
	public UILabel m_txt_curname;
	public UILabel m_txt_aftername;
	public List<UISprite> m_cur_star_list;
	public List<UISprite> m_after_star_list;
	public UIGrid m_list_cost;
	public UILabel m_txt_cost;
	public GameObject m_btn_evolve;
	public GameObject m_btn_view;
	public UILabel m_txt_tip_after;
	public GameObject m_cur_star_layer;

	InfoModel mInfoModel;
	EvolveModel mEvolveModel;

	private bool isEvolving = false;
	private bool isHeCheng = false;
	AvatarVO firstVo;
	AvatarVO mSelectedVO;
	
	private IList<string> _noticeList = new string[]{"mv_evolution_succ","mv_evolution_fail","gm_player_item_update",
		"mv_get_item_pkg_succ", "vv_need_hide_gameobject", "mv_compose_succ", "mv_compose_fail"};

	private Dictionary<int, CostItem> costItemDic = new Dictionary<int, CostItem>();

	void Awake()
	{
		mInfoModel =  Common.facade.RetrieveModel("InfoModel") as InfoModel;
		mEvolveModel =  Common.facade.RetrieveModel("EvolveModel") as EvolveModel;
		
		UIEventListener.Get(m_btn_back).onClick = onBackClick;
		UIEventListener.Get(m_btn_evolve).onClick = onEvolveClick;
		UIEventListener.Get(m_btn_view).onClick = onViewClick;

	}

	
	private void onViewClick(GameObject go)
	{
		if(firstVo != null)
		{
			Common.ui.OpenPopUpWindow("UI/Info/RoleViewPop", firstVo, true);
		}
	}
	
	private void onEvolveClick(GameObject go)
	{
		if (isEvolving)
		{
			return;
		}
		if (mSelectedVO == null)
		{
			return ;
		}
		if (mInfoModel.selfRoleVO.coin < mSelectedVO.local.coin)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("coin_less_tip"));
			return ;
		}
		if (isHeCheng)
		{
			mEvolveModel.DoComposeSkinAsk(mSelectedVO.id);
		}
		else
		{
			mEvolveModel.DoEvoLutionAsk(mSelectedVO.id);
		} 	
		isEvolving = true;
	}
	
	void onBackClick(GameObject go)
	{
		Common.ui.WinBack(null);
	}
	
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	

	public void NotifyHandler(INotification note)
	{
		switch (note.Type)
		{
		case "mv_evolution_succ"://有这个通知的时候
			onEvolutionSucc();
			break;
		case "mv_evolution_fail":
			isEvolving = false;
			break;
		case "gm_player_item_update":
			onItemUpdate();
			break;
		case "mv_get_item_pkg_succ":
			onGetItemPkgSucc();
			break;
		case "vv_need_hide_gameobject":
			onNeedHide();
			break;
		case "mv_compose_succ":
			onEvolutionSucc();
			break;
		case "mv_compose_fail":
			isEvolving = false;
			break;
		}
	}

	void onNeedHide()
	{
	}

	private void onGetItemPkgSucc()
	{
		foreach(int id in costItemDic.Keys)
		{
			ItemVO myVo = costItemDic[id].vo; //局部变量
			if (mInfoModel.itemDic.ContainsKey(id))
			{
				myVo = mInfoModel.itemDic[id];
			}
			else
			{
				myVo.num = 0;
			}
			myVo.isHechengFull = mInfoModel.isItemHechengFull(myVo);
			costItemDic[id].vo = myVo;//重新设置vo，涉及ui的刷新
		}
		chechEvolveBtn();
	}

	void chechEvolveBtn()
	{
		mInfoModel.checkJinDu(mSelectedVO, false);
		bool haveNext = isHeCheng || ( mSelectedVO.id == firstVo.id && mSelectedVO.local.nextId != -1);
		bool jinduisFull = haveNext && mSelectedVO.jindu == 100;
		m_btn_evolve.GetComponent<UIButton>().isEnabled = jinduisFull;
	}

	void onItemUpdate()
	{
		if (ClientSocketState.gm_player_item_update == 1)
		{
			ClientSocketState.itemUpdateState = 1;
			mInfoModel.DoGetItemPkgAsk();
		}
	}

	void onEvolutionSucc()
	{
		if (isHeCheng)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_hecheng_succ_tip"));
		}
		else
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_evolve_succ_tip"));
		}
		isHeCheng = false;
		isEvolving = false;
		m_curinfo.SetActive(false);
		mInfoModel.DoRefreshCharacterAsk(); 

		mInfoModel.DoGetItemPkgAsk();

		mInfoModel.DoChangePicAsk(mSelectedVO.local.nextId);
		costItemDic.Clear();
		MyTools.DestroyChildren(m_list_cost.gameObject);
		AvatarVO nextvo = getNextAvatarVO(mSelectedVO.id);
		firstVo = nextvo;
		updateEvolveInfo(nextvo);
		if (nextvo.local.nextId < 0)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_evolve_top_tip"));
			m_btn_view.SetActive(false);
		} 
		else
		{ 
			m_btn_view.SetActive(true);
		}
	}



	public override void OnShow(object data = null)
	{
		onNeedHide();

		mInfoModel.DoGetItemPkgAsk();
	    clearInfo();
		if (data != null)
		{
			AvatarVO avo = data as AvatarVO;
			firstVo = avo;
			isHeCheng = avo.isHeCheng;
			updateEvolveInfo(avo);
		}
	}
	
	private void updateEvolveInfo(AvatarVO avo)
	{
		mSelectedVO = avo;
		isHeCheng = mSelectedVO.isHeCheng;
		chechEvolveBtn();
		m_btn_view.SetActive(true);
		
		if (isHeCheng)
		{
			mSelectedVO = AvatarVO.Parse(avo.local.baseIdMinId);
			m_btn_evolve.GetComponentInChildren<UILabel>().text = Lang.Get("m_jinhua_tip");
			m_txt_not_get.text = Lang.Get("m_not_get");
		} 
		else
		{
			m_btn_evolve.GetComponentInChildren<UILabel>().text = Lang.Get("m_jinhua_tip");
			m_txt_not_get.text = string.Empty;
		} 
		if (!isHeCheng)
		{
			m_txt_curname.text = mSelectedVO.local.name;
			MyTools.DestroyChildren (m_curhead_layer);

			Common.res.GetHeadUIId(mSelectedVO.local.picId,(asset)=>{
				GameObject go_head = asset as GameObject;
				Common.res.AddChildNotWindows (m_curhead_layer, go_head);
				Transform pic_ui_layer = go_head.transform.FindChild ("pic_layer");
				if (pic_ui_layer != null) {
					float pic_layer_scale = pic_ui_layer.localScale.x;
					SkeletonAnimation skeAnim = pic_ui_layer.FindChild ("SkeAnim").gameObject.AddComponent<SkeletonAnimation>();

					Common.res.GetSpineAtals(mSelectedVO.local.picId, (asset_spine) => {
						TextAsset atals = asset_spine as TextAsset;
						Common.res.GetSpineJson(mSelectedVO.local.picId, (asset_json) => {
							TextAsset json = asset_json as TextAsset;
							Common.res.GetSpineMaterial(mSelectedVO.local.picId, (asset_material) => {
								Material mater = asset_material as Material;
								skeAnim.skeletonDataAsset = MyTools.initSkeletonDataAsset( mater , atals, json);
								skeAnim.Reset();
								skeAnim.loop = true;
								skeAnim.AnimationName = "idle";
								go_head.transform.localScale = Vector3.one;
								MyTools.InitEffect(go_head, 3001, 3);
								if(mSelectedVO.local.picId == 12062){
									MyTools.spineEffect("edian", false, pic_layer_scale, 2, go_head);  
									MyTools.spineEffect("sandian", false, pic_layer_scale, 2, go_head);  
									MyTools.spineEffect("jguang", false, pic_layer_scale, 2, go_head);  
									MyTools.spineEffect("zguang", false, pic_layer_scale, 2, go_head);  
									MyTools.spineEffect("weiguang", false, pic_layer_scale, 2, go_head); 
									MyTools.spineEffect("edian2", true, pic_layer_scale, 2, go_head);  
									MyTools.spineEffect("sandian2", true, pic_layer_scale, 2, go_head);  
									MyTools.spineEffect("jguang2", true, pic_layer_scale, 2, go_head);  
									MyTools.spineEffect("zguang2", true, pic_layer_scale, 2, go_head);  
								}
								#if UNITY_EDITOR
  								skeAnim.debugBones = true;
  								#endif 
							}); 
						}); 
					});
				}else{
					if(go_head.transform.FindChild ("sprite_layer") != null){
						GameObject sprite_layer = go_head.transform.FindChild ("sprite_layer").gameObject;
						Common.res.GetHeadPicId(mSelectedVO.local.picId,(spriteasset)=>{ 
							UITexture head_job_pic = sprite_layer.AddComponent<UITexture>();
							head_job_pic.mainTexture = spriteasset as Texture ;
							head_job_pic.width = 2;
							head_job_pic.height = 2;
						});
					}
					go_head.transform.localScale = new Vector3 (256f , 256f , 256f); 
				}
			});
			
			int starn = mSelectedVO.local.maxStar;
			for (int i = 0; i < m_cur_star_list.Count; i++)
			{
				bool isvisible = i < starn ? true : false;
				int spritenameindex = i < mSelectedVO.local.star ? 1 : 0;
				m_cur_star_list[i].gameObject.SetActive(isvisible);
				m_cur_star_list[i].spriteName = "star_" + spritenameindex;
				m_cur_star_list[i].MakePixelPerfect();
			}
			m_cur_star_layer.transform.localPosition = new Vector3(20*(4 - starn),m_cur_star_layer.transform.localPosition.y,m_cur_star_layer.transform.localPosition.z);
		} 
		
		m_curinfo.SetActive(!isHeCheng);
		AvatarVO aftervo = getNextAvatarVO(mSelectedVO.id);
		
		if (aftervo != null)
		{
			m_txt_aftername.text = aftervo.local.name;
			MyTools.DestroyChildren (m_afterhead_layer);
			Common.res.GetHeadUIId(aftervo.local.picId,(asset)=>{
				GameObject go_head = asset as GameObject;
				Common.res.AddChildNotWindows (m_afterhead_layer, go_head);
				Transform pic_ui_layer = go_head.transform.FindChild ("pic_layer");
				if (pic_ui_layer != null) {
					float pic_layer_scale = pic_ui_layer.localScale.x;
					SkeletonAnimation skeAnim = pic_ui_layer.FindChild ("SkeAnim").gameObject.AddComponent<SkeletonAnimation>();
					Common.res.GetSpineAtals(aftervo.local.picId, (asset_spine) => {
						TextAsset atals = asset_spine as TextAsset;
						Common.res.GetSpineJson(aftervo.local.picId, (asset_json) => {
							TextAsset json = asset_json as TextAsset;
							Common.res.GetSpineMaterial(aftervo.local.picId, (asset_material) => {
								Material mater = asset_material as Material;
								skeAnim.skeletonDataAsset = MyTools.initSkeletonDataAsset( mater , atals, json);
								skeAnim.Reset();
								skeAnim.loop = true;
								skeAnim.AnimationName = "idle";
								go_head.transform.localScale = Vector3.one;
								MyTools.InitEffect(go_head, 3001, 3);
								if(aftervo.local.picId == 12062){
									MyTools.spineEffect("edian", false, pic_layer_scale, 2, go_head);  
									MyTools.spineEffect("sandian", false, pic_layer_scale, 2, go_head);  
									MyTools.spineEffect("jguang", false, pic_layer_scale, 2, go_head);  
									MyTools.spineEffect("zguang", false, pic_layer_scale, 2, go_head);  
									MyTools.spineEffect("weiguang", false, pic_layer_scale, 2, go_head); 
									MyTools.spineEffect("edian2", true, pic_layer_scale, 2, go_head);  
									MyTools.spineEffect("sandian2", true, pic_layer_scale, 2, go_head);  
									MyTools.spineEffect("jguang2", true, pic_layer_scale, 2, go_head);  
									MyTools.spineEffect("zguang2", true, pic_layer_scale, 2, go_head);  
								}
								#if UNITY_EDITOR
  								skeAnim.debugBones = true;
  								#endif 
							}); 
						}); 
					});
				}else{
					if(go_head.transform.FindChild ("sprite_layer") != null){
						GameObject sprite_layer = go_head.transform.FindChild ("sprite_layer").gameObject;
						Common.res.GetHeadPicId(aftervo.local.picId,(spriteasset)=>{ 
							UITexture head_job_pic = sprite_layer.AddComponent<UITexture>();
							head_job_pic.mainTexture = spriteasset as Texture ;
							head_job_pic.width = 2;
							head_job_pic.height = 2;
						});
					}
					 
					go_head.transform.localScale = new Vector3 (256f , 256f , 256f); 
				}
			});
			int starn = aftervo.local.maxStar;
			for (int i = 0; i < m_after_star_list.Count; i++)
			{
				bool isvisible = i < starn ? true : false;
				int spritenameindex = i < aftervo.local.star ? 1 : 0;
				m_after_star_list[i].gameObject.SetActive(isvisible);
				m_after_star_list[i].spriteName = "star_" + spritenameindex;
				m_after_star_list[i].MakePixelPerfect();
			}
			m_afterinfo.SetActive(true);
		}
		else
		{
			m_afterinfo.SetActive(false);
		}
		
		MyTools.DestroyChildren (m_list_cost.gameObject);
		costItemDic.Clear();
		foreach(int id in mSelectedVO.local.requireDic.Keys)
		{
			CostItem item = Common.res.AddChildLocal(m_list_cost.gameObject,"UI/Evolve/CostListItem").GetComponent<CostItem>();
			ItemVO ivo = ItemVO.Parse(id);
			if (mInfoModel.itemDic.ContainsKey(id))
			{//拥有道具数量从包里拿
				ivo = mInfoModel.itemDic[id];
			}
			ivo.isHechengFull = mInfoModel.isItemHechengFull(ivo);
			item.costNum = mSelectedVO.local.requireDic[id];//核心数量从需求里拿
			item.vo = ivo;
			item.m_txt_name.gameObject.SetActive(false);
			UIEventListener.Get(item.gameObject).onClick = onItemClick;
			costItemDic[ivo.id] = item;
		}
		m_list_cost.repositionNow = true;
		m_txt_cost.text = mSelectedVO.local.coin.ToString();
	}

	private void onItemClick(GameObject go)
	{
		ItemVO ivo = go.GetComponent<CostItem>().vo;
		if (ivo != null)
		{
			Common.ui.OpenPopUpWindow("UI/Evolve/CostInfoPop",ivo,true);
		}
	}

	private AvatarVO getNextAvatarVO(int id)
	{
		AvatarVO vo = AvatarVO.Parse(id);
		if (vo.local.nextId == -1)
		{
			m_txt_tip_after.text = Lang.Get("m_after_tip_2");
			return null;
		}
		else
		{
			m_txt_tip_after.text = Lang.Get("m_after_tip_1");
		}
		vo = AvatarVO.Parse(vo.local.nextId);
		mInfoModel.checkJinDu(vo,false);
		return vo;

	}
	
	public override void OnHide()
	{
		clearInfo();
	}
	
	
	private void clearInfo()
	{
		isEvolving = false;
		mSelectedVO = null;
		firstVo = null;
		
		MyTools.DestroyChildren(m_curhead_layer);
		MyTools.DestroyChildren(m_afterhead_layer);
		costItemDic.Clear();
		MyTools.DestroyChildren(m_list_cost.gameObject);
		
		m_txt_aftername.text = string.Empty;
		m_txt_cost.text = string.Empty;
		m_txt_curname.text = string.Empty;
		m_curinfo.SetActive(false);
		m_afterinfo.SetActive(false);
		Common.ui.ClosePopUpWinByName("UI/Evolve/RoleGetWayPop");
	}
	
	private void clearEvolveInfo()
	{
		isEvolving = false;
		mSelectedVO = null;
		MyTools.DestroyChildren(m_curhead_layer);
		MyTools.DestroyChildren(m_afterhead_layer);
		costItemDic.Clear();
		MyTools.DestroyChildren(m_list_cost.gameObject);
		
		m_txt_aftername.text = string.Empty;
		m_txt_cost.text = string.Empty;
		m_txt_curname.text = string.Empty;
		m_curinfo.SetActive(false);
		m_afterinfo.SetActive(false);
	}
}
