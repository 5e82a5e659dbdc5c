/*
 * Registers each string wrapper class in the SRM types assembly with the core service against its
 * matching interface, once, on the first Initialize call. It later takes the SRM service from the
 * dictionary supplied when all components are initialized. It provides no services of its own.
 */
using System.Collections.Generic;
using System.Reflection;
using System;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.Srm.Interop.V1;

namespace EvteTo.VimAutomation.Srm.Commands
{
    public class SrmCommandsComponentImpl : ComponentInterop
    {
        /// <summary>
        /// Guards Initialize so wrapper registration runs once per instance.
        /// </summary>
        private bool _initialized;

        #region ComponentInterop Implementation

        public SrmServiceInterop SrmService { get; private set; }

        public void Initialize()
        {
            if (!_initialized)
            {
                _initialized = true;
                RegisterObnWrappers();
            }
        }

        private static void RegisterObnWrappers()
        {
            var wrappersType = typeof(Srm.Types.V1.StringWrappers.StringWrapperImpl);
            var wrappers = Assembly.GetAssembly(wrappersType).GetTypes();
            // Types are kept if they sit in the same namespace as StringWrapperImpl, have names
            // starting with "StringWrapper", and are not StringWrapperImpl itself.
            foreach (var wrapperType in wrappers)
                if (wrapperType.Namespace == wrappersType.Namespace && wrapperType.Name.StartsWith("StringWrapper") &&
                    wrapperType != wrappersType)
                {
                    // The interface name is the class name with "StringWrapper" removed. For
                    // example, a class StringWrapperFoo is registered against its interface named
                    // Foo.
                    var wrapInterfaceName = wrapperType.Name.Replace(typeof(StringWrapper).Name, "");
                    var wrapInterfaceType = wrapperType.GetInterface(wrapInterfaceName);
                    CoreServiceFactory.CoreService.RegisterWrapperType(wrapInterfaceType, wrapperType);
                }
        }

        public void OnComponentsInitialized(IDictionary<string, ComponentServiceInterop> requiredServiceList)
        {
            // Throws if the dictionary has no "SrmService" entry or if that entry is not an
            // SrmServiceInterop.
            SrmService = (SrmServiceInterop)requiredServiceList["SrmService"];
        }

        public void Uninitialize()
        {
        }

        #endregion

        #region IHasServices Members

        /// <summary>
        /// Each access returns a new empty array.
        /// </summary>
        public ComponentServiceInterop[] ProvidedServices => new ComponentServiceInterop[0];

        #endregion
    }
}
