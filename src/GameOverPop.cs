/*
 * Runs the popup shown when the player is eaten mid-battle: OnShow fills it from a Hashtable of
 * round results, and the buttons rejoin, quit, share or revive. Quit and rejoin only send
 * requests, and the popup closes itself when the quit or begin-play success notification arrives.
 * Reviving needs a remaining revive count and at least fh_cost of rmb, then a confirmation alert
 * before the request goes out.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using Game.FrameWork.Cmd;

public class GameOverPop : GWindow, INoticeResponder
{
    public GameObject m_btn_start;

    public GameObject m_btn_back;

    public GameObject m_btn_share;

    public GameObject m_btn_fuhuo;

    private BattleModel mBattleModel;

    private InfoModel mInfoModel;


    public UILabel m_txt_title;

    public UILabel m_txt_zgts;

    public UILabel m_txt_weight;

    public UILabel m_txt_exp;

	public UILabel m_txt_coin;

    public UILabel m_txt_left;




    public GameObject m_share_coin_go;

    public UILabel m_share_coin_txt;


    /// <summary>
    /// Remaining revives, set from the OnShow data and reset to 0 in OnHide.
    /// </summary>
    private int leftfuhuo = 0;

    public UILabel m_txt_self_rmb;

    /// <summary>
    /// Revive price in rmb, checked against the balance and shown in the alert.
    /// </summary>
    private int fh_cost = 10;


    private IList<string> _noticeList = new string[] {
		"mv_quit_game_succ",
        "mv_begin_play_succ",
		 "mv_get_share_coin_succ"
	};

    /// <summary>
    /// Kept as text from OnShow and parsed back to an int when sharing.
    /// </summary>
    private string weight = string.Empty;
    void Awake()
    {
        this.mBattleModel = Common.facade.RetrieveModel("BattleModel") as BattleModel;
        this.mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_start).onClick = onStartClick;
        UIEventListener.Get(m_btn_share).onClick = onShareClick;
        UIEventListener.Get(m_btn_back).onClick = onBackClick;
        UIEventListener.Get(m_btn_fuhuo).onClick = onFuhuoClick;
    }

    private void onFuhuoClick(GameObject go)
    {
        if (leftfuhuo <= 0)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_txt_fuhuo_less_tip"));
            return;
        }

        if (mInfoModel.selfRoleVO.rmb < fh_cost)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
            return;
        }

		// Both guards passed; callRmb receives the alert's answer.
		Alert.ShowAlert(callRmb,Lang.Get("battle_reborn_rmb_tip", fh_cost),false,false);
    }
	
	private void callRmb(int isOk)
	{
		// Only an answer of 1 sends the revive request.
		if(isOk==1)
		{
			this.mBattleModel.DoRebornAsk();
		}
		
	}

    private void onBackClick(GameObject go)
    {
        mBattleModel.DoQuitGameAsk();
    }

    private void onShareClick(GameObject go)
    {

        string weightText = MyTools.WeightFormat(int.Parse(weight));
		string text = string.Format(StaticDataModel.mStaticShareDescDic[1], weightText);
		
        Common.shareTools.ShareAPI(text);
    }

    private void onStartClick(GameObject go)
    {
        mBattleModel.DoEnterRoomAsk();
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }


    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_quit_game_succ":
                onQuitGameSucc();
                break;

            case "mv_begin_play_succ":
                onJoinBattleSucc();
                break;
            case "mv_get_share_coin_succ":
                onShareCoinSucc();
                break;
        }
    }

    private void onShareCoinSucc()
    {
        if (mInfoModel.selfRoleVO.shareCoin > 0)
        {
            m_share_coin_go.SetActive(true);
            m_share_coin_txt.text = mInfoModel.selfRoleVO.shareCoin.ToString();

        }
        else
        {
            m_share_coin_go.SetActive(false);
        }
    }

    private void onQuitGameSucc()
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    private void onJoinBattleSucc()
    {
        Common.ui.ClosePopUpWinByName(winName);
    }


    public override void OnShow(object data = null)
    {
        // Expects the keys eatPlayerNum, maxWeight, exp, coin, killname and leftfuhuo, the last
        // holding a boxed int because of the cast.
        Hashtable h = data as Hashtable;
        m_txt_zgts.text = h["eatPlayerNum"].ToString();
        weight = h["maxWeight"].ToString();
        m_txt_weight.text = weight;
        m_txt_exp.text = h["exp"].ToString();
		m_txt_coin.text = h["coin"].ToString();
        leftfuhuo = (int)h["leftfuhuo"];

        m_txt_self_rmb.text = "x" + mInfoModel.selfRoleVO.rmb;

        // Zero or fewer revives disables the revive button; one or more enables it.
        if (leftfuhuo <= 0)
        {
            m_btn_fuhuo.GetComponent<UIButton>().isEnabled = false;
        }
        else
        {
            m_btn_fuhuo.GetComponent<UIButton>().isEnabled = true;
        }
        m_txt_left.text = Lang.Get("m_txt_fuhuo_left_tip",leftfuhuo);

        //让  xx 吃了你
        m_txt_title.text = Lang.Get("player_eat_tip", MyTools.initMsg(h["killname"].ToString()));

        // In battle-test mode the popup requests a new room at once.
        if (Common.res.isBattleTest)
        {
            mBattleModel.DoEnterRoomAsk();
        }

        // Sets the share-reward badge now as well as on its notification.
        onShareCoinSucc();
    }


    public override void OnHide()
    {
        leftfuhuo = 0;
    }
}
