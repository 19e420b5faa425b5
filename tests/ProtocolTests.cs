using System;
using System.Collections.Generic;
using System.Linq;
using Game.FrameWork.Interfaces;
using UnityEngine;
using Xunit;

// The codec, GameServer and the server stand-in, joined over loopback.
public class ProtocolTests
{
	class Responder : INoticeResponder
	{
		public string Name;
		public List<INotification> Got = new List<INotification>();
		public IList<string> NotificationList() { return new List<string> { Name }; }
		public void NotifyHandler(INotification note) { Got.Add(note); }
	}

	// Connects a scene root's GameServer to a stand-in playing scenario, does act, runs frames until notice arrives.
	static INotification Run(string scenario, string notice, Action<GameServer> act, out ScenarioServer server)
	{
		server = new ScenarioServer();
		int port = server.Start(scenario);
		Responder r = new Responder { Name = notice };
		EngineLoop.Reset();
		EngineLoop.FrameSleepMs = 10;
		AppFacade.Instance().RegisterResponder(r);
		try {
			GameServer gs = new GameObject("root").AddComponent<GameServer>();
			gs.Connect("127.0.0.1", port, false);
			act(gs);
			for (int i = 0; i < 300 && r.Got.Count == 0; i++) {
				EngineLoop.RunFrames(1);
			}
			return r.Got.FirstOrDefault();
		} finally {
			AppFacade.Instance().RemoveResponder(r);
			EngineLoop.FrameSleepMs = 0;
			EngineLoop.Reset();
			server.Stop();
		}
	}

	[Fact]
	public void RequestReachesServerAndReplyComesBack()
	{
		string scenario = @"{ ""replies"": { ""C2GSLoginAsk"": [ { ""msg"": ""GS2CNewUserPush"", ""errorCode"": 5, ""fields"": {
			""players"": [ { ""roleId"": 7, ""nickname"": ""Ann"" }, { ""roleId"": 8, ""nickname"": ""Bob"", ""picId"": 3 } ], ""tailIds"": [ 4, 5 ] } } ] } }";
		ScenarioServer server;
		INotification note = Run(scenario, "remote_notice_NewUserPush", gs => gs.SendMsg(new C2GSLoginAsk("dev1", "pw", 1)), out server);

		C2GSLoginAsk ask = server.Received.OfType<C2GSLoginAsk>().Single();
		Assert.Equal(new object[] { "dev1", "pw", 1 }, new object[] { ask.accountId, ask.password, ask.type });
		RemoteMessageVO vo = Assert.IsType<RemoteMessageVO>(note.Body);
		Assert.Equal(5, vo.ErrorCode);
		GS2CNewUserPush push = Assert.IsType<GS2CNewUserPush>(vo.MsgData);
		Assert.Equal(new[] { "7 Ann 0", "8 Bob 3" }, push.players.Select(p => p.roleId + " " + p.nickname + " " + p.picId));
		Assert.Equal(new[] { 4, 5 }, push.tailIds);
		Assert.Empty(push.bullteIds);
	}

	[Fact]
	public void ConnectionClosedByServerRaisesNoConnection()
	{
		ScenarioServer server;
		Assert.NotNull(Run(@"{ ""onConnect"": [ { ""close"": true } ] }", "game_no_conention", gs => { }, out server));
	}
}
