/*
 * Holds process-wide static counters that any code can read or write without creating an instance.
 * There are two parallel sets: the ...NewState fields, which clearState resets together, and the
 * gm_player_..._update fields, which no code shown here writes and which clearState leaves as they
 * are.
 */
using UnityEngine;
using PureMVC.Core;
using PureMVC.Patterns;
using ProtoBuf.Meta;
using ProtoBuf;
using DarkTonic.MasterAudio;
using Kit;
using P;

public class ClientSocketState{
	
	/// <summary>
	/// All 21 state fields start at 0, and clearState resets each one to 0. A field added here
	/// needs a matching line there, or its value survives a clear.
	/// </summary>
	public static int equipNewState = 0;
	public static int headNewState = 0;
	public static int followNewState = 0;
	public static int fansNewState = 0;
	public static int chourenNewState = 0;
	public static int noticeNewState = 0;
	public static int worldTalkNewState = 0;
	public static int achievementNewState = 0;
	public static int hufenNewState = 0;
	public static int teamNewState = 0;
	public static int msgNewState = 0;
	public static int itemUpdateState = 0;
	public static int gsRewardUpdateState = 0;
	public static int guildTalkNewState = 0;
	public static int mailNewState = 0;
	public static int pmTalkNewState = 0;
	public static int chestNewState = 0;
	public static int playerVoteState = 0;
	public static int changeNickNewState = 0;
	public static int sysNoticeNewState = 0;

	public static int teamChangeLeaderState = 0;

	/// <summary>
	/// These have no initializer, so they start at the int default of 0. gm_player_season_update
	/// has no ...NewState counterpart.
	/// </summary>
	public static int gm_player_equip_update;
	public static int gm_player_head_update;
	public static int gm_player_follow_update;
	public static int gm_player_fans_update;
	public static int gm_player_chouren_update;
	public static int gm_player_notice_update;
	public static int gm_player_world_talk_update;
	public static int gm_player_achievement_update;
	public static int gm_player_hufen_update;
	public static int gm_player_team_update;
	public static int gm_player_msg_update;
	public static int gm_player_item_update;
	public static int gm_player_gs_reward_update;
	public static int gm_player_guild_talk_update;
	public static int gm_player_mail_update;
	public static int gm_player_pm_talk_update;
	public static int gm_player_chest_update;
	public static int gm_player_change_nick_update;
	public static int gm_player_season_update;
	public static int gm_player_sys_notice_update;
	public static int gm_player_vote_update;
	public static int gm_player_change_leader_update;

	/// <summary>
	/// Returns every ...NewState field and teamChangeLeaderState to 0 in one call, without touching
	/// the gm_player_ fields.
	/// </summary>
	public static void clearState()
	{
		equipNewState = 0;
		headNewState = 0;
		followNewState = 0;
		fansNewState = 0;
		chourenNewState = 0;
		noticeNewState = 0;
		worldTalkNewState = 0;
		achievementNewState = 0;
		hufenNewState = 0;
		teamNewState = 0;
		msgNewState = 0;
		itemUpdateState = 0;
		gsRewardUpdateState = 0;
		guildTalkNewState = 0;
		mailNewState = 0;
		pmTalkNewState = 0;
		chestNewState = 0;
		changeNickNewState = 0;
		sysNoticeNewState = 0;
		playerVoteState = 0;
		teamChangeLeaderState = 0;
	}
}
