// Stand-in for the MiniJSON library (imported by the chat items, none of it used): a namespace only
// binds across assemblies when it holds a type, so it holds an empty one named after MiniJSON's Json.
namespace MiniJSON {

	internal static class Json {
	}
}
