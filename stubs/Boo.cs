// Stand-in for the Boo runtime the converted scripts name (namespaces Boo.Lang and Boo.Lang.Runtime,
// RuntimeServices.op_Addition). A plain stand-in, not the library.

namespace Boo.Lang
{
    // Only so that the namespace exists for the scripts' `using Boo.Lang;` lines.
    internal static class BooLangNamespace
    {
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>String concatenation as the scripts' `+` on a string: a then b's text (null: nothing).</summary>
        public static string op_Addition(string a, object b)
        {
            return a + b;
        }
    }
}
