using System.Collections.Generic;
using System.Linq;
using Game.FrameWork.Interfaces;
using UnityEngine;
using Xunit;

// The codec and GameServer joined to the server stand-in over loopback (a closed connection: StartTests).
public class ProtocolTests
{
	class Responder : INoticeResponder
	{
		public List<INotification> Got = new List<INotification>();
		public IList<string> NotificationList() { return new[] { "remote_notice_NewUserPush" }; }
		public void NotifyHandler(INotification note) { Got.Add(note); }
	}

	[Fact]
	public void RequestReachesServerAndReplyComesBack()
	{
		ScenarioServer server = new ScenarioServer();
		int port = server.Start(@"{ ""replies"": { ""C2GSLoginAsk"": [ { ""msg"": ""GS2CNewUserPush"", ""errorCode"": 5, ""fields"": {
			""players"": [ { ""roleId"": 7, ""nickname"": ""Ann"" }, { ""roleId"": 8, ""nickname"": ""Bob"", ""picId"": 3 } ], ""tailIds"": [ 4, 5 ] } } ] } }");
		Responder r = new Responder();
		EngineLoop.Reset();
		EngineLoop.FrameSleepMs = 10;
		AppFacade.Instance().RegisterResponder(r);
		try {
			GameServer gs = new GameObject("root").AddComponent<GameServer>();
			gs.Connect("127.0.0.1", port, false);
			gs.SendMsg(new C2GSLoginAsk("dev1", "pw", 1));
			for (int i = 0; i < 300 && r.Got.Count == 0; i++) {
				EngineLoop.RunFrames(1);
			}
			C2GSLoginAsk ask = server.Received.OfType<C2GSLoginAsk>().Single();
			Assert.Equal(new object[] { "dev1", "pw", 1 }, new object[] { ask.accountId, ask.password, ask.type });
			RemoteMessageVO vo = Assert.IsType<RemoteMessageVO>(r.Got.Single().Body);
			Assert.Equal(5, vo.ErrorCode);
			GS2CNewUserPush push = Assert.IsType<GS2CNewUserPush>(vo.MsgData);
			Assert.Equal(new[] { "7 Ann 0", "8 Bob 3" }, push.players.Select(p => p.roleId + " " + p.nickname + " " + p.picId));
			Assert.Equal(new[] { 4, 5 }, push.tailIds);
			Assert.Empty(push.bullteIds);
		} finally {
			AppFacade.Instance().RemoveResponder(r);
			EngineLoop.FrameSleepMs = 0;
			EngineLoop.Reset();
			server.Stop();
		}
	}
}
