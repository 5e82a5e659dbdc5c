using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Util10;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1
{
   /// <summary>
   /// Implementation wrapping a service stack for communication with a CIS server.
   /// </summary>
   public class CisClientImpl : CisClientBaseImpl, CisClient
   {
      /// <summary>
      /// Casts the connection component created by the customizations provider; the cast fails if
      /// that provider supplies a service that does not implement CisConnectionService.
      /// </summary>
      public CisConnectionService ConnectionService
      {
         get { return (CisConnectionService)Components.ConnectionBase; }
      }

      /// <summary>
      /// All service components come from the provider, so runtime and test stacks differ only in
      /// what it supplies.
      /// </summary>
      public CisClientImpl(CisClientCustomizationsProvider provider)
         : base(provider)
      {
      }
   }
}
