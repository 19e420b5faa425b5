/*
 * Shows one live leaderboard line: a rank badge, a nickname and a bracketed count, with an id kept
 * alongside for the caller.
 */
using UnityEngine;
using Game.FrameWork;

public class BattleRankItem : MonoBehaviour
{
    public UILabel m_txt_rank;
    public UILabel m_txt_nick;
    public UILabel m_txt_num;
    public UISprite m_s_rank_bg;
    public int num
    {
        set
        {
            mNum = value;
            // Zero or more shows as "(5)" for 5; a negative value blanks the label.
            if (mNum >= 0)
            {
                m_txt_num.text = "(" + mNum + ")";
            }
            else
            {
                m_txt_num.text = string.Empty;
            }
        }
        get
        {
            return mNum;
        }
    }
    private int mNum = 0;

    private long mId = -1;

    private string mNick = string.Empty;

    /// <summary>
    /// Cleared by the first setRank call, so badge sizing happens only once per item.
    /// </summary>
    private bool isfisrtTime = true;

    public long id
    {
        set
        {
            mId = value;
        }
        get
        {
            return mId;
        }
    }

    public string nick
    {
        set
        {
            mNick = value;
            m_txt_nick.text = mNick;
        }
        get
        {
            return mNick;
        }
    }

    public void setRank(int rank)
    {
        // Ranks up to 3 get a medal sprite and no digits, others the "four" background with the
        // number.
        if (rank <= 3)
        {
            m_s_rank_bg.spriteName = "rank_" + rank;
            m_txt_rank.text = string.Empty;
            // Only the first call sizes the badge, at 0.4 scale for a medal or 0.5 for the plain
            // background; later calls keep the scale the first rank set.
            if (isfisrtTime)
            {
                m_s_rank_bg.MakePixelPerfect();
                m_s_rank_bg.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
                isfisrtTime = false;
            }
        }
        else
        {
            m_s_rank_bg.spriteName = "four";
            m_txt_rank.text = rank.ToString();
           
               
               
            if (isfisrtTime)
            {
                m_s_rank_bg.MakePixelPerfect();
                m_s_rank_bg.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                isfisrtTime = false;
            }

        }
    }
}
