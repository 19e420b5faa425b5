/*
 * Defines named integer result codes grouped by feature, mostly in blocks of about a hundred, each
 * introduced by a range comment. 0 is SUCCESS and 1 and 2 are general codes. Every constant holds
 * a distinct value. The values are const, so C# copies them into each calling assembly at compile
 * time; changing a number here takes effect elsewhere only after those assemblies are rebuilt.
 * Comparisons check the numbers, not the names. The class holds no lookup table or message text;
 * it only names the numbers.
 */
using UnityEngine;
using Kit;

public class ErrorCode
{
	/// <summary>
	/// Zero is the only non-error code, and every other constant below is positive. 1 and 2 sit
	/// outside any feature block, which starts at 101.
	/// </summary>
	public const int SUCCESS                    = 0;
	public const int SYSTEM_ERROR               = 1;
	public const int SESSION_EXPIRE             = 2;
	//101-200 开头
	public const int NO_ROLE                    = 101;
	/// <summary>
	/// This group fills 101 to 112 with no gaps, so the next free value in it is 113.
	/// </summary>
	public const int NOT_LOGIN                  = 102;
	public const int HAS_ROLE                   = 103;
	public const int HAS_NICKNAME               = 104;
	public const int PWD_ERROR                  = 105;
	public const int ACCOUNT_ERROR              = 106;
	public const int NICKNAME_NULL              = 107;
	public const int NICKNAME_LENGTH            = 108;
	public const int DEVID_NULL                 = 109;
	public const int NICKNAME_ERROR				= 110;
	public const int NICKNAME_IEAGL				= 111;
	public const int CODE_ERROR					= 112;

	//201-300 开头
	public const int RMB_NOT_REQUIRED           = 201;
	/// <summary>
	/// The 201 group also runs without gaps, from 201 to 213.
	/// </summary>
	public const int COIN_NOT_REQUIRED          = 202;
	public const int LV_ERROR           		= 203;
	public const int NAME_ILLAGLE          		= 204;
	public const int TEAMCOIN_NOT_REQUIRED      = 205;
	public const int SELL_ERROR                 = 206;
	public const int FILEID_NOT_FIND 			= 207;
	public const int PHOTOWALL_MAX_COUNT        = 208;
	public const int SPORE_TIME_OVER        	= 209;
	public const int TEAMPIC_COUNT_ERROR		= 210;
	public const int NEED_LV7_ERROR				= 211;
	public const int NEED_LV5_ERROR				= 212;
	public const int NEED_LV15_ERROR			= 213;

	//301-400 开头
	public const int HAS_ROOM                   = 301;
	/// <summary>
	/// Room codes occupy 301 to 304 and team codes 401 to 405, both with no gaps.
	/// </summary>
	public const int ROOM_FULL                  = 302;
	public const int VHROOM_LEVEL_NOT_FULL      = 303;
	public const int ROOM_HAS_END               = 304;

	//401-500 开头
	public const int HAS_GROUP                  = 401;
	public const int TEAM_FULL                  = 402;
	public const int NOT_TEAMLEADER             = 403;
	public const int TEAM_STATE_ERROR			= 404;
	public const int GROUP_NO_DOUBLEFRIEND      = 405;

	//501-600 开头
	public const int EQUIP_NOT_FIND             = 501;
	public const int EQUOP_TIME_OVER            = 502;
	public const int HAS_EQUIP                  = 503;
	public const int EQUIP_NOT_SALE             = 504;

	//601-700 开头
	public const int NOT_FIND_PLAYER            = 601;
	public const int NOT_FIND_CHARACTER         = 602;
	public const int SKILL_COOL_DOWN            = 603;
	public const int SKILL_NOT_EQUIP            = 604;
	public const int TARGET_HAS_NO_ROOM         = 605;
	public const int SKILL_CANT_USE             = 606;
	public const int POWER_VALUE_ERROR			= 607;

	//701-801 开头
	public const int PIC_NOT_FIND               = 701;
	public const int PIC_TIME_OVER              = 702;
	public const int HAS_PIC                    = 703;
	public const int PIC_NOT_SALE               = 704;
	public const int HAS_TAIL                   = 705;
	public const int TAIL_NOT_HAVE              = 706;
	/// <summary>
	/// Values jump from 706 to 711 here, so 707 to 710 are not taken in this group.
	/// </summary>
	public const int TOUHUAN_NOT_HAVE           = 711;
	public const int TOUHUAN_OVERTIME           = 712;

	//801-900开头
	public const int ACHIEVEMENT_UNFINISHED    	= 801;

	//901-1000开头
	public const int NOT_INVITE_TEAMLEADER      = 901;
	/// <summary>
	/// The 901 group is the largest, running unbroken from 901 to 925.
	/// </summary>
	public const int NOT_CHANGE_NOTICE          = 902;
	public const int NOTICELENGTH_MAX           = 903;
	public const int TEAM_DISSOLUTION           = 904;
	public const int HAS_TEAMNAME               = 905;
	public const int MESSAGE_EXIST              = 906;
	public const int SEASONRANK_ERROR           = 907;
	public const int NO_PERMISSIONS             = 908;
	public const int NO_PEOPLE             		= 909;
	public const int TEAMNAME_LENGTH_ERROR		= 910;
	public const int NO_ACCOUNTID				= 911;
	public const int VICELEADER_FULL			= 912;
	public const int HAVE_TEAM					= 913;
	public const int TEAM_APPLY_MAX				= 914;
	public const int TEAM_PEOPLE_FULL			= 915;
	public const int TEAM_NULL					= 916;
	public const int ROLE_OFFLINE				= 917;
	public const int TEAM_NOT_EXIST				= 918;
	public const int GUIDE_DONATE_COUNT_ERROR	= 919;
	public const int TEAMNAME_IEAGL				= 920;	//战队名含有屏蔽字，领地名称含有非法符号
	public const int GUIDE_DONATE_VAL_ERROR		= 921;
	public const int TEAM_OPEN_LV				= 922;  // 4级专属
	public const int NOTICE_IEAGL				= 923;  // 战队简介含有屏蔽词或者非法字符串
	public const int TARGET_LV_ERROR			= 924;  // 排名系统下不能击退相邻领地
	public const int TARGET_SEASONRANK_ERROR	= 925;	//不能挑战处于与自己赛季结算排名相差1以上的领地

