/*
 * Maps one SRM node of a site recovery into an output object. It copies the host name, IP address,
 * VM id and extension key data, and turns the type and state strings into enums with StringToEnum.
 * The owning SDDC is built again from the SDDC view and the site recovery view. Each node object
 * therefore holds its own VmcSddcImpl, whose lazy group and outpost lookups run separately.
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
    internal class VmcSddcSrmInstanceImpl : VmcObjectImpl, IVmcSddcSrmInstanceInterop
    {
        /// <summary>
        /// Unlike the site recovery object, this passes the node id to the base without a null
        /// check.
        /// </summary>
        public VmcSddcSrmInstanceImpl(string connectionId, Sddc sddcView, SiteRecovery siteRecoveryView, SrmNode siteRecoveryNodeView) : base(siteRecoveryNodeView.GetId(), "SiteRecoveryNode", connectionId)
        {
            this.Hostname = siteRecoveryNodeView.GetHostname();
            this.IpAddress = siteRecoveryNodeView.GetIpAddress();
            this.Type = siteRecoveryNodeView.Get_Type().StringToEnum<VmcSiteRecoveryInstanceType>();
            this.State = siteRecoveryNodeView.GetState().StringToEnum<VmcSiteRecoveryInstanceState>();
            this.VmId = siteRecoveryNodeView.GetVmMorefId();
            this.SrmExtensionKey = siteRecoveryNodeView.GetSrmExtensionKey();
            this.SrmExtensionKeySuffix = siteRecoveryNodeView.GetSrmExtensionKeySuffix();
            this.Sddc = new VmcSddcImpl(sddcView, connectionId, siteRecoveryView);
        }
        public string SrmExtensionKey { get; }
        
        public string SrmExtensionKeySuffix { get; }
        
        public string IpAddress { get; }
        
        public string Hostname { get; }
        
        public VmcSiteRecoveryInstanceType Type { get; }
        
        public string VmId { get; }
        
        public VmcSiteRecoveryInstanceState State { get; }
        
        public VmcSddc Sddc { get; }
    }
}
