/*
 * A tab button of the friend window. It stores which EFriendType list it selects and shows the
 * matching localized title.
 */
using UnityEngine;
using ghostencoding;

public class FriendTabItem : ToggleTab
{
    public UILabel m_txt_title;
    EFriendType m_friend_type;

    public FriendTabItem()
    {
    }

    public EFriendType friend_type
    {
        get
        {
            return m_friend_type;
        }

        set
        {
            m_friend_type = value;
            // Each of the five listed types sets its own Lang title. Any other value is stored but
            // leaves the title text as it was.
            switch (m_friend_type)
            {
                case EFriendType.follow:
                    m_txt_title.text = Lang.Get("follow_tip");
                    break;
                case EFriendType.fans:
                    m_txt_title.text = Lang.Get("fans_tip");
                    break;
                case EFriendType.enemy:
                    m_txt_title.text = Lang.Get("enemy_tip");
                    break;
                case EFriendType.hufen:
                    m_txt_title.text = Lang.Get("hufen_tip");
                    break;
                case EFriendType.pingbi:
                    m_txt_title.text = Lang.Get("pingbi_tip");
                    break;
            }
        }
    }

}
