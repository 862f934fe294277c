// Stand-in for CKTLicense's assembly reader, which can't be had: the product name, file version
// and copyright of the entry assembly (the program), read from its attributes.
using System.Reflection;

namespace CKTLicense.Common.Core.Lib.Assembly
{
    public static class AccessAssembly
    {
        private static readonly System.Reflection.Assembly entry = System.Reflection.Assembly.GetEntryAssembly();

        public static string ProductName => entry?.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? string.Empty;

        public static string FileVersion => entry?.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version ?? string.Empty;

        public static string LegalCopyright => entry?.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? string.Empty;
    }
}
