/*
 * Fills one row of a game record list from a GameRecordVO. Setting vo writes the sex icon and rank
 * badge, then requests the avatar and frame textures through callbacks. The row refreshes only
 * when vo is assigned again.
 */
using UnityEngine;

public class GameRecordItem : MonoBehaviour
{

    public UILabel m_txt_rank;
    public UISprite m_s_rank_bg;
    public UITexture m_t_avatar;
    public UISprite m_s_sex;
    public UILabel m_txt_count;
    public UILabel m_txt_kill;

    public GameObject m_go_diy;
    public GameObject m_go_sys;
    public UITexture m_t_avatar_diy;

    public UITexture m_t_avatar_kuang;

    private GameRecordVO mvo;

    public GameRecordVO vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value;

            m_txt_rank.text = mvo.nickname;
            m_s_sex.spriteName = "sex_" + mvo.sex;
            // Ranks 1 to 3 get their own badge and no number. For example, rank 2 uses "rank_2"
            // with empty text, while rank 7 uses "four" with text "7".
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

            // Resizes the badge to the sprite just chosen.
            m_s_rank_bg.MakePixelPerfect();
            // A non-empty custom picture id shows the custom avatar and hides the built-in one.
            if(mvo.diyPicId != string.Empty)
            {
                m_go_diy.SetActive(true);
                m_go_sys.SetActive(false);
                
                Common.imgDownload.SetAsyncImage(mvo.diyPicId, m_t_avatar_diy, 0);
            }
            else
            {
                m_go_diy.SetActive(false);
                m_go_sys.SetActive(true);
                Common.res.GetHeadIconPicId(mvo.picId, (asset) =>
                {
                    m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                    // The built-in avatar becomes visible only once this callback delivers its
                    // texture.
                    m_t_avatar.gameObject.SetActive(true);
                });
            }

            // The frame is optional and is skipped when this field is unassigned.
            if(m_t_avatar_kuang!=null)
            {

                int picId = StaticDataModel.getStaticKuangVO(mvo.kuangId).picId;
                Common.res.GetHeadKuang(picId, (asset) =>
                {
                    m_t_avatar_kuang.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_avatar_kuang.gameObject.SetActive(true);
                });
            }
            
        }
    }

}
