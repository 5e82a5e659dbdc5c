/*
 * Groups the file service health of one host: an enabled flag, per-server and per-share summaries,
 * a root file system health object, two resource health objects and an overall health string. The
 * constructor assigns all eight values, and the private-set properties return them unchanged.
 */
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

using InteropFileServiceHealthSummary = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health.VsanFileServiceHealthSummaryInterop;
using PublicFileServiceHealthSummary = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanFileServiceHealthSummary;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    public class VsanFileServiceHealthSummaryImpl :
        InteropFileServiceHealthSummary,
        PublicFileServiceHealthSummary
    {
        public VsanFileServiceHealthSummaryImpl(bool? enabled, VsanFileServerHealthSummary[] fileServerHealth, VsanFileServiceShareHealthSummary[] fileShareHealth, VsanResourceHealth fsvmStatus, VMHost host, string overallHealth, VsanFileServiceRootFsHealth rootFsStatus, VsanResourceHealth vdfsdStatus)
        {
            Enabled = enabled;
            FileServerHealth = fileServerHealth;
            FileShareHealth = fileShareHealth;
            FsvmStatus = fsvmStatus;
            Host = host;
            OverallHealth = overallHealth;
            RootFsStatus = rootFsStatus;
            VdfsdStatus = vdfsdStatus;
        }

        /// <summary>
        /// Enabled is a nullable bool, so a reader must treat null as a state separate from false.
        /// </summary>
        public bool? Enabled { get; private set; }

        /// <summary>
        /// Both arrays are kept by reference, so the caller shares the server and share summary
        /// objects. Those objects can be the Impl classes of this namespace.
        /// </summary>
        public VsanFileServerHealthSummary[] FileServerHealth { get; private set; }

        public VsanFileServiceShareHealthSummary[] FileShareHealth { get; private set; }

        public VsanResourceHealth FsvmStatus { get; private set; }

        public VMHost Host { get; private set; }

        public string OverallHealth { get; private set; }

        public VsanFileServiceRootFsHealth RootFsStatus { get; private set; }

        public VsanResourceHealth VdfsdStatus { get; private set; }
    }
}
