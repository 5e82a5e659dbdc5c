using System;
using System.Diagnostics;
using System.Reflection;

namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    /// <summary>
    /// Creates instances of the Interop interfaces for VimAutomation.ViCore 
    /// </summary>
    public static class ViCoreServiceFactory
    {
        /// <summary>
        /// Set once by the static constructor and never reassigned, so every caller in the process
        /// shares this single service instance.
        /// </summary>
        private static readonly ViCoreServiceInterop s_viCoreService;

        private const string ImplAssemblyName = "EvteTo.VimAutomation.ViCore.Impl";
        private const string CoreServiceImplType = "EvteTo.VimAutomation.ViCore.Impl.V1.Service.ViCoreServiceImpl";

        /// <summary>
        /// Class constructor that creates the service implementation object. 
        /// </summary>
        static ViCoreServiceFactory()
        {
            // Runs on first access to the class. If the assembly or type cannot be found or the
            // cast fails, the type initializer throws and the class stays unusable for the
            // process.
            s_viCoreService = (ViCoreServiceInterop)Activator
                .CreateInstance(Assembly.Load(new System.Reflection.AssemblyName(ImplAssemblyName))
                .GetType(CoreServiceImplType));
        }

        /// <summary>
        /// The VimAutomation.ViCore Service object
        /// </summary>
        public static ViCoreServiceInterop ViCoreService
        {
            [DebuggerStepThrough]
            get { return s_viCoreService; }
        }
    }
}
