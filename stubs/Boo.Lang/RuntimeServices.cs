// Stand-in for Boo's runtime, which no registry serves: every script imports Boo.Lang.Runtime and
// calls nothing of it, so this empty type only makes the namespace exist.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
	}
}
