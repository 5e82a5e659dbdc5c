using System.Collections.Generic;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1
{
   /// <summary>
   /// Implementation of the CIS 'base' component.
   /// </summary>
   public class CisComponentImpl : ComponentInterop
   {
      /// <summary>
      /// Initializes the component.
      /// </summary>
      public void Initialize()
      {
         // Register the provider of the default NamedObjectInterop implementation for the CIS VIEntity objects
         CoreServiceFactory.CoreService.AddObjectInteropProvider(new CisObjectInteropCoreServiceProvider());
      }

      /// <summary>
      /// Notifies the component that all services for this connection context have been successfully initialized.
      /// </summary>
      /// <param name="requiredServiceList">List of all required services for the component.</param>
      public void OnComponentsInitialized(IDictionary<string, ComponentServiceInterop> requiredServiceList)
      {
      }

      /// <summary>
      /// Uninitializes the component.
      /// </summary>
      public void Uninitialize()
      {
      }

      public ComponentServiceInterop[] ProvidedServices
      {
         // A new array is built on each read, but it always holds the same shared core service
         // instance.
         get { return new ComponentServiceInterop[] { CisServiceFactory.CisCoreService }; }
      }
   }
}
