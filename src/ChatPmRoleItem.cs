/*
 * Fills one row of the private-message contact list from a ChatPmRoleVO. The vo setter writes the
 * name and sex, and it reloads the avatar only when picId or diyPicId has changed since the last
 * assignment. It then refreshes the frame and applies the unread, delete-mode, selection, tip and
 * current-conversation states. Those state methods and setKuang are public, so a caller can
 * refresh a single aspect after changing the stored vo.
 */
using UnityEngine;
using MiniJSON;
using System;

public class ChatPmRoleItem : MonoBehaviour
{
	public UILabel m_txt_name;
	public UISprite m_s_sex;
	public UITexture m_t_avatar;
	public GameObject m_go_diy;
	public GameObject m_go_sys;
	public UITexture m_t_avatar_diy;

	public UITexture m_t_avatar_kuang;

	public GameObject m_go_hf;//未读头像


	public GameObject m_btn_isselect;//选择框

	public GameObject m_s_isselect;//选中框

	public GameObject m_is_showtip;//tip提示

	public UISprite m_s_bg;//bg

	private ChatPmRoleVO mvo;
	/// <summary>
	/// Avatar cache keys start at -1 and empty, so the first vo with any other avatar triggers a
	/// load. Assigning the same values again skips both the loads and the visibility changes.
	/// </summary>
	private int lastPic=-1;//last图片
	private string lastDiyPic=string.Empty;

	public ChatPmRoleVO vo {
		get {
			return mvo;
		}
		set { 
			mvo = value;
			m_txt_name.text = mvo.speaker;
			m_s_sex.spriteName = "sex_" + mvo.sex;

			//设置头像 diy : sys

			if (mvo.picId != lastPic || mvo.diyPicId != lastDiyPic) {//发现图片不一致
				lastPic = mvo.picId;//赋值
				lastDiyPic = mvo.diyPicId;
				// Both containers are hidden first; then only the one matching the avatar source
				// is turned on.
				m_go_diy.SetActive (false);
				m_go_sys.SetActive (false);
				if (mvo.picId != -1) {
					if(mvo.diyPicId!=string.Empty)
					{
						m_go_diy.SetActive (true);
						//diy
						Common.imgDownload.SetAsyncImage (mvo.diyPicId, m_t_avatar_diy, 0);
					}
					else
					{
						m_go_sys.SetActive (true);
						// The built-in icon arrives asynchronously; the texture is assigned and
						// shown inside the callback.
						Common.res.GetHeadIconPicId (
							mvo.picId, 
							delegate(UnityEngine.Object asset) {				

								var tex = asset as Texture;

								//赋值
								(m_t_avatar).GetComponent<UITexture>().mainTexture = tex;

								m_t_avatar.gameObject.SetActive (true);




							});
					}
				} else {
					(m_t_avatar).GetComponent<UITexture>().mainTexture = null;
					m_t_avatar.gameObject.SetActive (false);

				}



			}
			//头像框


			setKuang();

			if (mvo.hf == 1) {
				m_go_hf.SetActive(true);

			} else {
				m_go_hf.SetActive(false);
			}
			setShowDel ();//显示选择框
			setDelSelect();//选中诶框
			setShowTip();//tip框
			setIsTalkTo();//聊天框

		}

	}
	public void setDelSelect()
	{
		if (mvo != null) {
			m_s_isselect.SetActive(mvo.isDelSelect);
		}

	}
	public void setShowTip()
	{
		if (mvo != null) {
			m_is_showtip.SetActive(mvo.isShowTip);
		}
	}
	public void setShowDel()
	{
		if (mvo != null) {
			m_btn_isselect.SetActive(mvo.isShowDel);
		}
	}

	/// <summary>
	/// The current conversation uses the duihua sprite at width 220; other rows use baidi_1 at
	/// width 200.
	/// </summary>
	public void setIsTalkTo()
	{
		if (mvo != null) {
			if (mvo.isTalkTo) {
				m_s_bg.spriteName="duihua";
				m_s_bg.width = 220;
			} else {
				m_s_bg.spriteName="baidi_1";
				m_s_bg.width = 200;
			}
		}
	}
	/// <summary>
	/// Same frame loading as the chat row: an optional argument replaces the stored vo, and nothing
	/// happens without a vo or a frame texture.
	/// </summary>
	public void setKuang(ChatPmRoleVO pmvo=null)
	{
		if (pmvo!=null) {
			mvo = pmvo;
		}
		if (mvo != null &&   m_t_avatar_kuang!=null) {
			//取库表头像 配置文件
			int picid = StaticDataModel.getStaticKuangVO (mvo.kuangId).picId;

			Common.res.GetHeadKuang (picid, 
				delegate(UnityEngine.Object asset) {				

					var tex = asset as Texture;

					//赋值
					(m_t_avatar_kuang).GetComponent<UITexture>().mainTexture = tex;
					m_t_avatar_kuang.gameObject.SetActive (true);

				});
		}


	}




}
