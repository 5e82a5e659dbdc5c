/*
 * Creates one CoreServiceInterop for the process in the static constructor and hands it out
 * through CoreService. The assembly EvteTo.VimAutomation.Sdk.Impl is taken from the loaded
 * assemblies or loaded by simple name, and the named type is created through its parameterless
 * constructor.
 */
using System;

namespace EvteTo.VimAutomation.Sdk.Interop.V1
{
    public static class CoreServiceFactory
    {
        #region Private members

        private static readonly CoreServiceInterop s_coreService;

        private const string ImplAssemblyName = @"EvteTo.VimAutomation.Sdk.Impl";
        private const string CoreServiceImplType = "EvteTo.VimAutomation.Sdk.Impl.V1.CoreServiceImpl";
        
        #endregion

        #region Constructors
        
        static CoreServiceFactory()
        {
            // If the assembly or the type cannot be found, or the cast fails, the static
            // constructor throws, and every use of this class then raises
            // TypeInitializationException.
            s_coreService = (CoreServiceInterop)Activator.CreateInstance(Interop.AssemblyHelper.GetAssembly(ImplAssemblyName).GetType(CoreServiceImplType));
        }

        #endregion

        #region Public members

        public static CoreServiceInterop CoreService
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return s_coreService;
            }
        }

        #endregion
    }
}
