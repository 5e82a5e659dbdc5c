/*
 * Connection contract for an NSX-T manager. It adds the version and appliance role the manager
 * reported, and a user-and-password login that can be told to use remote authentication.
 */
using System.Security;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Nsxt.Types.V1;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;

namespace EvteTo.VimAutomation.Cis.Nsxt.Interop.V1.Service
{
   public interface NsxtConnectionService : CisConnectionServiceBase
   {
      NsxtVersion NsxtVersion { get; }

      NsxtApplianceType NsxtApplianceType { get; }

      void Login(string serverUrl, int port, string user, SecureString password,
         IServerCertificateValidationHandler certificateValidationCallback, bool useRemoteAuthentication);
   }
}
