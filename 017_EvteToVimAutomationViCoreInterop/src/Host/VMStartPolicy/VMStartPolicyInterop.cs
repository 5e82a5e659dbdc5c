/*
 * Per-VM start policy that exposes the VM's name and its host id as strings.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Host.VMStartPolicy;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Host.VMStartPolicy
{
    /// <summary>
    /// The base type is fully qualified because bare VMStartPolicy here names the enclosing
    /// namespace.
    /// </summary>
    public interface VMStartPolicyInterop : VIObjectCoreInterop, Types.V1.Host.VMStartPolicy.VMStartPolicy
    {
        #region Public properties

        string VirtualMachineName { get; }

        string VmHostId { get; }

        #endregion
    }
}
