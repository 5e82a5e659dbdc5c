/*
 * Lists the cmdlet-level clients by wrapping every client known to the core service's client
 * manager.
 */
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService
{
    /// <summary>
    /// PowerShell specific service implementation. All PowerShell specific work should reside here.
    /// </summary>
    public class CmdletServiceImpl : Interop.V1.CmdletService.CmdletService
    {
        public CmdletServiceImpl()
        {
        }

        public IList<VmcCmdletClient> ClientList
        {
            get
            {
                // Each read builds a new list of new VmcCmdletClientImpl wrappers, so callers get
                // a snapshot; a client that is not a VmcCisClient makes the cast throw
                // InvalidCastException.
                return ((CisClientManagerBase)VmcServiceFactory.VmcCoreService.ClientManager).BaseClientList
            .Select(viewClient => (VmcCmdletClient)new VmcCmdletClientImpl((VmcCisClient)viewClient))
            .ToList();
            }
        }
    }
}
