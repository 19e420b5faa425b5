/*
 * Shows one FriendVO as a row in a UIScrollViewLooper. Setting vo refreshes every widget from the
 * value object and starts async loads for the avatar and the m_t_avatar_kuang texture.
 * updateSelect and updateShowDel each re-read one flag from the stored object, so a list owner can
 * flip a single toggle without rebinding the whole row.
 */
using UnityEngine;
using ghostencoding;

public class FriendItem : UIScrollViewLooperElement
{
    public UILabel m_txt_name;
    public UILabel m_txt_lv;
    public UILabel m_txt_state;
    public UITexture m_t_avatar;
    public UISprite m_s_room;
    public UISprite m_s_sex;
    public GameObject m_go_hf;
    public GameObject m_go_diy;
    public GameObject m_go_sys;
    public UITexture m_t_avatar_diy;
    public UITexture m_t_avatar_kuang;
    public GameObject m_btn_isselect;
    public GameObject m_s_isselect;

    /// <summary>
    /// Holds the bound value. It is null when vo was set to something other than a FriendVO, and in
    /// that case the setter leaves every widget unchanged.
    /// </summary>
    FriendVO mvo;

    public override object vo
    {
        get { return mvo; }
        set 
        {
            mvo=value as FriendVO;
           if (mvo != null)
           {
               m_txt_name.text = mvo.nick.ToString();
               m_txt_lv.text = Lang.Get("txt_lv_tip") + mvo.lv;
               
               m_s_sex.spriteName="sex_"+mvo.sex;
               // When isPingbi is set, the state label and room sprite are hidden and keep
               // whatever text and sprite they already had.
               if(mvo.isPingbi)
               {
                   m_txt_state.gameObject.SetActive(false);
                   m_s_room.gameObject.SetActive(false);
               }else{
                    m_txt_state.gameObject.SetActive(true);
                   m_s_room.gameObject.SetActive(true);
                   m_s_room.spriteName = "MS_" + mvo.roomType;
                   // The state text comes from the key "role_state_" plus state, but roomType 5
                   // replaces it with the role_state_2 text. For example, state 1 in roomType 5
                   // shows role_state_2. With isCHouRen set, a second line with eatedCount is
                   // appended.
                   string s = Lang.Get("role_state_" + mvo.state);
                   if (mvo.roomType == 5)
                   { 
                       s = Lang.Get("role_state_2");
                   }
                   if (mvo.isCHouRen)
                   {
                       s = s + "\n" + Lang.Get("friend_eated_times", mvo.eatedCount);
                   }
                   m_txt_state.text = s;
               }

               // A non-empty diyPicId shows the downloaded picture in the diy container. Otherwise
               // the sys container shows the head icon loaded by picId.
               if (mvo.diyPicId != string.Empty)
               {
                   m_go_diy.SetActive(true);
                   m_go_sys.SetActive(false);
                   Common.imgDownload.SetAsyncImage(mvo.diyPicId, m_t_avatar_diy);
               }
               else
               {
                    m_go_diy.SetActive(false);
                    m_go_sys.SetActive(true);
                    Common.res.GetHeadIconPicId(mvo.picId, (asset) =>
                    {
                        m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                        m_t_avatar.gameObject.SetActive(true);
                    });
               }

               // m_t_avatar_kuang may be unassigned in the prefab. Before the load, kuangId is
               // mapped through StaticDataModel to a picId.
               if(m_t_avatar_kuang!=null)
               {
                    int kuangpicid=StaticDataModel.getStaticKuangVO(mvo.kuangId).picId;
                    Common.res.GetHeadKuang(kuangpicid,(asset)=>{
                        m_t_avatar_kuang.GetComponent<UITexture>().mainTexture = asset as Texture;
                        m_t_avatar_kuang.gameObject.SetActive(true);
                    });
               }
                
               // m_go_hf stays hidden when hf is -1 or 0, and is shown for any other value.
               if(mvo.hf==-1||mvo.hf==0)
               {
                    m_go_hf.SetActive(false);
               }else{
                    m_go_hf.SetActive(true);
               }

               m_btn_isselect.SetActive(mvo.isShowDel);
               m_s_isselect.SetActive(mvo.isDelSelect);
           }
        }
    }

    public void updateSelect()
    {
        if (mvo != null)
        {
            m_s_isselect.SetActive(mvo.isDelSelect);
        }
    }

    public void updateShowDel()
    {
        if (mvo != null)
        {
            m_btn_isselect.SetActive(mvo.isShowDel);
        }
    }
}
