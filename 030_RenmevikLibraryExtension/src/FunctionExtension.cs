using System.Runtime.CompilerServices;

namespace Renmevik.Library.Extension
{
    /// <summary>
    /// Name of the calling method, for diagnostics.
    /// </summary>
    public static class FunctionExtension
    {
        public static string GetFunctionName([CallerMemberName] string functionName = null)
        {
            return functionName;
        }
    }
}
