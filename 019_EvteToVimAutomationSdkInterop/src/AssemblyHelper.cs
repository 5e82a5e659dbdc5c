using System;
using System.Linq;
using System.Reflection;

namespace EvteTo.VimAutomation.Sdk.Interop
{
    /// <summary>
    /// Looks up assemblies by simple name only, so version, culture and public key token play no
    /// part in the match.
    /// </summary>
    public static class AssemblyHelper
    {
        public static Assembly GetAssembly(string assemblySimpleName)
        {
            // The comparison is ordinal and case-sensitive, and the first loaded match in load
            // order wins when several versions are loaded.
            Assembly assembly = AppDomain.CurrentDomain.GetAssemblies()
                .FirstOrDefault(a => string.CompareOrdinal(a.GetName().Name, assemblySimpleName) == 0);

            if (null == assembly)
            {
                // If the assembly is not among the loaded assemblies, load it by its simple name.
                assembly = Assembly.Load(new AssemblyName(assemblySimpleName));           
            }

            return assembly;
        }
    }
}
