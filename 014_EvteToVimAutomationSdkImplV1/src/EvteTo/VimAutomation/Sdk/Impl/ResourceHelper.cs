/*
 * Holds one shared ResourceService for the resource base name
 * EvteTo.VimAutomation.Sdk.Impl.Strings in the executing assembly, created with the class and
 * exposed read-only.
 */
using System.Reflection;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Sdk.Impl
{
    internal static class ResourceHelper
    {
        private static ResourceService _resourceService = new ResourceService("EvteTo.VimAutomation.Sdk.Impl.Strings",
                                                                                     Assembly.GetExecutingAssembly());
        public static ResourceService ResourceService
        {
            get
            {
                return _resourceService;
            }
        }
    };

};
