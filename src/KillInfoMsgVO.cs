/// <summary>
/// Turns a server kill notice into hunter and dead ids plus a message text, which is looked up by
/// infoId in the static kill-info dictionary.
/// </summary>
public class KillInfoMsgVO
{
    public int infoId;
    public long huntId;
    public long deadId;
    public string content = string.Empty;
    public static KillInfoMsgVO Parse(StKillInfo st)
    {
        KillInfoMsgVO kim = new KillInfoMsgVO();
        kim.infoId = st.infoId;
        kim.huntId = st.huntId;
        kim.deadId = st.deadId;
        kim.content = StaticDataModel.mStaticKillInfoDic[st.infoId];

        return kim;
    }
}
