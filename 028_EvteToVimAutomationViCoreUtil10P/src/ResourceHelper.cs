/*
 * Holds a single ResourceService built over this assembly's embedded string resources when the
 * class is first used, and returns it through a read-only property that the exception helpers
 * receive.
 */
using System.Diagnostics;
using System.Reflection;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.ViCore.Util10Ps
{
    /// <summary>
    /// Utility class for PowerShell-specific constants.
    /// </summary>
    public static class ResourceHelper
    {
        private static ResourceService _resourceService =
            new ResourceService("EvteTo.VimAutomation.ViCore.Util10Ps.Resources.Strings", Assembly.GetExecutingAssembly());

        public static ResourceService ResourceService
        {
            [DebuggerStepThrough]
            get { return _resourceService; }
        }
    }
}
