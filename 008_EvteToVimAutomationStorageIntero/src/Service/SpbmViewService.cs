using System;
using System.Collections.Generic;
using EvteTo.Spbm.Views;
using EvteTo.Vim;

namespace EvteTo.VimAutomation.Storage.Interop.V1.Service
{
    /// <summary>
    /// Gives access to the SPBM client, its service content and views of PBM managed objects.
    /// </summary>
    public interface SpbmViewService
    {
        /// <summary>
        /// The client that backs the views this service returns.
        /// </summary>
        SpbmClient SpbmClient { get; }

        PbmServiceInstanceContent SpbmServiceContent { get; }

        /// <summary>
        /// Returns views for the objects that the service content refers to.
        /// </summary>
        IEnumerable<SpbmView> GetServiceContentViews();

        /// <summary>
        /// Get views by ManagedObjectReference array.
        /// It supports the following PBM managed objects types:
        /// PbmProfile
        /// </summary>
        /// <param name="moRefs">Policy Managed Object Reference (index 0)</param>
        /// <returns>View of the managed object</returns>
        IEnumerable<SpbmView> GetSpbmView(ManagedObjectReference[] moRefs);

        /// <summary>
        /// Get views by MoRef string.
        /// It supports the following PBM managed objects types:
        /// PbmProfile
        /// </summary>
        /// <param name="moRefId">Policy Managed Object Reference (index 0)</param>
        /// <returns></returns>
        SpbmView GetSpbmViewById(string moRefId);
    }
}
