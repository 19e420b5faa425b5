// Stand-in for NGUI's UIDragScrollView: drags its scroll view; nothing drags here.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour {
}
