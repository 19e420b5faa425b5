/*
 * Exposes one scene ClientInfo as a lazily found singleton. It also builds a version object from
 * four inspector-set integers, reusing that same object and refreshing its fields on each read, so
 * every caller shares the latest values.
 */
using UnityEngine;
using Kit;

public class ClientInfo : MonoBehaviour {

	public static ClientInfo Instance {
		get {
			// The scene search runs again on every read until an instance exists.
			if (_instance == null) {
				_instance = FindObjectOfType (typeof(ClientInfo)) as ClientInfo;
			}
			return _instance;
		}
	}
	static ClientInfo _instance = null;
	public string buildTime = string.Empty;

	public string channelId = string.Empty;

	public int verpos1;
	public int verpos2;
	public int verpos3;
	public int verpos4;
	public int resVersion;

	private GameVerStruct mVersion;
	public GameVerStruct version
	{
		get{
			if (mVersion == null) {
				mVersion = new GameVerStruct (verpos1, verpos2, verpos3, verpos4);
			} else {
				mVersion.verpos1 = verpos1;
				mVersion.verpos2 = verpos2;
				mVersion.verpos3 = verpos3;
				mVersion.verpos4 = verpos4;
			}
			return mVersion;
		}
	}
}
