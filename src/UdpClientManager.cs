using UnityEngine;

// The battle's UDP link (nothing of it is called).
public class UdpClientManager : MonoBehaviour {
}
