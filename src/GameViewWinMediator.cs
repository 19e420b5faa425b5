using UnityEngine;

// The battle view (not in this program): only the stage scale and the tween callbacks its items use.
public class GameViewWinMediator : MonoBehaviour {

	public delegate void OnTweenFoodCallBack(GameObject go);
	public delegate void OnTweenSporeCallBack(GameObject go);
	public delegate void OnTweenbulletCallBack(GameObject go);

	public static float stageScale = 1f;
}
