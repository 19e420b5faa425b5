// Stand-in for the MasterAudio asset (imported by 7 files, none of it used): a namespace only binds
// across assemblies when it holds a type, so it holds an empty one named after the asset's main class.
namespace DarkTonic.MasterAudio {

	internal static class MasterAudio {
	}
}
