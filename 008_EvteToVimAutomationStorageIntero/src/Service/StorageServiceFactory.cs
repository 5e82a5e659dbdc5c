/*
 * Loads the implementation assembly by name during type initialization, creates the named core
 * service type by reflection, and returns that single instance from the StorageCoreService
 * property.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace EvteTo.VimAutomation.Storage.Interop.V1.Service
{
    public static class StorageServiceFactory
    {
        private static readonly StorageCoreService _sStorageCoreService;
        private const string ImplAssemblyName = "EvteTo.VimAutomation.Storage.Impl";
        private const string CoreServiceImplType = "EvteTo.VimAutomation.Storage.Impl.V1.Service.StorageCoreServiceImpl";

        static StorageServiceFactory()
        {
            // If the assembly load or type lookup fails here, every access to this class throws a
            // TypeInitializationException.
            _sStorageCoreService =
                (StorageCoreService)Activator.CreateInstance(
                    Assembly.Load(new AssemblyName(ImplAssemblyName)).GetType(CoreServiceImplType));
        }

        public static StorageCoreService StorageCoreService
        {
            [DebuggerStepThrough]
            get
            {
                return _sStorageCoreService;
            }
        }
    }
}
