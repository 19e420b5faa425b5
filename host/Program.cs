using System;
using System.IO;
using UnityEngine;

// Starts the game: dotnet run --project host -- <scenario.json> | --server host:port [--data dir]
public static class Program
{
	public static int Main(string[] args)
	{
		string scenario = null;
		string server = null;
		string dataDir = Path.Combine(Path.GetTempPath(), "ballgame-host");
		for (int i = 0; i < args.Length; i++) {
			if (args[i] == "--server" && i + 1 < args.Length) {
				server = args[++i];
			} else if (args[i] == "--data" && i + 1 < args.Length) {
				dataDir = args[++i];
			} else {
				scenario = args[i];
			}
		}
		if (scenario == null && server == null) {
			Console.WriteLine("usage: Host <scenario.json> | --server host:port [--data dir]");
			return 2;
		}
		string host = "127.0.0.1";
		int port;
		ScenarioServer stand = null;
		// When both are given, --server wins and the scenario is ignored.
		if (server != null) {
			string[] hp = server.Split(':');
			// Exactly one ':' is accepted, with an int port: "localhost:9000" works, "localhost"
			// does not.
			if (hp.Length != 2 || !int.TryParse(hp[1], out port)) {
				Console.WriteLine("--server wants host:port, got " + server);
				return 2;
			}
			host = hp[0];
		} else {
			if (!File.Exists(scenario)) {
				Console.WriteLine("no such scenario file: " + scenario);
				return 2;
			}
			stand = new ScenarioServer();
			port = stand.Start(scenario, 0);
			Console.WriteLine("server stand-in on 127.0.0.1:" + port);
		}
		GameScene.Setup(host, port, dataDir);
		GameScene.Build();
		EngineLoop.FrameSleepMs = 5;
		HostShell shell = new HostShell();
		EngineLoop.RunFrames(60);
		Console.WriteLine(shell.Screen());
		string line;
		while (!Application.isQuit && (line = Console.ReadLine()) != null) {
			if (line.Trim() == "quit") {
				break;
			}
			string output = shell.Execute(line);
			if (output.Length > 0) {
				Console.WriteLine(output.TrimEnd('\n'));
			}
		}
		if (stand != null) {
			stand.Stop();
		}
		return 0;
	}
}
