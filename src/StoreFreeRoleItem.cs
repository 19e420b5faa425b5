/*
 * Shows one choice in a free-role picker. Assigning vo shows either a random-choice placeholder
 * (id -1) or the role view with its name and an asynchronously loaded head icon. isSelect toggles
 * the highlight and remembers it so the role view can reapply it.
 */
using UnityEngine;

public class StoreFreeRoleItem : MonoBehaviour {
    public UILabel m_txt_name;
    public UITexture m_t_pic;
    public GameObject m_t_random;

    public GameObject m_go_select;

    public GameObject m_go_random;
    public GameObject m_go_role;

    private bool mIsSelect;

    private AvatarVO mvo;

    public bool isSelect
    {
        set
        {
            this.mIsSelect = value;
            m_go_select.SetActive(mIsSelect);
        }
        get
        {
            return this.mIsSelect;
        }
    }

    public AvatarVO vo {
        set {
            this.mvo = value;
            // Both views are hidden first, so exactly one is active after assignment.
            m_go_role.SetActive(false);
            m_go_random.SetActive(false);
            if (mvo.id == -1) {//choose random free role
                m_go_random.SetActive(true);
            } else {
                m_go_role.SetActive(true);
                Common.res.GetHeadIconPicId(mvo.local.picId, new AssetsManager.OnResLoaded((UnityEngine.Object asset) => {
                    m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_pic.gameObject.SetActive(true);
                }));

                m_txt_name.text = mvo.local.name;

                // Only the role branch reapplies the highlight; for the random placeholder it
                // keeps whatever state it had.
                m_go_select.SetActive(mIsSelect);                
            }
        }
        get {
            return this.mvo;
        }
    }
}
