/// <summary>
/// Holds one pushed player voice message: parse copies the sender's role id, the file id (exposed
/// as url) and the block state into private fields. After that, url and roleId are read-only, while
/// state can still be changed by callers.
/// </summary>
public class PlayerSpeakVO
{
    private string mUrl;
    private long mRoleId;
    private int mState;
    public string url
    {
        get
        {
            return mUrl;
        }
    }
    public long roleId
    {
        get
        {
            return mRoleId;
        }
    }
    public int state {
        get {
            return mState;
        }
        set {
            mState = value;
        }
    }
    public static PlayerSpeakVO parse(GS2CPushPlayerSpeak st)
    {
        PlayerSpeakVO vo = new PlayerSpeakVO();
        vo.mRoleId = st.playerId;
        vo.mUrl = st.fileId;
        vo.mState = st.pingbiState;
        return vo;
    }
}
