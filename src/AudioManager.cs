using UnityEngine;

// The game's sound player (nothing of it is called; there is no sound here).
public class AudioManager : MonoBehaviour {
}
