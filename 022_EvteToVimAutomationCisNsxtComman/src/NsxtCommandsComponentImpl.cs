/*
 * Component hook for the NSX-T commands. Its only work is in Initialize, which registers one
 * wrapper type with the core service.
 */
using System.Collections.Generic;

using EvteTo.VimAutomation.Cis.Nsxt.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;

namespace EvteTo.VimAutomation.Cis.Nsxt.Commands
{
   /// <summary>
   /// Implementation of the Component interface for the Nsxt commands component.
   /// </summary>
   internal class NsxtCommandsComponentImpl : ComponentInterop
   {
      #region Private Fields

      /// <summary>
      /// Set before registration so that repeated Initialize calls register the wrapper only once.
      /// </summary>
      private bool _initialized;

      #endregion

      #region ComponentInterop implementation

      /// <summary>
      /// List of exported services identifiers.
      /// </summary>
      public ComponentServiceInterop[] ProvidedServices { get; } = null;

      public void Initialize()
      {
         if (!_initialized)
         {
            _initialized = true;
            RegisterObnWrappers();
         }
      }

      /// <summary>
      /// Empty because the component reads none of the services passed in.
      /// </summary>
      public void OnComponentsInitialized(
         IDictionary<string, ComponentServiceInterop> requiredServiceList)
      {

      }

      /// <summary>
      /// Empty because Initialize keeps nothing that needs releasing here.
      /// </summary>
      public void Uninitialize()
      {

      }
      #endregion

      #region Private Methods

      private void RegisterObnWrappers()
      {
         CoreServiceFactory.CoreService.RegisterWrapperType(typeof(NsxtServer), typeof(Types.V1.StringWrapper.StringWrapperNsxtServer));
      }
      #endregion
   }
}
