/*
 * Fills one chat-list row from a ChatVO when its vo property is set. Announcement messages on the
 * c_call tunnel only get their content plus an HH:mm time. Every other tunnel goes through the
 * full layout: the reply marker, text position and pivot for own messages, horn or normal styling,
 * avatar source, frame, time label, bubble height and the emoji swap. The avatar and frame
 * textures come back through callbacks from Common.res, so they may appear after the setter
 * returns. setKuang can also be called on its own to refresh just the frame.
 */
using UnityEngine;
using MiniJSON;
using System;
using System.Globalization;

public class ChatItem : MonoBehaviour
{
	public UILabel m_txt_name;//名称
	public UILabel m_txt_time;//时间
	public UISprite m_s_sex;//性别
	public UILabel m_txt_info;//聊天内容
	public UITexture m_t_avatar;//头像
	public GameObject m_go_lb;//喇叭区域
	public GameObject m_normal;//内容区域
	public GameObject m_s_lb;//内容上喇叭
	public UISprite m_s_bg;//消息背景
	public UISprite m_s_time_bg;//时间背景

	public GameObject m_go_diy;
	public GameObject m_go_sys;

	public UITexture m_t_avatar_diy;

	public GameObject m_go_hf;

	public GameObject m_go_head;

	public UISprite m_s_emoji;

	public UITexture m_t_avatar_kuang;


	/// <summary>
	/// Backing field for vo; setKuang reads it and may replace it.
	/// </summary>
	private ChatVO mvo;
	/// <summary>
	/// NGUI color prefix for the time label on normal messages; the time text is closed with [-]
	/// when it is built below.
	/// </summary>
	string n_time_color = "[006E98]";
	Color n_color = new Color (43 / 255f, 146 / 255f, 190 / 255f);

