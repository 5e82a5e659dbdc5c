using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.Srm.Interop.V1;

namespace EvteTo.VimAutomation.Srm.Impl.V1
{
   /// <summary>
   /// The SRM component: provides the "SrmService" that the SRM commands component takes on start.
   /// </summary>
   public class SrmComponentImpl : ComponentInterop
   {
      public ComponentServiceInterop[] ProvidedServices { get; } = { new SrmServiceImpl() };

      public void Initialize()
      {
      }

      public void OnComponentsInitialized(IDictionary<string, ComponentServiceInterop> requiredServiceList)
      {
      }

      public void Uninitialize()
      {
      }
   }

   public class SrmServiceImpl : SrmServiceInterop
   {
      public string Name => "SrmService";
   }
}
