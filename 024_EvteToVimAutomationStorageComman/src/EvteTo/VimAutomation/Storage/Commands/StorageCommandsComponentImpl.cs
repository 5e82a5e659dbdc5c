/*
 * Acts as the storage commands component. On Initialize it scans the assembly that holds
 * StringWrapperImpl and registers each wrapper class against its matching interface with the core
 * service. Once all components are initialized, the host passes it a service dictionary, and it
 * keeps the StorageCoreService from it. It provides no services of its own, and Uninitialize does
 * nothing. StorageCoreService stays null until OnComponentsInitialized has run.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.Storage.Types.V1.StringWrapper;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;

namespace EvteTo.VimAutomation.Storage.Commands
{
   public class StorageCommandsComponentImpl : ComponentInterop
   {
      #region ComponentInterop Members

      /// <summary>
      /// Initializes the component.
      /// </summary>
      public void Initialize()
      {
         RegisterStringWrapper();
      }

      /// <summary>
      /// Register VIM String wrapper implementation
      /// </summary>
      private static void RegisterStringWrapper()
      {
         Type type = typeof(StringWrapperImpl);
         Assembly assembly = Assembly.GetAssembly(type);

         foreach (Type t in assembly.GetTypes())
         {
            // Keeps only types in StringWrapperImpl's namespace whose names start with
            // StringWrapper, and skips StringWrapperImpl itself.
            if ((t.Namespace == type.Namespace)
                && (t.Name.StartsWith("StringWrapper"))
                && (t != type))
            {
               // A class named StringWrapperFoo gives the interface name Foo, which GetInterface
               // then looks up among the interfaces that t implements.
               string interfaceName = t.Name.Replace(typeof(StringWrapper).Name, "");
               Type iFace = t.GetInterface(interfaceName);

               CoreServiceFactory.CoreService.RegisterWrapperType(iFace, t);
            }
         }
      }

      /// <summary>
      /// Stores the services which the component requires
      /// </summary>
      /// <param name="requiredServiceList"></param>
      public void OnComponentsInitialized(IDictionary<string, ComponentServiceInterop> requiredServiceList)
      {
         // The indexer throws if the StorageCoreService key is missing, and the cast throws if the
         // value has another type.
         _storageCoreService = (StorageCoreService)requiredServiceList["StorageCoreService"];
      }

      /// <summary>
      /// Performs clean-up operations.
      /// </summary>
      public void Uninitialize()
      {
      }

      /// <summary>
      /// A list of services which this component provides
      /// </summary>
      public ComponentServiceInterop[] ProvidedServices => new ComponentServiceInterop[0];

      #endregion

      #region ComponentServices

      private StorageCoreService _storageCoreService;

      public StorageCoreService StorageCoreService => _storageCoreService;
      #endregion
   }
}
