using System;
using System.Linq;
using System.Reflection;

namespace EvteTo.VimAutomation.Sdk.Interop
{
    // This class customizes how assemblies that are already in memory are loaded.
    // A request is resolved to a loaded assembly with the same simple name and public key token and an equal or higher version.
    // Registration and unregistration are in the hands of the application.
    public class DesktopAssemblyResolver
    {
        #region Private members

        /// <summary>
        /// Each thread has its own flag, so a resolve running on one thread does not block resolves
        /// on other threads.
        /// </summary>
        [ThreadStatic]
        private static bool _resolving = false;

        #endregion

        #region Public members

        public static void Register()
        {
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
        }

        public static void Unregister()
        {
            AppDomain.CurrentDomain.AssemblyResolve -= OnAssemblyResolve;
        }

        #endregion

        #region Private members

        /// <summary>
        /// Returning null hands the request back to the runtime's normal probing.
        /// </summary>
        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Reentrance protection
            if (_resolving)
                return null;

            _resolving = true;

            try
            {
                AssemblyName requestedAssemblyName = new AssemblyName(args.Name);
                string requestedAssemblyName_SimpleName = requestedAssemblyName.Name;
                byte[] requestedAssemblyName_PublicKeyToken = requestedAssemblyName.GetPublicKeyToken();

                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    AssemblyName candidateAssemblyName = assembly.GetName();
                    // Names match without regard to case here, unlike the ordinal match in
                    // AssemblyHelper.
                    if (requestedAssemblyName_SimpleName.Equals(candidateAssemblyName.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        // A request without a public key token accepts any candidate with that
                        // name, signed or not.
                        if (requestedAssemblyName_PublicKeyToken != null)
                        {
                            byte[] candidateAssemblyName_PublicKeyToken = candidateAssemblyName.GetPublicKeyToken();
                            // Once the request names a token, an unsigned candidate or one with a
                            // different token is skipped.
                            if (candidateAssemblyName_PublicKeyToken == null || !requestedAssemblyName_PublicKeyToken.SequenceEqual(candidateAssemblyName_PublicKeyToken))
                                continue;
                        }

                        // A request without a version takes the first candidate whose name and
                        // token match.
                        if (requestedAssemblyName.Version != null)
                        {
                            if (candidateAssemblyName.Version >= requestedAssemblyName.Version)
                                return assembly;
                            else
                                continue;
                        }
                        return assembly;
                    }
                } // foreach

                // Assembly not loaded, let CLR do its job and load it
                return null;
            }
            finally
            {
                // Reset in finally so that an exception thrown while matching does not leave this
                // thread unable to resolve again.
                _resolving = false;
            }
        } // OnAssemblyResolve

        #endregion
    }
}
