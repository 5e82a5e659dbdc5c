/*
 * Holds one shared ResourceService that reads the assembly's embedded string resources, exposed
 * through a read-only property.
 */
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Vmc.Impl.V1
{
    using System.Reflection;

    internal static class ResourceHelper
    {
        private static ResourceService _resourceService = new ResourceService("EvteTo.VimAutomation.Vmc.Impl.Resources.Strings", Assembly.GetExecutingAssembly());

        public static ResourceService ResourceService
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _resourceService; }
        }
    }
}
