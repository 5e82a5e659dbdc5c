/*
 * Sets up the component once: the first Initialize call registers string-wrapper implementation
 * types with the core service and routes deprecation warnings to a PowerShell sink.
 * OnComponentsInitialized must then receive the required services, from which it keeps the
 * "CisCoreService" entry that CisCoreService exposes. The component offers no services of its own,
 * and Uninitialize does nothing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using EvteTo.VimAutomation.Cis.Core.Util10Ps;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;

using CisCoreComponentServiceInterop = EvteTo.VimAutomation.Cis.Core.Interop.V1.CisCoreComponentServiceInterop;
using StringWrapperImpl = EvteTo.VimAutomation.Cis.Core.Types.V1.StringWrapper.StringWrapperImpl;
using VimStringWrapper = EvteTo.VimAutomation.Sdk.Interop.V1.StringWrapper;

namespace EvteTo.VimAutomation.Cis.Core.Commands
{
   /// <summary>
   /// Implements the functions declared by the IComponent interface.
   /// Serves as an application's entry point.
   /// </summary>
   public class CisCommandsComponentImpl : ComponentInterop
   {
      private CisCoreComponentServiceInterop _ciCoreService;
      private bool _initialized = false;

      public CisCoreComponentServiceInterop CisCoreService
      {
         get { return _ciCoreService; }
      }

      /// <summary>
      /// Registers all required components, wrappers and other general infrastructure here
      /// </summary>
      public void Initialize()
      {
         // Repeated Initialize calls do nothing after the first one.
         if (!_initialized)
         {
            // The flag is set before registration, so if registration throws, later calls will not
            // retry it.
            _initialized = true;
            // Register Vapi String Wrappers with core service
            RegisterObnWrappers();
            InjectDeprecationWarningSink();
         }
      }

      // Registers wrapper corresponding types
      private static void RegisterObnWrappers()
      {
         Type type = typeof(StringWrapperImpl);
         Assembly assembly = Assembly.GetAssembly(type);
         foreach (Type interopType in assembly.GetTypes())
         {
            // Picks types from StringWrapperImpl's own assembly and namespace whose names start
            // with "StringWrapper". StringWrapperImpl itself is left out.
            if (interopType.Namespace == type.Namespace &&
                interopType.Name.StartsWith("StringWrapper") &&
                interopType != type)
            {
               // Removes every occurrence of the interop StringWrapper type's name, so a type
               // named "StringWrapperFoo" yields "Foo".
               string securityType =
                  interopType.Name.Replace(typeof(VimStringWrapper).Name, "");

               // Looks up the interface implemented by the type whose name matches that remainder;
               // this is null when no such interface exists.
               var iface = interopType.GetInterface(securityType);
               CoreServiceFactory.CoreService.RegisterWrapperType(iface, interopType);
            }
         }
      }
      
      private void InjectDeprecationWarningSink()
      {
         // Replaces a static sink, so the setting is shared process-wide rather than held per
         // component.
         DeprecationWarningService.WarningSink = new PsDeprecationWarningSink().SendMessage;
      }

      public void OnComponentsInitialized(IDictionary<string, ComponentServiceInterop> requiredServiceList)
      {
         if (requiredServiceList == null)
         {
            throw new ArgumentNullException("requiredServiceList");
         }

         string serviceName = "CisCoreService";
         // A missing key fails here rather than as a KeyNotFoundException on the cast below.
         if (!requiredServiceList.ContainsKey(serviceName))
         {
            throw new ArgumentException("Required PowerCLI service not privided: " + serviceName);
         }

         //Save the services given by the required components
         _ciCoreService = (CisCoreComponentServiceInterop)requiredServiceList[serviceName];
      }

      /// <summary>
      /// Called by the PowerShell environment.
      /// Unregisters components and performs all required cleanup actions
      /// </summary>
      public void Uninitialize()
      {
      }

      public VimAutomation.Sdk.Interop.V1.ComponentManagement.ComponentServiceInterop[] ProvidedServices
      {
         // Builds a new empty array on every read.
         get { return new VimAutomation.Sdk.Interop.V1.ComponentManagement.ComponentServiceInterop[] { }; }
      }
   }
}
