/*
 * Loads this assembly's Strings resources once and shares them; ExceptionHelper passes them when
 * building its messages.
 */
using System.Reflection;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.ViCore.Util10
{
    internal static class ResourceHelper
    {
        private readonly static ResourceService _resourceService = new
           ResourceService("EvteTo.VimAutomation.ViCore.Util10.Resources.Strings", Assembly.GetExecutingAssembly());

        /// <summary>
        /// ExceptionHelper looks up this type and property by name through reflection, so renaming
        /// either silently drops the localized messages.
        /// </summary>
        public static ResourceService ResourceService
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _resourceService; }
        }
    }
}
