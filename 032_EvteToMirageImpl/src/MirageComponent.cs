using System.Collections.Generic;
using EvteTo.Mirage.Interop;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;

namespace EvteTo.Mirage.Impl
{
    /// <summary>
    /// Mirage module implementation of the ComponentInterop interface 
    /// </summary>
    public class MirageComponent : ComponentInterop
    {              
        /// <summary>
        /// Called to initialize the component.
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Called when all components and their interfaces has been loaded and initialized. The list of required
        /// interfaces by this component is provided in the requiredServiceList.
        /// </summary>
        /// <param name="requiredServiceList">List of required services needed by this component, this is the list 
        /// returned by the RequiredServices member</param>
        public void OnComponentsInitialized(IDictionary<string, ComponentServiceInterop> requiredServiceList)
        {
        }

        /// <summary>
        /// Called when unloading the component.
        /// </summary>
        public void Uninitialize()
        {
        }

        /// <summary>
        /// List of services provided by this component.
        /// </summary>
        public ComponentServiceInterop[] ProvidedServices
        {
            // Each read builds a new array, so a caller may change or replace its copy without
            // affecting later reads. The array always holds exactly one entry, the service exposed
            // by MirageComponentServiceFactory. If that member is null, the array still has length
            // one and its single element is null.
            get { return new ComponentServiceInterop[] { MirageComponentServiceFactory.MirageComponentService }; }
        }
    }
}
