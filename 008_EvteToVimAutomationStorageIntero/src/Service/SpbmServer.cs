/*
 * Exposes a VIServer together with three Spbm services through getter-only properties, so a caller
 * can reach each service from one object.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Host;

namespace EvteTo.VimAutomation.Storage.Interop.V1.Service
{
    public interface SpbmServer
    {
        EvteTo.VimAutomation.ViCore.Types.V1.VIServer VIServer { get; }
        SpbmComplianceService SpbmComplianceService { get; }
        SpbmPlacementSolverService SpbmPlacementSolverService { get; }
        SpbmProfileService SpbmProfileService { get; }
    }
}
