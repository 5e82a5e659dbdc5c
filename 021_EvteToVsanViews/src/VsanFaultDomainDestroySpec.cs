#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// This data object type contains parameters that specify the gestures to destroy a VSAN FaultDomain.
    /// Fault Domains are not configurable from client software, so this class is only a subset of the above
    /// parent Spec PreCheckSpec FaultDomainConfigSpec.
    /// </summary>
    public class VsanFaultDomainDestroySpec : VimClusterVsanFaultDomainSpec
    {
    }
}
