// Stand-in for Unity's UnityScript runtime (Boo.Lang.Runtime): the game names the namespace and calls
// nothing in it, so it holds one empty class that lets the namespace exist.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices { }
}
