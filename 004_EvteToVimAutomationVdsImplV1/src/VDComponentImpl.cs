using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.Vds.Impl.V1.Service;
using EvteTo.VimAutomation.Vds.Interop.V1.Service;

using CoreServiceFactory = EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory;
using ViCoreServiceFactory = EvteTo.VimAutomation.ViCore.Interop.V1.ViCoreServiceFactory;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
   /// <summary>
   /// Vds Core component.
   /// </summary>
   public class VDComponentImpl : ComponentInterop
   {
      private VDCoreObjectInteropCoreServiceProviderImpl _obnProvider;

      /// <summary>
      /// Called when initializes the Vds service component.
      /// </summary>
      public void Initialize()
      {
         // The provider is registered first and then linked to the core provider, so Uninitialize
         // can undo that link.
         _obnProvider = new VDCoreObjectInteropCoreServiceProviderImpl();
         CoreServiceFactory.CoreService.AddObjectInteropProvider(_obnProvider);
         _obnProvider.ConfigureViObnProvider(ViCoreServiceFactory.ViCoreService.ViCoreObjectInteropCoreServiceProvider);

         // Hooks ResultConverter into every completed task so VDS tasks yield VDS objects or
         // detailed errors.
         ViCoreServiceFactory.ViCoreService.TaskProvider.AddTaskResultConverter(
            new TaskResultConverterDelegate(ResultConverter.Convert));
      }

      /// <summary>
      /// Called when all the Vds service components are initialized.
      /// </summary>
      /// <param name="requiredServiceList">Service list that Vds service depends on</param>
      public void OnComponentsInitialized(IDictionary<string, ComponentServiceInterop> requiredServiceList)
      {
      }

      /// <summary>
      /// Called when uninitializes the Vds service component.
      /// </summary>
      public void Uninitialize()
      {
         // Guards against Uninitialize running without a prior Initialize.
         if (_obnProvider != null)
         {
            _obnProvider.ResetViObnProviderConfiguration(ViCoreServiceFactory.ViCoreService.ViCoreObjectInteropCoreServiceProvider);
         }
      }

      /// <summary>
      /// Provided by the Vds service component.
      /// </summary>
      public ComponentServiceInterop[] ProvidedServices
      {
         // Builds a new array each read around the shared VDS core service.
         get { return new ComponentServiceInterop[] { VDServiceFactory.VDCoreService }; }
      }
   }
}
