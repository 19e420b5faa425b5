/*
 * Fills one row of the end-of-battle results from a BattleOverVO: assigning vo writes the rank
 * badge, name, score, kills, experience, coins, avatar, frame and background into the row's NGUI
 * widgets in one pass. The team label and nickname are laid out side by side from their printed
 * widths, and when needCenter was set beforehand the pair is centred. Avatar and frame textures
 * load asynchronously, so they can appear after the setter returns.
 */
using System;
using Game.FrameWork.Cmd;
using Game.FrameWork.Interfaces;
using UnityEngine;
using Game.FrameWork;

public class BattleOverItem : MonoBehaviour {
    public UILabel m_txt_rank;
    public UILabel m_txt_nick;
    public UILabel m_txt_team;
    public UILabel m_txt_score;
    public UILabel m_txt_kill;
    public UILabel m_txt_exp;
	public UILabel m_txt_coin;
    public UITexture m_t_avatar;
    public UISprite m_s_rank_bg;
    public UISprite m_s_sex;
    public UISprite m_s_bg;
    public GameObject m_go_diy;
    public GameObject m_go_sys;
    public UITexture m_t_avatar_diy;
    public UITexture m_t_avatar_kuang;
    public GameObject m_go_tame_name;
    /// <summary>
    /// Read only inside the vo setter, so it must be set before vo is assigned to affect centring.
    /// </summary>
    private bool mNeedCenter = false;
    public bool needCenter
    {
        set { mNeedCenter = value; }
    }
    private BattleOverVO mvo;
    public BattleOverVO vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value;

            // Ranks up to 3 show a medal sprite named by rank and no digits; rank 5, for example,
            // shows the plain "four" background with the text 5.
            if (mvo.rank <= 3)
            {
                m_s_rank_bg.spriteName = "rank_" + mvo.rank;
                m_txt_rank.text = string.Empty;
            }
            else
            {
                m_s_rank_bg.spriteName = "four";
                m_txt_rank.text = mvo.rank.ToString();
            }

            // Sex icon and background are optional, and rows without them skip those steps.
            if (m_s_sex != null)
            {
                m_s_sex.spriteName = "sex_" + mvo.sex;
            }

            m_s_rank_bg.MakePixelPerfect();

            m_txt_team.text = mvo.teamName;
            m_txt_nick.text = mvo.nick+"";

            float posleft = m_txt_team.transform.localPosition.x;

            float postemaleft = m_txt_team.printedSize.x;

            float posright = m_txt_nick.printedSize.x;
            
            // Places the nickname just right of the team label: team at x = -50 with printed width
            // 40 puts the nickname at x = -10.
            m_txt_nick.transform.localPosition = new Vector3(posleft + postemaleft, m_txt_team.transform.localPosition.y, m_txt_team.transform.localPosition.z);


            if (mNeedCenter)
            {
                // Shifts the whole group left by half the combined width, so widths 40 and 60 give
                // x = -50.
                m_go_tame_name.transform.localPosition = new Vector3(-(posright+postemaleft) / 2, 0,0);
            }

            m_txt_score.text = MyTools.WeightFormat((int)mvo.score);
            m_txt_kill.text = mvo.killnum.ToString();
            m_txt_exp.text = mvo.exp.ToString();
			m_txt_coin.text = mvo.coin.ToString();


            // A non-empty custom picture id is downloaded into its own texture and the built-in
            // avatar is hidden; otherwise the stock head icon for picId is loaded.
            if (mvo.diyPicId != string.Empty )
            {
                m_go_diy.SetActive(true);
                m_go_sys.SetActive(false);
                
                Common.imgDownload.SetAsyncImage(mvo.diyPicId, m_t_avatar_diy, 0);
            }
            else
            {
                
                m_go_diy.SetActive(false);
                m_go_sys.SetActive(true);

                Common.res.GetHeadIconPicId(mvo.picId, delegate(UnityEngine.Object asset)
                {
                    m_t_avatar.GetComponent<UITexture>().mainTexture = (asset as Texture);

                    m_t_avatar.gameObject.SetActive(true);
                });



            }

            // The frame texture id comes from the static frame table entry for kuangId.
            int picKuangId = StaticDataModel.getStaticKuangVO(mvo.kuangId).picId;

            Common.res.GetHeadKuang(picKuangId, delegate(UnityEngine.Object asset)
            {
                m_t_avatar_kuang.GetComponent<UITexture>().mainTexture = (asset as Texture);

                m_t_avatar_kuang.gameObject.SetActive(true);
            });

            if (m_s_bg != null)
            {
                if (mvo.bgId == 1)
                {
                    m_s_bg.spriteName = "jn k";
                }
                else
                {
                    m_s_bg.spriteName = "baidi";
                }
            }

           
         
        }
    }

   

}
