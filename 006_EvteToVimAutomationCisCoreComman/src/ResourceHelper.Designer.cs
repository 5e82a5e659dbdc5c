using System.Reflection;

using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Cis.Core.Commands
{
    internal static class ResourceHelper
    {
        private static ResourceService _resourceService = new ResourceService(
            "EvteTo.VimAutomation.Cis.Core.Commands.Resources.Strings",
            Assembly.GetExecutingAssembly());

        public static ResourceService ResourceService { get { return _resourceService; } }
    }
}
