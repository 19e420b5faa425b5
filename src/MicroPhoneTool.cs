using UnityEngine;

// Voice recording for chat (nothing of it is called).
public class MicroPhoneTool : MonoBehaviour {
}
