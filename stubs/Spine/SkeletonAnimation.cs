// Stand-in for Spine's SkeletonAnimation: plays a named animation of a skeleton (here: records it).
public class SkeletonAnimation : Spine.Unity.SkeletonRenderer {

	public bool loop;

	public string AnimationName { get; set; }
}
