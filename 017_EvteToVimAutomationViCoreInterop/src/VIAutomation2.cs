/*
 * Extends the connection interface with three further read-only service accessors, so code that
 * holds only a VIAutomation must cast to reach them.
 */
using EvteTo.VimAutomation.ViCore.Interop.V1.Service;

namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    public interface VIAutomation2: VIAutomation
    {
        CisService CisService { get; }

        CertificatesService CertificatesService { get; }

        #region - ApplianceServices -

        EvteTo.VimAutomation.ViCore.Interop.V1.Service.Appliance.ServicesService ApplianceServicesService { get; }

        #endregion
        
    }
}
