/// <summary>
/// Holds one applicant to the team for display. Parse builds it from a server StApplyInfo: it
/// copies the fields, takes picId from st.diyPicId and diyPicId from st.cosDiyPicId, and sets
/// isHandle to false. kuangId stays -1 until a later role info reply fills it in.
/// </summary>
public class ApplyInfoVO {

    public ApplyInfoVO() 
    {
    }

    public long roleId;
    public string nickname = string.Empty;
    public int picId;//预设头像Id
    public string diyPicId = string.Empty;//自定义头像图片id
    public int score;
    public int title;
    public int sex;
    public int lv;
    public int kuangId = -1;
    public bool isHandle;//客户端处理用，是否处理完成,（true已处理，false未处理） 

    public static ApplyInfoVO Parse(StApplyInfo st) {
        ApplyInfoVO vo = new ApplyInfoVO();
        vo.roleId = st.roleId;
        vo.nickname = st.nickname;
        vo.picId = st.diyPicId;
        vo.diyPicId = st.cosDiyPicId;
        vo.score = st.score;
        vo.title = st.title;
        vo.sex = st.sex;
        vo.lv = st.lv;
        vo.isHandle = false;
        
        return vo;
    }
}
