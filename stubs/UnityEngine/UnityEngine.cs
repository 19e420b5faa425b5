// Stand-in for the Unity engine's UnityEngine namespace (Unity cannot be had here).
namespace UnityEngine { }
