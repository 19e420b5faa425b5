using UnityEngine;

// Would post the game's error logs to Common.errLogUrl, an outside address that nothing here
// contacts; the errors stay in the engine's own log.
public class ErrorLogHandle : MonoBehaviour {

	public void registerLog() {
	}
}
