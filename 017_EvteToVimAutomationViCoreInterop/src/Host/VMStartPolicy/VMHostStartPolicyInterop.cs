/*
 * Host-level start policy that also exposes the id of its host as a string.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Host.VMStartPolicy;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Host.VMStartPolicy
{
    public interface VMHostStartPolicyInterop : VMHostStartPolicy, VIObjectCoreInterop
    {
        #region Public properties

        string VMHostId { get; }

        #endregion
    }
}
