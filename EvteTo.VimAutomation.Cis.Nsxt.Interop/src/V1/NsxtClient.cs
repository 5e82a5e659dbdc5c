using System;
using System.Security;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Nsxt.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Nsxt.Types.V1;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;

namespace EvteTo.VimAutomation.Cis.Nsxt.Interop.V1
{
   public interface NsxtServerInterop : NsxtServer, CisServerInterop
   {
   }

   /// <summary>
   /// The components of one connection to an NSX-T manager, with the version and role it reported.
   /// </summary>
   public interface NsxtClient : CisClientBase
   {
      NsxtConnectionService ConnectionService { get; }

      NsxtVersion NsxtVersion { get; }

      NsxtApplianceType NsxtApplianceType { get; }
   }

   public interface NsxtClientManager : CisClientManagerBase
   {
      NsxtServerInterop ConnectNsxtServer(string server, int port, string userName, SecureString password,
         IServerCertificateValidationHandler remoteCertificateValidationHandler, bool useRemoteAuthentication);
   }

   public interface NsxtCoreComponentServiceInterop : ComponentServiceInterop
   {
      NsxtClientManager ClientManager { get; }
   }

   /// <summary>
   /// Creates the NSX-T core service from the implementation assembly, as CisServiceFactory does for
   /// the CIS core service.
   /// </summary>
   public static class NsxtServiceFactory
   {
      private const string ImplAssemblyName = "EvteTo.VimAutomation.Cis.Nsxt.Impl";
      private const string NsxtCoreServiceImplType = "EvteTo.VimAutomation.Cis.Nsxt.Impl.V1.NsxtCoreComponentServiceImpl";

      public static NsxtCoreComponentServiceInterop NsxtCoreService { get; } = (NsxtCoreComponentServiceInterop)Activator.CreateInstance(
         AssemblyHelper.GetAssembly(ImplAssemblyName).GetType(NsxtCoreServiceImplType, true), true);
   }
}
