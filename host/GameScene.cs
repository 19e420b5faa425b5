using System.IO;
using UnityEngine;

// Plays Unity's part at start: the scene root with the components GameInit reads, then GameInit.
// The host and the tests both build the game through this one class.
public static class GameScene
{
	public static GameObject root;

	// Points the game at this machine and gives PlayerPrefs and persistentDataPath a folder.
	public static void Setup(string host, int port, string dataDir)
	{
		EngineLoop.Reset();
		Directory.CreateDirectory(dataDir);
		Application.persistentDataPath = dataDir;
		PlayerPrefs.FilePath = Path.Combine(dataDir, "prefs.txt");
		Common.host = host;
		Common.port = port;
	}

	public static void Build()
	{
		root = new GameObject("GameRoot");
		root.AddComponent<ErrorLogHandle>();
		root.AddComponent<UIManager>();
		root.AddComponent<AssetsManager>();
		root.AddComponent<GameServer>();
		root.AddComponent<AudioManager>();
		root.AddComponent<GetIPInfo>();
		root.AddComponent<LBSService>();
		root.AddComponent<ShareTools>();
		root.AddComponent<MicroPhoneTool>();
		root.AddComponent<UdpClientManager>();
		ClientInfo info = root.AddComponent<ClientInfo>();
		info.channelId = "host";
		info.verpos1 = 1;
		root.AddComponent<ApplicationQuit>();
		root.AddComponent<GameInit>();
	}
}
