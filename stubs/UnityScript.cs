// Stand-in for the UnityScript runtime helpers the converted scripts call
// (UnityScript.Lang.UnityBuiltins.parseInt). A plain stand-in, not the library.
using System.Globalization;

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        /// <summary>The whole text read as a whole number (int.Parse; bad text throws).</summary>
        public static int parseInt(string s)
        {
            return int.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }
    }
}
