/*
 * Maps a VR node of a site recovery into an output object in the same way as the SRM instance, but
 * without the extension key fields. The type and state strings become enums through StringToEnum.
 */
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using evteto.vmc.model;
using evteto.vmc.draas.model;
using EvteTo.VimAutomation.Common.Util10.Util;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
    /// <summary>
    /// Represents a Site Recovery instance object.
    /// </summary>
    internal class VmcSddcVRInstanceImpl : VmcObjectImpl , IVmcSddcVRNodeInterop, IVmcSddcVRInstance
    {
        /// <summary>
        /// The node id goes to the base unchecked, with the same "SiteRecoveryNode" type name that
        /// SRM nodes use.
        /// </summary>
        public VmcSddcVRInstanceImpl(string connectionId, Sddc sddcView, SiteRecovery siteRecoveryView, SiteRecoveryNode siteRecoveryNodeView) : base(siteRecoveryNodeView.GetId(), "SiteRecoveryNode", connectionId)
        {
            this.Hostname = siteRecoveryNodeView.GetHostname();
            this.IpAddress = siteRecoveryNodeView.GetIpAddress();
            this.Type = siteRecoveryNodeView.Get_Type().StringToEnum<VmcSiteRecoveryInstanceType>();
            this.State = siteRecoveryNodeView.GetState().StringToEnum<VmcSiteRecoveryInstanceState>();
            this.VmId = siteRecoveryNodeView.GetVmMorefId();
            // Passing siteRecoveryView makes the nested SDDC report site recovery as enabled only
            // when the view's state equals the activated constant.
            this.Sddc = new VmcSddcImpl(sddcView, connectionId, siteRecoveryView);
        }

        public string IpAddress { get; }
        
        public string Hostname { get; }
        
        public VmcSiteRecoveryInstanceType Type { get; }
        
        public string VmId { get; }
        
        public VmcSiteRecoveryInstanceState State { get; }
        
        public VmcSddc Sddc { get; }
    }
}
