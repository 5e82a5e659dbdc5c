using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Cis.Nsxt.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop;

namespace EvteTo.VimAutomation.Cis.Nsxt.Impl.V1
{
    internal class NsxtServerImpl : CisServerBaseImpl, NsxtServerInterop 
    {
        public NsxtServerImpl(string server, NsxtClient client) : base(server, client) { }
        
        /// <summary>
        /// In PowerCLI for NSXT, this is not used, the underlying security context is a session id.
        /// </summary>
        public string SessionSecret
        {
            get
            {
                return null;
            }
        }
    }
}