	Color horn_color = new Color (163 / 255f, 65 / 255f, 15 / 255f);
	string horn_time_color = "[FFFFFF]";
	public ChatVO vo {
		get {
			return mvo;
		}
		set { 
			mvo = value;
			CultureInfo ci = CultureInfo.InvariantCulture; 
			if (mvo.tunnel == ChatTunnel.c_call) {//通告信息，居中

				// ConvertIntToDatetime receives vo.time divided by 1000, e.g. 90000 becomes 90,
				// and the result is formatted as HH:mm with the invariant culture so the digits
				// don't follow the device locale.
				string time = MyTools.ConvertIntToDatetime (mvo.time / 1000L).ToString ("HH:mm", ci);

				m_txt_info.text =mvo.content+"  ["+ time+"]";
			

			} else {
				//隐藏表情
				NGUITools.SetActive (m_s_emoji.gameObject, false);


				if (mvo.hf == 1) {
					// The reply marker shows only for messages from other players whose hf equals
					// 1.
					m_go_hf.SetActive (!mvo.isself);
				} else {
					m_go_hf.SetActive (false);
				}
				string time_color = "";

				// The text is set before printedSize is read below, so both size checks measure
				// this message rather than the previous one.
				m_txt_info.text = mvo.content;


				// Only own messages reposition the text; messages from others keep the prefab's
				// position and pivot.
				if (mvo.isself) { 
					//先确认行数是否为>1

					if (m_txt_info.printedSize.y>30 ) {

						// Own text taller than 30 is anchored top-left at x -245 for GM messages
						// or -230 otherwise; shorter text is anchored top-right at x 160 or 320.
						if (mvo.tunnel == ChatTunnel.c_c_g_diy_msg) {//gm消息
							m_txt_info.transform.localPosition = new Vector3 (-245, 5, 0);
						} else {
							m_txt_info.transform.localPosition = new Vector3 (-230, 5, 0);
						}
						m_txt_info.rawPivot=UIWidget.Pivot.TopLeft;
					} else {
						if (mvo.tunnel == ChatTunnel.c_c_g_diy_msg) {
							m_txt_info.transform.localPosition = new Vector3 (160, 5, 0);
						} else {
							m_txt_info.transform.localPosition = new Vector3 (320, 5, 0);
						}


						m_txt_info.rawPivot=UIWidget.Pivot.TopRight;
					}

				}

				// Horn messages shift the content block to -100 for own messages and 100 for
				// others, and they use the horn background, time badge and name color.
				if (mvo.tunnel == ChatTunnel.a_horn) {//喇叭消息

					m_go_lb.SetActive (true);
					if (mvo.isself) {
						m_normal.transform.localPosition = new Vector3 (-100, 0, 0);
					} else {
						m_normal.transform.localPosition = new Vector3 (100, 0, 0);
					}

					m_s_bg.spriteName = "horn_di";
					m_s_time_bg.spriteName = "huangbiao";
					m_s_lb.SetActive (true);
					m_txt_name.text = mvo.speaker;
					m_txt_name.color = horn_color;
					time_color = horn_time_color;


				} else {
					m_txt_name.text = mvo.speaker;
					m_txt_name.color = n_color;
					time_color = n_time_color;

					m_go_lb.SetActive (false);
					m_s_lb.SetActive (false);
					// Non-horn GM messages move the content block to x 70; all others reset it to
					// 0.
					if (mvo.tunnel == ChatTunnel.c_c_g_diy_msg) {
						m_normal.transform.localPosition = new Vector3 (70, 0, 0);
					} else {
						m_normal.transform.localPosition = new Vector3 (0, 0, 0);
					}

					m_s_bg.spriteName = "n_di";
					m_s_time_bg.spriteName = "lanbiao";
				}
				// The sprite name is sex_ followed by the value, e.g. sex 1 gives sex_1.
				m_s_sex.spriteName = "sex_" + mvo.sex;
				//读取头像路径，头像，默认的 diy 只有 sys 是diy真头像 ,一起读取啦！
				if (mvo.picId != -1) {//头像为-1 直接关闭
					// A non-empty diyPicId wins over picId: the downloaded image goes into the diy
					// avatar and the sys avatar is hidden. Otherwise the built-in icon for picId
					// is loaded and shown when its callback runs.
					if (mvo.diyPicId != string.Empty) {

						m_go_diy.SetActive (true);
						m_go_sys.SetActive (false);

						Common.imgDownload.SetAsyncImage (mvo.diyPicId, m_t_avatar_diy, 0);
							

					} else {
						//显示内墙头像
						m_go_diy.SetActive (false);
						m_go_sys.SetActive (true);
						Common.res.GetHeadIconPicId (mvo.picId, 
							delegate(UnityEngine.Object asset) {				
								
								var tex = asset as Texture;

								//赋值
								(m_t_avatar).GetComponent<UITexture>().mainTexture = tex;

								m_t_avatar.gameObject.SetActive (true);
				
							
							
							});
					}


				} else {
					// picId -1 hides both avatar containers and clears the built-in avatar
					// texture.
					m_go_diy.SetActive (false);
					m_go_sys.SetActive (false);
					(m_t_avatar).GetComponent<UITexture>().mainTexture = null;
					m_t_avatar.gameObject.SetActive (false);
				}
				//头像昆（自己头像框）再判断头像框 头像 


				setKuang();





				// The time label is the color prefix chosen above, then the HH:mm time, then [-]
				// to end the color.
				m_txt_time.text = time_color + MyTools.ConvertIntToDatetime (mvo.time / 1000L).ToString ("HH:mm", ci) + "[-]";

				//通过行数来设置 行数 50-


				if (m_txt_info.printedSize.y >= 40f) {
					// Text with a printedSize height of 40 or more gets a 90-high bubble and the
					// head moved to y -7. Shorter text gets 70 and y 10; the head keeps its x in
					// both cases.
					m_s_bg.height =90;

					m_go_head.transform.localPosition = new Vector3 (m_go_head.transform.localPosition.x, -7, 0);
				
				} else {
					m_s_bg.height =70;
					m_go_head.transform.localPosition = new Vector3 (m_go_head.transform.localPosition.x, 10, 0);
			
				}


				//通过特定的文字来设置正则

				bool isImg = MyTools.isImgChat (mvo.content);
				if (isImg) {
					// For an image chat, the characters at index 2 and 3 of content name the emoji
					// sprite, e.g. content starting ab12 gives 12. The label is then hidden and
					// the emoji is shown in its place.
					m_s_emoji.spriteName = mvo.content.Substring (2, 2);
				}
				m_txt_info.gameObject .SetActive (!isImg);
				m_s_emoji.gameObject.SetActive (isImg);

			}


		}

	}
	/// <summary>
	/// Loads the frame picture for vo.kuangId through the static kuang table and shows it once the
	/// callback delivers the texture. A non-null argument replaces the stored vo first. Without a
	/// vo or an assigned frame texture, the method does nothing.
	/// </summary>
	public void setKuang(ChatVO chatvo=null)
	{
		if (chatvo!=null) {
			mvo = chatvo;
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
