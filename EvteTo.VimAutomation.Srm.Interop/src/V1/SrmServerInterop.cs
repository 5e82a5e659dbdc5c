using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.Srm.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Service;

namespace EvteTo.VimAutomation.Srm.Interop.V1
{
   /// <summary>
   /// An SRM server connection as the commands use it: the client that talks to the server.
   /// </summary>
   public interface SrmServerInterop : SrmServer, VIObjectCoreInterop
   {
      SrmClientInterop GetClient();
   }

   /// <summary>
   /// The client of one SRM connection; its connectivity service tells whether the session is still open.
   /// </summary>
   public interface SrmClientInterop
   {
      ConnectivityService ConnectivityService { get; }
   }

   /// <summary>
   /// The component service named "SrmService" that the SRM commands component takes on start.
   /// </summary>
   public interface SrmServiceInterop : ComponentServiceInterop
   {
   }
}
