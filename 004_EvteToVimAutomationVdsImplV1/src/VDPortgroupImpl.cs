/*
 * Represents a distributed portgroup that can be built either fully populated or from just an id,
 * optionally with a name, and filled in later. In the second case most getters call Initialize
 * first. It asks Client.VDPortgroupService for a fully initialized portgroup with the same Id and
 * copies that object's fields into this instance through CopyData, once. Name skips that fetch
 * when a name is already known. IsUplink runs its own query of the owning switch and caches the
 * answer, and the related-object methods pass this portgroup to VIClient or VDS services.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EvteTo.Vim;
using CommonUtil = EvteTo.VimAutomation.Sdk.Util10.CommonUtil;
using MoHelper = EvteTo.VimAutomation.ViCore.Util10.MoHelper;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Vds.Impl.Resources;
using EvteTo.VimAutomation.Vds.Interop.V1;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.AnnotationManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Util10;
using VimInventory = EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using BaseCmdlet = EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
    internal class VDPortgroupImpl : VDObjectImpl, VDPortgroupInterop
    {
        #region Private members

        #region Fields

        /// <summary>
        /// Managed object data populated at Get
        /// </summary>
        private DistributedVirtualPortgroup _extensionData;

        /// <summary>
        /// The key property as it is on the server
        /// </summary>
        private string _key;

        /// <summary>
        /// Virtual switch (i.e. folder) holding this port group
        /// </summary>
        private VDSwitchInterop _virtualSwitch;
        private string _notes;
        private int _numPorts;
        private DistributedPortGroupPortBinding _portBinding;

        /// <summary>
        /// Created in every constructor with this instance and the connection id, and read only
        /// through CustomFields.
        /// </summary>
        private CutomFieldsLazyInitializer _customFieldsInitializer;

        /// <summary>
        /// Determines whether this portgroup is a default uplink portgroup.
        /// </summary>
        private bool? _isUplink;

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// A non-empty name marks the name as known, so Name returns it without a server fetch;
        /// every other data getter still triggers Initialize.
        /// </summary>
        public VDPortgroupImpl(string id, string name, VDClientImpl client)
            : base(id, name, "DistributedPortgroup", client.VIClient.ConnectionId)
        {
            _isInitialized = false;
            if (!string.IsNullOrEmpty(name))
            {
                _isNameInitialized = true;
            }
            _customFieldsInitializer = new CutomFieldsLazyInitializer(_connectionId, this);
        }

        /// <summary>
        /// Only the id is known, so the first read of Name or of any data property fetches the
        /// portgroup.
        /// </summary>
        public VDPortgroupImpl(string id, VDClientImpl client)
            : base(id, null, "DistributedPortgroup",
                   client.VIClient.ConnectionId)
        {
            _isInitialized = false;
            _isNameInitialized = false;

            _customFieldsInitializer = new CutomFieldsLazyInitializer(_connectionId, this);
        }

        /// <summary>
        /// The name counts as known even when null, so Name never triggers a fetch for instances
        /// built here; this constructor uses the two-argument base constructor.
        /// </summary>
        internal VDPortgroupImpl(string uid, string name)
            : base(uid, name)
        {
            _isInitialized = false;
            _isNameInitialized = true;
            _customFieldsInitializer = new CutomFieldsLazyInitializer(_connectionId, this);
        }

        /// <summary>
        /// Every field is supplied, so both flags start true and Initialize returns immediately.
        /// _isUplink is not supplied and is still computed on the first read of IsUplink.
        /// </summary>
        public VDPortgroupImpl(string id, string name, VDClientImpl client, DistributedVirtualPortgroup extensionData,
                               string key, VDSwitchInterop virtualSwitch, string notes, int numPorts,
                               DistributedPortGroupPortBinding portBinding)
            : base(
                id, name, "DistributedPortgroup", client.VIClient.ConnectionId)
        {
            _extensionData = extensionData;
            _key = key;
            _virtualSwitch = virtualSwitch;
            _notes = notes;
            _numPorts = numPorts;
            _portBinding = portBinding;

            _isInitialized = true;
            _isNameInitialized = true;

            _customFieldsInitializer = new CutomFieldsLazyInitializer(_connectionId, this);
        }

        #endregion

        #region Initialization methods

        protected override void Initialize()
        {
            // Repeated calls cost only this flag check.
            if (_isInitialized)
            {
                return;
            }

            // Both flags are set in finally, so only one fetch is ever tried. If InitializeData
            // throws, the exception reaches the current caller, and later reads return the fields
            // as they were, such as a null Key or zero NumPorts, without retrying.
            try
            {
                InitializeData();
            }
            finally
            {
                _isInitialized = true;
                _isNameInitialized = true;
            }
        }

        protected virtual void InitializeData()
        {
            // The service returns a separate, fully populated instance for the same Id. Its fields
            // are copied rather than this object being replaced, so callers holding this reference
            // see the data; the method is virtual, so a subclass can fetch differently.
            VDPortgroupImpl portgroup = Client.VDPortgroupService.GetInitializedPortgroupById(Id);
            CopyData(portgroup);
        }

        #endregion

        #region Internal stuff

        /// <summary>
        /// Copies the data from the server object.
        /// </summary>
        /// <param name="other">The object to copy from.</param>
        protected void CopyData(VDPortgroupImpl other)
        {
            base.CopyData(other);
            // Every cached field is overwritten, including _name, so a name given to the
            // constructor is replaced by the server's, and _isUplink takes whatever the fetched
            // instance holds, possibly null.
            _extensionData = other._extensionData;
            _isUplink = other._isUplink;
            _key = other._key;
            _notes = other._notes;
            _numPorts = other._numPorts;
            _portBinding = other._portBinding;
            _virtualSwitch = other._virtualSwitch;
            _name = other._name;
        }

        #endregion


        #region VDPortgroup interface members

        public override string Name
        {
            get
            {
                // A fetch happens only when no name is available and none has been settled; after
                // Initialize, or after a constructor that marks the name as known, a null name is
                // returned as null.
                if (base.Name == null && !_isNameInitialized)
                {
                    try
                    {
                        Initialize();
                    }
                    finally
                    {
                        _isNameInitialized = true;
                    }
                }
                return base.Name;
            }
        }

        public IDictionary<string, string> CustomFields
        {
            get { return _customFieldsInitializer.CustomFields; }
        }

        public object ExtensionData
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // This getter and the data getters below call Initialize first; on a fully
                // populated instance that is just the flag check.
                Initialize();
                return _extensionData;
            }
        }

        public void LockUpdates()
        {
            // No-op
        }

        public void UnlockUpdates()
        {
            // No-op
        }

        public string Key
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                Initialize();
                return _key;
            }
        }

        VirtualSwitchBase VirtualPortGroupBase.VirtualSwitch
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Reading this property through VirtualPortGroupBase writes an obsolete warning
                // before returning the same switch that VDSwitch returns. The warning is built
                // from the property name and the runtime type name with "Impl" removed, for
                // example "VDPortgroup" for this class.
                BaseCmdlet.MessageHelper.WriteObsoleteWarning(
                    string.Format(Strings.VdsImpl_PropertyNotSupported,
                        "VirtualSwitch", GetType().Name.Replace("Impl","")), true);
                Initialize();
                return _virtualSwitch;
            }
        }

        /// <summary>
        /// Forwards through the VirtualPortGroupBase implementation, so this path emits the same
        /// warning.
        /// </summary>
        VirtualSwitchBase DistributedPortGroup.VirtualSwitch => ((VirtualPortGroupBase)this).VirtualSwitch;

        ViCore.Interop.V1.Task.TaskInterop ViCore.Interop.V1.Host.Networking.VirtualPortGroupBaseInterop.AttachNetworkAdapter(ViCore.Interop.V1.VirtualDevice.NetworkAdapterInterop adapter)
        {
            return Client.VIClient.VirtualDeviceService.AttachNetworkAdapter(this, adapter);
        }

        public string Notes
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                Initialize();
                return _notes;
            }
        }

        public VimInventory.Datacenter Datacenter
        {
            get
            {
                Initialize();
                // The stored switch is cast to DistributedSwitch to reach its datacenter, so the
                // switch object must implement that type or the cast throws InvalidCastException.
                return ((DistributedSwitch)_virtualSwitch).Datacenter;
            }
        }

        public DistributedPortGroupPortBinding PortBinding
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                Initialize();
                return _portBinding;
            }
        }

        public int NumPorts
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                Initialize();
                return _numPorts;
            }
        }


        public VDSwitch VDSwitch
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                Initialize();
                // Same switch as the VirtualSwitch properties, but with no warning.
                return _virtualSwitch;
            }
        }

        /// <summary>
        /// Indicates whether this is a default portgroup of a VDSwitch used for connecting
        /// the physical network interface cards on the ESX hosts to it.
        /// </summary>
        public bool IsUplink
        {
            get
            {
                // The answer is cached in the nullable field. Because the field is only assigned
                // after CalculateIsUplink returns, a failed calculation leaves it null and the
                // next read tries again.
                if (!_isUplink.HasValue)
                {
                    _isUplink = CalculateIsUplink();
                }

                return _isUplink.Value;
            }
        }

        /// <summary>
        /// Calculates if this portgroup is an uplink portgroup.
        /// </summary>
        private bool CalculateIsUplink()
        {
            bool isUplink;
            try
            {
                // Reading VDSwitch runs Initialize if needed; then only the switch's
                // config.uplinkPortgroup property is requested from the server.
                string vdsId = VDSwitch.Id;
                DistributedVirtualSwitch vds = 
                    Client.VIClient.MoService.GetViNetView<DistributedVirtualSwitch>(vdsId, new []{"config.uplinkPortgroup"});

                // A switch with no config or no uplink list counts as not uplink. Otherwise this
                // portgroup is uplink when any listed reference equals its own Id converted to a
                // managed object reference.
                if (vds.Config != null && vds.Config.UplinkPortgroup != null)
                {
                    isUplink = Array.Exists(
                        vds.Config.UplinkPortgroup,
                        reference => reference.Equals(MoHelper.ConvertToViNetMoRef(Id)));
                }
                else
                {
                    isUplink = false;
                }
            }
            catch (Exception e)
            {
                // Any exception from the lookup, including one from Initialize, is rethrown as the
                // server error converted under the given key.
                throw Client.VIClient.ErrorService.ConvertRawServerException("VdsImpl_VDPortgroupImpl_IsUplink", e);
            }

            return isUplink;
        }


        #endregion

        #region "RelatedObject Interface members and other members
        IEnumerable<ViCore.Interop.V1.VirtualDevice.NetworkAdapterInterop> ViCore.Interop.V1.RelatedObject.NetworkAdapterRelatedObject.ToNetworkAdapter()
        {
            // Adapter lookup is passed to the VI client's network service with this portgroup as
            // the key.
            return Client.VIClient.VirtualNetworkService.GetNetworkAdapterByDistributedPortgroup(this);
        }

        IEnumerable<VimInventory.VirtualMachine> ViCore.Types.V1.RelatedObject.VmRelatedObject.ToVirtualMachine()
        {
            // The service yields VirtualMachineInterop items, which UpcastStream exposes as
            // VirtualMachine.
            return CommonUtil.UpcastStream<ViCore.Interop.V1.Inventory.VirtualMachineInterop, VimInventory.VirtualMachine>(Client.VIClient.VirtualNetworkService.GetVirtualMachineByDistributedPortgroup(this));
        }

        public IEnumerable<VDSwitchInterop> ToVDSwitch()
        {
            // The portgroup is fetched again by Id to confirm it still exists on the server; no
            // result, a null result or a result with another Id raises ManagedObjectNotFound.
            IEnumerator<VDPortgroupInterop> result = Client.VDPortgroupService.GetVDPortgroup(new string[] { this.Id }).GetEnumerator();
            if (!result.MoveNext() || result.Current == null || result.Current.Id != this.Id)
            {
                throw new ManagedObjectNotFound("VDPortGroupImpl_ToVDSwitch_PGDoesNotExist", Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.ObjectNotFound, "The object has already been deleted or has not been completely created.", Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Error, null, null, null, _connectionId, null, null, this.Id);
            }
            // The switch is then looked up by the id of the cached VDSwitch, which may trigger
            // Initialize.
            return Client.VDSwitchService.GetVDSwitchById(new string[] { VDSwitch.Id });
        }

        #endregion
    }
}
