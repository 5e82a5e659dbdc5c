using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using evteto.vmc.model;
using System;
using evteto.vmc.draas.model;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Common.Util10.Util;
using EvteTo.VimAutomation.Vmc.Types.V1;
using EvteTo.VimAutomation.Vmc.Types.V1.Enums;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
    /// <summary>
    /// Implementation of Sddc
    /// </summary>
    internal class VmcSddcImpl : VmcNamedObjectImpl, VmcSddcInterop
    {
        /// <summary>
        /// Only this exact, case-sensitive deployment type marks the SDDC as a stretched cluster;
        /// any other value, including null, yields false.
        /// </summary>
        private const string MULTIAZ_DEPLOYMENT_TYPE = "MULTI_AZ";

        /// <summary>
        /// Set only after every lookup in Initialize has run, so group, connectivity, linking and
        /// outpost data are fetched once per object, even when the lookups failed.
        /// </summary>
        private bool _isInitialized;
        private VmcSddcGroupMemberConnectivityStatus? _sddcGroupMemberConnectivityStatus;
        private VCenterLinkingStatus? _vcenterLinkStatus;
        private VmcSddcGroup _sddcGroup;
        private VmcOutpost _outpost;
        private readonly string _outpostId;

        /// <summary>
        /// Defines the access state of the Sddc
        /// </summary>
        public VmcSddcAccessState AccessState { get; }

        /// <summary>
        /// Defines the status of the JSON web token (can be null if the Sddc has been created, but not deployed).
        /// </summary>
        public VmcAccountLinkState? AccountLinkState { get; }

        /// <summary>
        /// Creation time of the Sddc.
        /// </summary>
        public DateTime CreatedTime { get; }

        /// <summary>
        /// The user who created the Sddc.
        /// </summary>
        public VmcUser CreatedByUser { get; }

        /// <summary>
        /// Expiration time of the Sddc.
        /// </summary>
        public DateTime? ExpirationTime { get; }

        /// <summary>
        /// Last update time of the Sddc.
        /// </summary>
        public DateTime LastModifiedTime { get; }

        /// <summary>
        /// The user who has recently updated the Sddc.
        /// </summary>
        public VmcUser LastModifiedByUser { get; }

        /// <summary>
        /// Defines the type of the infrastructure provider running the SDDC.
        /// </summary>
        public VmcProvider Provider { get; }

        /// <summary>
        /// Whether the Sddc shape is default or one node.
        /// </summary>
        public SddcType SddcType { get; }

        /// <summary>
        /// Defines sddc state, which is state of the latest sddc deployment.
        /// </summary>
        public VmcSddcDeploymentState DeploymentState { get; }

        /// <summary>
        /// URL of VCenter server.
        /// </summary>
        public string VCenterUrl { get; }

        /// <summary>
        /// Region of the Sddc; example us-west.
        /// </summary>
        public VmcRegion Region { get; }

        /// <summary>
        /// Number of hosts in the SDDC.
        /// </summary>
        public int HostCount { get; }

        /// <summary>
        /// Represents the version of the Sddc.
        /// </summary>
        public string Version { get; }

        /// <summary>
        /// Represents credentials for connecting to sddc compute vcenter.
        /// </summary>
        public PSCredential VCenterCredentials { get; }

        /// <summary>
        /// Host name of the sddc compute vcenter.
        /// </summary>
        public string VCenterHostName { get; }

        /// <summary>
        /// A boolean indicating whether the sddc is stretched cluster.
        /// </summary>
        public bool IsStretchedCluster { get; }

        /// <summary>
        /// SDDC dimensions xsmall small sddc/medium sddc/large sddc.
        /// </summary>
        public VmcSddcSizeEnum AppliancesSize { get; }

        /// <summary>
        /// A boolean indicating whether site recovery is enabled on SDDC
        /// </summary>
        public bool IsSiteRecoveryEnabled { get; }

        /// <summary>
        /// NSX Endpoint url.
        /// </summary>
        public string NsxApiPublicEndpointUrl { get; }

        /// <summary>
        /// Gets the vCenter linking status of the SDDC member of SDDC group
        /// </summary>
        public VCenterLinkingStatus? VCenterLinkingStatus
        {
            get
            {
                Initialize();
                return _vcenterLinkStatus;
            }
        }

        /// <summary>
        /// Gets the SDDC Group member connectivity status of the SDDC member of SDDC group
        /// </summary>
        public VmcSddcGroupMemberConnectivityStatus? SddcGroupMemberConnectivityStatus
        {
            get
            {
                Initialize();
                return _sddcGroupMemberConnectivityStatus;
            }
        }

        /// <summary>
        /// Gets the SDDC Group of the SDDC if available, else returns null
        /// </summary>
        public VmcSddcGroup SddcGroup
        {
            get
            {
                Initialize();
                return _sddcGroup;
            }
        }

        /// <summary>
        /// Gets the Outpost on which SDDC is created. It can be null if its created on AWS.
        /// </summary>
        public VmcOutpost Outpost
        {
            get
            {
                // SDDCs without an outpost id return null here without calling Initialize, so
                // reading Outpost on them triggers no service calls.
                if (_outpostId == null) return null;

                Initialize();
                return _outpost;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="view"></param>
        /// <param name="connectionId"></param>
        /// <param name="siteRecoveryView"></param>
        internal VmcSddcImpl(Sddc view, string connectionId, SiteRecovery siteRecoveryView) : this(view, connectionId)
        {
            // Only the activated state counts as enabled; every other state, including null,
            // leaves IsSiteRecoveryEnabled false.
            if (siteRecoveryView.GetSiteRecoveryState() == SiteRecovery.SITE_RECOVERY_STATE_ACTIVATED)
                this.IsSiteRecoveryEnabled = true;
            else
                this.IsSiteRecoveryEnabled = false;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="view"></param>
        /// <param name="connectionId"></param>
        /// <param name="isSiteRecoveryEnabled"></param>
        internal VmcSddcImpl(Sddc view, string connectionId, bool isSiteRecoveryEnabled) : this(view, connectionId)
        {
            this.IsSiteRecoveryEnabled = isSiteRecoveryEnabled;
        }

        /// <summary>
        /// A missing id is rejected up front because the base object and everything built on it are
        /// keyed by it; a missing name is passed through unchanged.
        /// </summary>
        internal VmcSddcImpl(Sddc view, string connectionId) : base(view.GetId() ?? throw new ArgumentNullException("view.GetId()"), view.GetName(), "Sddc", connectionId)
        {
            this.AccessState = view.GetSddcAccessState().StringToEnum<VmcSddcAccessState>();
            this.AccountLinkState = view.GetAccountLinkState().StringToEnumNullable<VmcAccountLinkState>();
            this.CreatedTime = view.GetCreated().DateTime;
            this.CreatedByUser = new VmcUserImpl(
                view.GetUserId(),
                view.GetUserName(),
                "User",
                connectionId);

            var expirationTime = view.GetExpirationDate();
            // ExpirationTime stays null when the service sends no expiration date, so callers can
            // tell "never expires" from a real time.
            this.ExpirationTime = expirationTime == null ? (DateTime?)null : expirationTime.Value.DateTime;
            this.LastModifiedTime = view.GetUpdated().DateTime;
            this.LastModifiedByUser = new VmcUserImpl(
                view.GetUpdatedByUserId(),
                view.GetUpdatedByUserName(),
                "User",
                connectionId);
            this.Provider = view.GetProvider().StringToEnum<VmcProvider>();
            this.SddcType = StringToSddcType(view.GetSddcType());
            this.DeploymentState = view.GetSddcState().StringToEnum<VmcSddcDeploymentState>();
            this.Version = view.GetResourceConfig()?.GetSddcManifest()?.GetVmcVersion();
            // The size is parsed case-insensitively from the vCenter size text; when it is absent
            // or does not match an enum member, AppliancesSize keeps its default value.
            if (Enum.TryParse(view.GetResourceConfig()?.GetSddcSize()?.GetVcSize()?.ToString(), true, out VmcSddcSizeEnum sddcSize))
            {
                AppliancesSize = sddcSize;
            }

            var region = view.GetResourceConfig()?.GetRegion();
            this.Region = (region != null) ? new VmcRegionImpl(region, connectionId) : null;

            // A missing resource config or host list reports 0 hosts instead of null.
            this.HostCount = view.GetResourceConfig()?.GetEsxHosts()?.Count ?? 0;

            var vcName = view.GetResourceConfig()?.GetCloudUsername();
            // Credentials are built only when both user name and password are present; otherwise
            // VCenterCredentials stays null.
            if ((vcName != null) && (view.GetResourceConfig()?.GetCloudPassword() != null))
            {
                var vcPassword = CommonUtil.ConvertStringToSecureString(view.GetResourceConfig().GetCloudPassword());
                this.VCenterCredentials = new PSCredential(vcName, vcPassword);
            }

            // Only an absolute URL is accepted; a relative, malformed or missing vCenter URL
            // leaves both VCenterUrl and VCenterHostName null.
            if (Uri.TryCreate(view.GetResourceConfig()?.GetVcUrl(), UriKind.Absolute, out Uri vcUrl))
            {
                this.VCenterUrl = vcUrl.ToString();
                this.VCenterHostName = vcUrl.Host;
            }

            string deploymentType = view?.GetResourceConfig()?.GetDeploymentType();
            this.IsStretchedCluster = (deploymentType == MULTIAZ_DEPLOYMENT_TYPE) ? true : false;
            this.NsxApiPublicEndpointUrl = view.GetResourceConfig()?.GetNsxApiPublicEndpointUrl();
            this._outpostId = view.GetResourceConfig()?.GetOutpostConfig()?.GetOutpostId();
        }

        /// <summary>
        /// Maps the service's type text to SddcType: "1NODE" to OneNode, null to Null, "DEFAULT" to
        /// Default; any other text falls back to the enum's default value.
        /// </summary>
        private SddcType StringToSddcType(string sddcType)
        {
            SddcType type = default;

            switch (sddcType)
            {
                case "1NODE":
                    type = SddcType.OneNode;
                    break;
                case null:
                    type = SddcType.Null;
                    break;
                case "DEFAULT":
                    type = SddcType.Default;
                    break;
                default:
                    break;
            }

            return type;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Resolves group membership, group status and outpost lazily on first access, because each
        /// needs a service round trip through the connection's client.
        /// </summary>
        private void Initialize()
        {
            if (!_isInitialized)
            {
                var client = GetClient();

                try
                {
                    // A failure here is read as "not in any SDDC group", leaving _sddcGroup null
                    // so the member-status lookups below are skipped.
                    _sddcGroup = client.SddcGroupService.GetSddcGroup(client.DefaultOrganization, this);
                }
                catch (Exception)
                {
                    //SDDC is not member of any SDDC Group
                }

                // Connectivity and vCenter linking status exist only for group members; each
                // lookup fails independently and leaves its own field null.
                if (_sddcGroup != null)
                {
                    try
                    {
                        _sddcGroupMemberConnectivityStatus = client.SddcGroupService.GetSddcGroupMemberConnectivityStatus(client.DefaultOrganization, this, _sddcGroup);
                    }
                    catch (Exception)
                    {
                        //ignored
                    }

                    try
                    {
                        _vcenterLinkStatus = client.SddcGroupService.GetSddcGroupMemberVCenterLinkingStatus(client.DefaultOrganization, this, _sddcGroup);
                    }
                    catch (Exception)
                    {
                        //ignored
                    }
                }

                if (_outpostId != null)
                {
                    try
                    {
                        _outpost = client.OutpostService.GetVmcOutpostById(_outpostId);
                    }
                    catch (Exception)
                    {
                        //ignored
                    }
                }

                // Marked initialized even when lookups threw, so failed values stay null for the
                // object's lifetime instead of being retried.
                _isInitialized = true;
            }
        }
    }
}
