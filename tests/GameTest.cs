using System;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;

// Boots the game as the host does (GameScene) against the server stand-in playing the test's own
// scenario, and drives it with the host's commands.
public abstract class GameTest : IDisposable
{
	// What every boot needs: the start-up requests and a login that reaches the main window.
	const string BaseReplies = @"{
		""C2GSGameInitAsk"": [ { ""msg"": ""GS2CGameInitBack"" } ],
		""C2GSLoginAsk"": [ { ""msg"": ""GS2CLoginBack"", ""fields"": { ""accountId"": ""acc1"", ""ip"": ""127.0.0.1"" } } ],
		""C2GSArrowFlagAsk"": [ { ""msg"": ""GS2CArrowFlagBack"" } ]
	}";

	protected ScenarioServer server = new ScenarioServer();
	protected HostShell shell = new HostShell();
	protected string dataDir = Path.Combine(Path.GetTempPath(), "ballgame-test-" + Guid.NewGuid().ToString("N"));

	// replies: a JSON object of request class -> replies, laid over the base ones; onConnect: a JSON array of pushes.
	protected void Boot(string replies = "{}", string onConnect = "[]", bool waitLogin = true)
	{
		JsonObject all = JsonNode.Parse(BaseReplies).AsObject();
		foreach (var kv in JsonNode.Parse(replies).AsObject().ToList()) {
			all[kv.Key] = kv.Value.DeepClone();
		}
		JsonObject scenario = new JsonObject { ["onConnect"] = JsonNode.Parse(onConnect), ["replies"] = all };
		int port = server.Start(scenario.ToJsonString());
		GameScene.Setup("127.0.0.1", port, dataDir);
		EngineLoop.FrameSleepMs = 2;
		GameScene.Build();
		if (waitLogin) {
			Until(() => Common.isLoginSucc);
			Frames(10);
		}
	}

	protected string Do(string command)
	{
		return shell.Execute(command);
	}

	protected string Screen()
	{
		return shell.Screen();
	}

	protected void Frames(int n)
	{
		EngineLoop.RunFrames(n);
	}

	// Runs frames until the condition holds (at most max frames); returns whether it held.
	protected bool Until(Func<bool> condition, int max = 300)
	{
		for (int i = 0; i < max && !condition(); i++) {
			EngineLoop.RunFrames(1);
		}
		return condition();
	}

	// The requests of class T the server received, oldest first.
	protected T[] Sent<T>() where T : class
	{
		return server.Received.OfType<T>().ToArray();
	}

	protected T Model<T>() where T : Model
	{
		return AppFacade.Instance().RetrieveModel(typeof(T).Name) as T;
	}

	// Hears the notices Ask names, as the screens that are not here would.
	protected class Heard : INoticeResponder
	{
		public List<string> Types = new List<string>();
		public List<INotification> Got = new List<INotification>();
		public IList<string> NotificationList() { return Types; }
		public void NotifyHandler(INotification note) { Got.Add(note); }
	}

	protected Heard heard = new Heard();

	// Boots (scenario JSON written with ' for ") with heard listening from the start.
	protected void Start(string replies, string onConnect = "[]")
	{
		Boot(replies.Replace('\'', '"'), onConnect.Replace('\'', '"'), false);
		AppFacade.Instance().RegisterResponder(heard);
		Until(() => Common.isLoginSucc);
		Frames(10);
	}

	// Runs the call and waits for the notice; returns its body.
	protected object Ask(Action call, string notice)
	{
		heard.Types.Add(notice);
		int before = heard.Got.Count(n => n.Type == notice);
		call();
		Xunit.Assert.True(Until(() => heard.Got.Count(n => n.Type == notice) > before), notice + " not heard");
		return heard.Got.Last(n => n.Type == notice).Body;
	}

	public virtual void Dispose()
	{
		server.Stop();
		EngineLoop.FrameSleepMs = 0;
		EngineLoop.Reset();
		AppFacade.Instance().RegisterModels();
		foreach (string m in new[] { "InfoModel", "ChatModel", "FriendModel", "StoreModel", "TeamModel", "EvolveModel", "BattleModel" }) {
			AppFacade.Instance().RemoveResponder(AppFacade.Instance().RetrieveModel(m) as INoticeResponder);
		}
		try {
			Directory.Delete(dataDir, true);
		} catch (IOException) {
		}
	}
}
