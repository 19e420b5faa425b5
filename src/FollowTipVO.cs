/*
 * Holds one follow tip, made up of a role id and a nickname; Parse builds one from those two
 * values.
 */
using UnityEngine;

public class FollowTipVO
{
	public long roleId;
    public string nick = string.Empty;
    
    public FollowTipVO()
    {
    }

    public static FollowTipVO Parse(string nick,long roleId)
    {
        var vo = new FollowTipVO();
		vo.nick = nick;
		vo.roleId = roleId;
        return vo;
    }
}
