/*
 * Plugs the storage component into the core framework. Initialize registers a storage object
 * interop provider, ties it to the VI core provider, and adds the SMS task provider and the VIM
 * task result converter. Uninitialize undoes only the provider configuration.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Impl.V1.Service;
using EvteTo.VimAutomation.Storage.Impl.V1.Task;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Sms;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;

namespace EvteTo.VimAutomation.Storage.Impl.V1
{
   public class StorageComponentImpl : ComponentInterop
   {
      private StorageObjectInteropCoreServiceProviderImpl _obnProvider;

      #region ComponentInterop members

      public void Initialize()
      {
         // The provider is kept in a field so Uninitialize can later reset the VI provider
         // configuration set from it.
         _obnProvider = new StorageObjectInteropCoreServiceProviderImpl();
         CoreServiceFactory.CoreService.AddObjectInteropProvider(_obnProvider);
         _obnProvider.ConfigureViObnProvider(ViCoreServiceFactory.ViCoreService.ViCoreObjectInteropCoreServiceProvider);

         CoreServiceFactory.CoreService.TaskService.AddCustomTaskProvider(SmsTaskServiceProviderImpl.Instance);
         ViCoreServiceFactory.ViCoreService.TaskProvider.AddTaskResultConverter(VimTaskResultConverter.TaskResultConverterDelegate);
      }

      public void OnComponentsInitialized(IDictionary<string, ComponentServiceInterop> requiredServiceList)
      {
      }

      public void Uninitialize()
      {
         // Skipped when Initialize never ran, since the field is then null.
         if (_obnProvider != null)
         {
            _obnProvider.ResetViObnProviderConfiguration(ViCoreServiceFactory.ViCoreService.ViCoreObjectInteropCoreServiceProvider);
         }
      }

      public ComponentServiceInterop[] ProvidedServices
      {
         get
         {
            // Builds a new array on each call, holding the storage core service as the single
            // provided service.
            return new ComponentServiceInterop[]
                      {
                         StorageServiceFactory.StorageCoreService
                      };
         }
      }

      #endregion
   }
}
