using System;
using System.Security;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Interop.V1.Service;
using EvteTo.VimAutomation.Vmc.Types.V1;

namespace EvteTo.VimAutomation.Vmc.Interop.V1
{
   public interface VmcServerInterop : VmcServer, CisServerInterop
   {
      VmcCmdletClient GetClient();
   }

   public interface VcsOAuthSecurityContextInterop : VcsOAuthSecurityContext
   {
   }

   /// <summary>
   /// A vAPI client of the VMC service; it hands out the clients of the SDDCs' networks.
   /// </summary>
   public interface VmcCisClient : CisClientBase
   {
      VmcConnectionService ConnectionService { get; }

      VmcSddcNetworkClient GetSddcNetworkClient(string orgId, string sddcId, string apiBaseUrl = null, string apiMetadataUrl = null);
   }

   /// <summary>
   /// A vAPI client of an SDDC's network (NSX-T) API, signed in with the VMC connection's token.
   /// </summary>
   public interface VmcSddcNetworkClient : CisClientBase
   {
   }

   /// <summary>
   /// A sign-in flow in the browser against the cloud services sign-in (CSP).
   /// </summary>
   public interface CspAuthorizationGrantFlow
   {
      bool IsRunning { get; }

      Uri Start();

      void Cancel();

      VcsOAuthSecurityContext GetResult();
   }

   /// <summary>
   /// A failure of the cloud services sign-in (CSP); Details holds what the sign-in answered.
   /// </summary>
   public class CspException : VimException
   {
      public CspException(string errorId, ErrorCategory errorCategory, string message,
         VimExceptionSeverity severity = VimExceptionSeverity.Error, object targetObject = null,
         Exception innerException = null, string recommendedAction = null, string connectionId = null, string details = null)
         : base(errorId, errorCategory, message, severity, targetObject, innerException, recommendedAction, connectionId)
      {
         Details = details;
      }

      public string Details { get; }
   }

   /// <summary>
   /// The VMC core service, which the VMC component registers under the name "VmcCoreService".
   /// </summary>
   public static class VmcServiceFactory
   {
      public static VmcCoreComponentServiceInterop VmcCoreService =>
         (VmcCoreComponentServiceInterop)CoreServiceFactory.CoreService.GetComponentService("VmcCoreService");
   }
}
