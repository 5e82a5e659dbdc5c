/*
 * Adds a VLAN configuration to the distributed portgroup object. The value is either passed to the
 * full constructor or loaded on first read. The getter calls Initialize, which fetches a fresh
 * copy of this portgroup by Id from the client's portgroup service. It then copies that copy's
 * fields, the VLAN value included, into this instance.
 */
using System.Diagnostics;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Vds.Interop.V1;
using EvteTo.VimAutomation.Vds.Types.V1;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
    using EvteTo.VimAutomation.Vds.Types.V1;
    using EvteTo.Vim;

    #region EvtetoVDPortgroupImpl

    class EvtetoVDPortgroupImpl : VDPortgroupImpl, EvtetoVDPortgroupInterop
    {
        private VlanConfiguration _vlanConfiguration;

        public EvtetoVDPortgroupImpl(string id, string name,
            VDClientImpl client, DistributedVirtualPortgroup extensionData,
            string key, VDSwitchInterop virtualSwitch,
            string notes, int numPorts, DistributedPortGroupPortBinding portBinding,
            VlanConfiguration vlanConfiguration)
            : base(id, name, client, extensionData, key, virtualSwitch, notes, numPorts, portBinding)
        {
            _vlanConfiguration = vlanConfiguration;

        }

        /// <summary>
        /// Leaves the VLAN configuration null until Initialize loads it on the first read of
        /// VlanConfiguration.
        /// </summary>
        internal EvtetoVDPortgroupImpl(string uid, string name) : base(uid, name) { }

        #region EvtetoVDPortgroup Members

        public VlanConfiguration VlanConfiguration
        {
            [DebuggerStepThrough]
            get
            {
                Initialize();
                return _vlanConfiguration;
            }
        }

        #endregion

        protected override void Initialize()
        {
            // There is no try/finally here, so if the fetch throws, the flag stays false and the
            // next read tries again.
            if (!_isInitialized)
            {
                // The service result is collected into an array and element 0 is taken. An empty
                // result therefore throws, and the cast needs the service to return this subtype.
                var data = (EvtetoVDPortgroupImpl)CommonUtil.CollectStreamToArray<VDPortgroupInterop>(
                        Client.VDPortgroupService.GetVDPortgroup(new string[] { Id }))[0];

                CopyData(data);
                this._isInitialized = true;
                this._isNameInitialized = true;
            }
        }

        protected void CopyData(EvtetoVDPortgroupImpl vdPortgroup)
        {
            base.CopyData(vdPortgroup);
            this._vlanConfiguration = vdPortgroup._vlanConfiguration;
        }
    }
    #endregion
}
