/*
 * Builds a read-only site recovery object from a site recovery view and the view of its SDDC. It
 * copies the creator and updater users, the timestamps, the version and the state, and parses the
 * health URL. The SDDC is rebuilt through VmcSddcImpl's site-recovery constructor, so its
 * IsSiteRecoveryEnabled follows this view's state. A VR node, when present, becomes a VR instance
 * object on the same connection.
 */
using System;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using evteto.vmc.draas.model;
using evteto.vmc.model;
using EvteTo.VimAutomation.Common.Util10.Util;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
    /// <summary>
    /// Represents a Site Recovery object.
    /// </summary>
    internal class VmcSddcSiteRecoveryImpl : VmcObjectImpl, IVmcSddcSiteRecoveryInterop
    {
        /// <summary>
        /// A null id throws ArgumentNullException before any other property is read. The base
        /// receives the type name "SiteRecovery".
        /// </summary>
        public VmcSddcSiteRecoveryImpl(string connectionId, SiteRecovery siteRecoveryView, Sddc sddcView) : base(siteRecoveryView.GetId() ?? throw new ArgumentNullException("view.GetId()"), "SiteRecovery", connectionId)
        {
            this.CreatedByUser = new VmcUserImpl(
                siteRecoveryView.GetUserId(),
                siteRecoveryView.GetUserName(),
                "User",
                connectionId);
            this.CreatedTime = siteRecoveryView.GetCreated().DateTime;
            this.Version = siteRecoveryView .GetVersion();
            this.SiteRecoveryState = siteRecoveryView.GetSiteRecoveryState().StringToEnum<VmcSiteRecoveryState>();
            // A missing, unparsable or relative URL leaves HealthUrl null instead of throwing.
            if (Uri.TryCreate(siteRecoveryView.GetDraasH5Url(), UriKind.Absolute, out Uri healthUrl))
            {
                this.HealthUrl = healthUrl;
            }
            this.LastModifiedTime = siteRecoveryView.GetUpdated().DateTime;
            this.LastModifiedByUser = new VmcUserImpl(
                siteRecoveryView.GetUpdatedByUserId(),
                siteRecoveryView.GetUpdatedByUserName(),
                "User",
                connectionId);
            this.Sddc = new VmcSddcImpl(sddcView, connectionId, siteRecoveryView);
            // Without a VR node, VRInstance stays null.
            if (siteRecoveryView.GetVrNode() != null)
            {
                this.VRInstance = new VmcSddcVRInstanceImpl(connectionId, sddcView, siteRecoveryView, siteRecoveryView.GetVrNode());
            }
        }

        public VmcUser CreatedByUser { get; }
        
        public DateTime CreatedTime { get; }
        
        public VmcUser LastModifiedByUser { get; }
        
        public DateTime LastModifiedTime { get; }

        public long Version { get; }
        
        public VmcSiteRecoveryState SiteRecoveryState { get; }
        
        public Uri HealthUrl { get; }
        
        public VmcSddc Sddc { get; }

        public IVmcSddcVRInstance VRInstance { get; }
    }
}
