// Stand-in for the Boo and UnityScript runtime libraries that the engine shipped: only what the scripts use.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>The string concatenation that compiled UnityScript calls.</summary>
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}

namespace UnityScript.Lang
{
    internal static class Namespace { }
}
