// Stand-in for Spine's SkeletonRenderer (spine-unity): draws a skeleton through the MeshRenderer it requires.
using UnityEngine;

namespace Spine.Unity {

	public class SkeletonRenderer : MonoBehaviour {

		public SkeletonDataAsset skeletonDataAsset;

		void Awake() {
			if (GetComponent<MeshRenderer>() == null) {
				gameObject.AddComponent<MeshRenderer>();
			}
		}

		// Rebuilds the skeleton from skeletonDataAsset.
		public void Reset() {
		}
	}
}
