using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.Vim;
using EvteTo.Vsan.Views;

namespace EvteTo.VimAutomation.Storage.Interop.V1.Service
{
    /// <summary>
    /// Contract for reaching the vSAN Management API of one connected server: exposes the raw
    /// client, resolves server-side views by reference or id, and answers capability and API
    /// version queries. Every check here is against the connected service, so results can differ
    /// per connection. The version overloads split two questions: whether a version is supported,
    /// which can include later versions unless an exact match is asked for, and whether a version
    /// is the one actually in use. Leaving the minor version or revision null narrows the check
    /// only by the parts that are given.
    /// </summary>
    public interface VsanViewService
    {
        /// <summary>
        /// Gets the underlying vSAN Management API client.
        /// </summary>
        VsanClient VsanClient { get; }

        /// <summary>
        /// Checks if a specific capability is supported for the connected service.
        /// </summary>
        /// <param name="capability">The capability identifier.</param>
        /// <returns>True if capability is supported, false otherwise.</returns>
        bool IsVsanCapabilitySupported(string capability);

        /// <summary>
        /// Gets all available views from a target server.
        /// </summary>
        /// <param name="moRefs">Array of Server vSAN ManagedObjectReferences.</param>
        /// <returns>A list of all available vSAN Views.</returns>
        IEnumerable<IVsanView> GetVsanView(ManagedObjectReference[] moRefs);

        /// <summary>
        /// Gets a view by moRef string id from a target server.
        /// </summary>
        /// <param name="moRefId">vSAN ManagedObjectReference id string.</param>
        /// <returns>The vSAN view.</returns>
        IVsanView GetVsanViewById(string moRefId);

        VimClusterVsanVcStretchedClusterSystem GetStretchedClusterSystemView(ManagedObjectReference moRef);

        /// <summary>
        /// Checks if a specific vSAN Management API version is supported for the connected service.
        /// </summary>
        /// <param name="majorVersion">Major version number.</param>
        /// <param name="minorVersion">Minor version number.</param>
        /// <param name="revision">Revision number.</param>
        /// <param name="exactVersion">If specified, only specified version will be checked.</param>
        /// <returns>True if specified vSAN API version is supported, false otherwise.</returns>
        bool IsVsanApiVersionSupported(int majorVersion, int? minorVersion = null, int? revision = null, bool exactVersion = false);

        /// <summary>
        /// Checks if a specific vSAN Management API version is supported for the connected service.
        /// </summary>
        /// <param name="version">vSAN Management API version.</param>
        /// <returns>True if specified vSAN API version is supported, false otherwise.</returns>
        bool IsVsanApiVersionSupported(string version);

        /// <summary>
        /// Checks if a specific vSAN Management API version is used for the connected service.
        /// </summary>
        /// <param name="majorVersion">Major version number.</param>
        /// <param name="minorVersion">Minor version number.</param>
        /// <param name="revision">Revision number.</param>
        /// <returns>True if specified vSAN API version is used, false otherwise.</returns>
        bool IsVsanApiVersion(int majorVersion, int? minorVersion = null, int? revision = null);
    }
}