	//1001-1100开头
	public const int NOT_MESSAGE                = 1001;
	public const int CONTENT_LENTH_MAX          = 1002;
	public const int CONTENT_IEAGL          	= 1003;
	public const int FEEDBACK_WEEKNUM_ERROR     = 1004;

	//1101-1201开头
	public const int MAXLEVEL_PIC				= 1101;
	public const int UPGRADE_NOT_ENOUGH			= 1102;
	/// <summary>
	/// The 1101 group ends here at 1103, leaving 1104 up to 1200 free.
	/// </summary>
	public const int DAILYMAGICBOX_NOT_REQUIRED	= 1103;

	//1201-1301 聊天开头
	public const int NO_CHAT_COUNT				= 1201;
	public const int CANT_SEND_CONTENT			= 1202;
	public const int CHAT_LV_REQUIRED			= 1203;
	public const int NO_DOUBOUBLE				= 1204; // 只有双人组才能开启私有频道

	//1301-1401 手机验证开头
	public const int VALIDATION_ERROR			= 1301;
	public const int CODE_ERROR_MINUTE			= 1302;
	public const int NOT_XIAOHAO				= 1303;
	public const int PHONE_EXIST				= 1304;
	public const int IS_XIAOHAO					= 1305;

	//1401-1501 签名开头
	public const int SIGN_ERROR					= 1401;

	//1402
	public const int FOLLOWS_MAX				= 1402;

	//1501-1601 邮件开头
	public const int NOT_HAS_MAIL				= 1501; //邮件不存在
	/// <summary>
	/// The heading below repeats the 1501-1601 range, and its codes continue at 1503, so 1501 to
	/// 1505 are split between two groups.
	/// </summary>
	public const int OVERDUE_MAIL				= 1502; //邮件已过期


	//1501-1601 领地问答开头
	public const int NOT_VOTE					= 1503;
	public const int VOTE_AGAIN					= 1504;
	public const int VOTE_CLOSE					= 1505;


	//1601-1701 补签开头
	public const int NOT_RETROACTIVE			= 1601; // 请先购买补签卡
	/// <summary>
	/// Only 1601 and 1602 are defined in this group.
	/// </summary>
	public const int SIGN_DAY_ERROR				= 1602; // 补签天数超过本月剩余天数

	//1701-1711 言灵开头
	public const int FLOWER_REQUIRED			= 1701; 
	public const int NO_VOICE					= 1702;
	/// <summary>
	/// At 15003 this value lies outside its heading's 1701-1711 span and is the largest code in the
	/// class, above 14001.
	/// </summary>
	public const int FLOWER_STATE_ERROR			= 15003;

	//10001 - 11000 开头
	public const int NO_BALL_BATTLE_INFO        = 10001;
	/// <summary>
	/// 10001 to 10018 follow without gaps, so the next free value is 10019.
	/// </summary>
	public const int NO_BALL_ACHIEVEMENT		= 10002;
	public const int NO_BALL_SOCIAL				= 10003;
	public const int NO_BALL_MESSAGE			= 10004;
	public const int NO_BALL_PIC				= 10005;
	public const int ACCOUNTID_HAVE				= 10006;
	public const int PASSWORD_ERROR				= 10007;
	public const int DONATE_INFO_ERROR			= 10008;
	public const int PHONE_ERROR				= 10009;
	public const int NO_SELECT_ROLEINFO			= 10010;
	public const int LEADER_NOT_JOIN_TEAM		= 10011; // 队长没有加入战队
	public const int NO_BALL_MAGIC_BOX			= 10012;
	public const int NO_BALL_CHAT				= 10013;
	public const int NO_BALL_SIGN				= 10014;
	public const int NO_BALL_TEAMTASK			= 10015;
	public const int DIYPIC_ERROR				= 10016;
	public const int PINGBI_SIZ_MAX				= 10017;
	public const int SEASON_STATE_CLOSE			= 10018;
	//11001-12001
	public const int SPEAK_STATE_ERROR			= 11000; // 语音状态不合法
	/// <summary>
	/// This group starts at 11000, one below its heading's 11001, and runs to 11002.
	/// </summary>
	public const int SPEAK_ROOM_STATE_ERROR		= 11001; // 房间语音开关没开
	public const int SPEAK_GUANZHU_STATE_ERROR	= 11002; // 关注语音开关没开

	//12001-13001 开头
	public const int ADV_TIME_ERROR	 			= 12000;
	/// <summary>
	/// These two are 12000 and 12001, again starting one below the stated 12001.
	/// </summary>
	public const int ADV_SIGN_ERROR	 			= 12001;

	//13001-14000 开头
	public const int CAN_NOT_JOIN_NORMAL_ROOM	= 13001; // 押注房不能随机进出


	//14001 - 
	public const int DEV_CANT_LOGIN				= 14001; // 设备号被封了
}
