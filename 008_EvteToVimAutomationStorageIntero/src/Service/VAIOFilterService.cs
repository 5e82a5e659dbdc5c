using System.Collections.Generic;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.IoFilter;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Storage.Types.V1.IoFilter;

namespace EvteTo.VimAutomation.Storage.Interop.V1.Service
{
    /// <summary>Provides operations over IOFilter in PowerCLI shell.</summary>
    public interface VAIOFilterService
    {
        /// <summary>
        /// Install the IO filters on the hosts in a cluster
        /// </summary>
        /// <param name="vibUrl">Location of the package used to install the IO filters</param>
        /// <param name="cluster">Cluster that the IO filters are installed on</param>
        VAIOFilterInterop InstallIOFilter(string vibUrl,
                                      Cluster cluster);

        /// <summary>
        /// Uninstall the IO filters
        /// </summary>
        /// <param name="ioFilter">The IOFilter(s) to be uninstalled</param>
        void UninstallIOFilter(VAIOFilter ioFilter);

        /// <summary>
        /// Upgrade to new or downgrade to an earlier version of IO filters (if
        /// applicable) on the hosts in a cluster
        /// </summary>
        /// <param name="vibUrl">Location of the package used for the IO filters</param>
        /// <param name="ioFilter">The IO filters to be upgraded or downgraded</param>
        IEnumerable<VAIOFilterInterop> UpgradeIOFilter(string vibUrl,
                                      VAIOFilter[] ioFilter);

        /// <summary>
        /// Return the IO filters on a cluster
        /// </summary>
        /// <param name="cluster">Cluster that the IO filters are installed or existing on</param>
        /// <returns>IOFilter Info on sepcified cluster</returns>
        IEnumerable<VAIOFilterInterop> GetIOFilter(Cluster cluster);


        /// <summary>
        /// Overload that filters by clusters, names and ids together, where the single-cluster
        /// overload takes only one cluster.
        /// </summary>
        IEnumerable<VAIOFilterInterop> GetIOFilter(Cluster[] clusterList = null,
                                       string[] nameList = null,
                                       string[] idList = null);
    }
}
