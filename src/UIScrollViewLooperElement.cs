using UnityEngine;

// A row of a UIScrollViewLooper, drawn from its vo.
public class UIScrollViewLooperElement : MonoBehaviour {

	public virtual object vo { get; set; }
}
