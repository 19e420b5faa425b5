/*
 * Converts a server skill entry into an object. For type 0 it records the local Unity real time at
 * the moment of parsing, and the time field is not filled here.
 */
using UnityEngine;
/// <summary>
///     服务器技能数据
/// </summary>
public class SkillInfoVO
{
    public int ballId;
    public int skillId;
    public int time;
    public int type;
    public float timeTick;
    public static SkillInfoVO Parse(StSkillInfo st)
    {
        SkillInfoVO vo = new SkillInfoVO();
        vo.ballId = st.ballId;
        vo.skillId = st.skillId;
        vo.type = st.type;
        // For any type other than 0, timeTick stays at 0.
        if (vo.type == 0)
        {
            vo.timeTick = Time.realtimeSinceStartup;
        }
        return vo;
    }
}
