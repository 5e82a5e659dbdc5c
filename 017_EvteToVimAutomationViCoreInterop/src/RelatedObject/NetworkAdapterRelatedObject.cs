/*
 * Related-object contract that resolves to zero or more NetworkAdapterInterop objects through
 * ToNetworkAdapter, returned as an IEnumerable.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Types.V1.RelatedObject;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.RelatedObject
{
    public interface NetworkAdapterRelatedObject : NetworkAdapterRelatedObjectBase
    {
        #region Public methods

        IEnumerable<NetworkAdapterInterop> ToNetworkAdapter();

        #endregion
    }
}
