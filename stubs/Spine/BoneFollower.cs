// Stand-in for Spine's BoneFollower (spine-unity): keeps its object on a bone of a skeleton.
using UnityEngine;

namespace Spine.Unity {

	public class BoneFollower : MonoBehaviour {

		public string boneName;
		public bool followZPosition = true;
		public bool followBoneRotation = true;
		public float boneScale = 1f;

		public SkeletonRenderer SkeletonRenderer { get; set; }
	}
}
