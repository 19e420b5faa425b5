// Stand-in for the game server: answers the client's requests with the replies a scenario file lists (no game logic).
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using PokeSockets;

public class ScenarioServer
{
	// Requests by msgId: every IRemoteSender class of the game (the first by name where two share an id).
	static readonly Dictionary<int, Type> Requests = typeof(GameServer).Assembly.GetTypes()
		.Where(t => typeof(IRemoteSender).IsAssignableFrom(t) && t.IsClass && t.GetConstructor(Type.EmptyTypes) != null)
		.OrderBy(t => t.Name, StringComparer.Ordinal)
		.GroupBy(t => ((IRemoteSender)Activator.CreateInstance(t)).msgId)
		.ToDictionary(g => g.Key, g => g.First());
	static readonly Dictionary<Type, int> ReplyIds = GameServer.MsgTypes.ToDictionary(p => p.Value, p => p.Key);
	static readonly JsonSerializerOptions Options = new JsonSerializerOptions { NumberHandling = JsonNumberHandling.AllowReadingFromString };

	public readonly ConcurrentQueue<IRemoteStruct> Received = new ConcurrentQueue<IRemoteStruct>();
	private JsonElement m_scenario;
	private TcpListener m_listener;
	private List<TcpClient> m_clients = new List<TcpClient>();

	public static void Main(string[] args)
	{
		if (args.Length == 0) {
			Console.WriteLine("usage: Server <scenario.json> [port]");
			return;
		}
		int port = new ScenarioServer().Start(args[0], args.Length > 1 ? int.Parse(args[1]) : 20202);
		Console.WriteLine("game server stand-in on 127.0.0.1:" + port + " playing " + args[0]);
		Thread.Sleep(Timeout.Infinite);
	}

	// scenario: a file path or the JSON text itself; port 0 takes a free one. Returns the bound port.
	public int Start(string scenario, int port = 0)
	{
		m_scenario = JsonDocument.Parse(File.Exists(scenario) ? File.ReadAllText(scenario) : scenario).RootElement;
		m_listener = new TcpListener(IPAddress.Loopback, port);
		m_listener.Start();
		new Thread(AcceptLoop) { IsBackground = true }.Start();
		return ((IPEndPoint)m_listener.LocalEndpoint).Port;
	}

	public void Stop()
	{
		m_listener.Stop();
		lock (m_clients) {
			foreach (TcpClient c in m_clients) {
				c.Close();
			}
			m_clients.Clear();
		}
	}

	void AcceptLoop()
	{
		try {
			while (true) {
				TcpClient c = m_listener.AcceptTcpClient();
				lock (m_clients) {
					m_clients.Add(c);
				}
				new Thread(() => Serve(c)) { IsBackground = true }.Start();
			}
		} catch (Exception) {
			// the listener was stopped
		}
	}

	void Serve(TcpClient c)
	{
		try {
			NetworkStream s = c.GetStream();
			JsonElement list, replies;
			bool open = !m_scenario.TryGetProperty("onConnect", out list) || SendAll(s, list);
			GBinaryReader r;
			while (open && (r = GBinaryReader.ReadFrame(s)) != null) {
				int id = r.ReadInt32();
				Type t;
				if (!Requests.TryGetValue(id, out t)) {
					Console.WriteLine("recv unknown msgId " + id);
					continue;
				}
				IRemoteStruct msg = r.Read((IRemoteStruct)Activator.CreateInstance(t));
				Received.Enqueue(msg);
				Console.WriteLine("recv " + t.Name + " " + Format(msg));
				if (m_scenario.TryGetProperty("replies", out replies) && replies.TryGetProperty(t.Name, out list)) {
					open = SendAll(s, list);
				}
			}
		} catch (Exception e) {
			if (!(e is IOException || e is ObjectDisposedException)) {
				Console.WriteLine("error: " + e.Message);
			}
		}
		c.Close();
	}

	// Sends the replies in order; false once a "close" entry has ended the connection.
	bool SendAll(NetworkStream s, JsonElement replies)
	{
		foreach (JsonElement rep in replies.EnumerateArray()) {
			JsonElement v;
			if (rep.TryGetProperty("close", out v) && v.GetBoolean()) {
				Console.WriteLine("close");
				return false;
			}
			string name = rep.GetProperty("msg").GetString();
			Type t = typeof(GameServer).Assembly.GetType(name);
			if (t == null || !ReplyIds.ContainsKey(t)) {
				throw new ArgumentException("no reply class " + name + " in GameServer.MsgTypes");
			}
			IRemoteStruct msg = (IRemoteStruct)Value(t, rep.TryGetProperty("fields", out v) ? v : default(JsonElement));
			int err = rep.TryGetProperty("errorCode", out v) ? v.GetInt32() : 0;
			byte[] frame = GBinaryWriter.Frame(ReplyIds[t], msg, err);
			s.Write(frame, 0, frame.Length);
			Console.WriteLine("send " + name + " errorCode=" + err);
		}
		return true;
	}

	// A value of type t from JSON: structs from objects (property by property), List<> from arrays, scalars converted.
	static object Value(Type t, JsonElement v)
	{
		if (typeof(IRemoteStruct).IsAssignableFrom(t)) {
			object msg = Activator.CreateInstance(t);
			if (v.ValueKind == JsonValueKind.Object) {
				foreach (JsonProperty p in v.EnumerateObject()) {
					PropertyInfo pi = t.GetProperty(p.Name);
					if (pi == null) {
						throw new ArgumentException(t.Name + " has no field " + p.Name);
					}
					pi.SetValue(msg, Value(pi.PropertyType, p.Value));
				}
			}
			return msg;
		}
		if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) {
			IList list = (IList)Activator.CreateInstance(t);
			foreach (JsonElement x in v.EnumerateArray()) {
				list.Add(Value(t.GetGenericArguments()[0], x));
			}
			return list;
		}
		return v.Deserialize(t, Options);
	}

	static string Format(object v)
	{
		if (v is IRemoteStruct) {
			IEnumerable<string> parts = v.GetType().GetProperties()
				.Where(p => p.Name != "msgId" && p.Name != "getFieldList" && p.GetIndexParameters().Length == 0)
				.Select(p => p.Name + "=" + Format(p.GetValue(v)));
			return "{" + string.Join(", ", parts) + "}";
		}
		if (v is IList) {
			return "[" + string.Join(", ", ((IList)v).Cast<object>().Select(Format)) + "]";
		}
		return Convert.ToString(v);
	}
}
