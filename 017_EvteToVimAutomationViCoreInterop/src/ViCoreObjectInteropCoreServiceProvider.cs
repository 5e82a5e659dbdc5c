using System;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10Ps;

namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    /// <summary>
    /// Types passed here stay disabled until ResetDisabledTypeSupport is called.
    /// </summary>
    public interface ViCoreObjectInteropCoreServiceProvider: ObjectInteropCoreServiceProvider
    {
        void DisableObjectTypeSupport(Type[] typesToDisable);

        /// <summary>
        /// Resets the disabled object types to none (all object types are supported)
        /// </summary>
        void ResetDisabledTypeSupport();
    }
}
