// Stand-in for Spine's SkeletonDataAsset (spine-unity): a skeleton's data; no skeletons are drawn here.
namespace Spine.Unity {

	public class SkeletonDataAsset : UnityEngine.ScriptableObject {
	}
}
