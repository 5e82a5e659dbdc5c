/*
 * Implements the deprecated Get-VmcSddcNetworkService, which lists the CIS services exposed by one
 * SDDC's network API for a given organization. The cmdlet accepts only VMC servers and hands its
 * own values to a GetSddcNetworkServiceWorker through the CreateCmdletWorker override. These
 * values are the org and SDDC ids and two URLs read from PowerShell session variables. The
 * worker's DoWork looks up the client for its connection and opens an SDDC network client from
 * those four values. It then writes the services matching Name to the output sink.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;

using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Types.V1;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Sddc
{
    /// <summary>
    /// Retrieves all exposed NSX and VIO public API services.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "VmcSddcNetworkService",
        ConfirmImpact = ConfirmImpact.None)]
    [Obsolete("This cmdlet is deprecated and will be removed in a future release. Use the NSX Policy SDK cmdlets " +
        "from the EvteTo.Sdk.Nsx.Policy module instead.")]
    [OutputType(new[] { typeof(PSObject) }) ]
    public class GetVmcSddcNetworkService : GetVmcService
    {
        // Optional filter passed on to the worker as name; when given, it may not be null or
        // empty.
        [Parameter(Position = 0)]
        [ValidateNotNullOrEmpty]
        public override string[] Name { get; set; }

        // The SDDC id, and together with OrgId it selects which SDDC's network client the worker
        // opens.
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string SddcId { get; set; }

        // The organization that owns the SDDC named by SddcId.
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string OrgId { get; set; }

        // Backing field for Server, written only after every element has passed the type check in
        // the setter.
        private CisServer[] _server;

        // The transformation attribute resolves the argument to VmcServer objects, and the setter
        // then rejects any value that is not one.
        [Parameter()]
        [ObnArgumentTransformation(new Type[] { typeof(VmcServer) },
            Critical = true)]
        public override CisServer[] Server
        {
            get
            {
                return _server;
            }
            set
            {
                // Every element is checked before the field is set, so one bad entry leaves the
                // earlier value of _server unchanged.
                foreach (CisServer serverToSet in value)
                {
                    if (!(serverToSet is VmcServer))
                    {
                        throw new ArgumentException("Some of the provided -Server parameter values are not a valid VMC server objects.", "Server");
                    }
                }

                _server = value;
            }
        }

        protected override CmdletWorker CreateCmdletWorker(ThreadSafeList outputSink,
            string connectionId,
            List<CisObjectInterop> moList,
            string[] name)
        {
            // The two URLs come from session variables at the time the worker is created; a
            // variable that is not set yields null, which is passed through as it is.
            return new GetSddcNetworkServiceWorker(outputSink,
                                                   connectionId,
                                                   moList,
                                                   name,
                                                   ClientManager,
                                                   OrgId,
                                                   SddcId,
                                                   (string)SessionState.PSVariable.GetValue("VmcSddcNetworkApiBaseUrl"),
                                                   (string)SessionState.PSVariable.GetValue("VmcSddcNetworkApiMetadataUrl"));
        }

        // Carries the per-call org, SDDC and URL values from the cmdlet into its DoWork, beside
        // the state kept by the base worker.
        public class GetSddcNetworkServiceWorker : GetCisServiceWorker
        {
            private readonly string _orgId;
            private readonly string _sddcId;
            private readonly string _apiBaseUrl;
            private readonly string _apiMetadataUrl;

            public GetSddcNetworkServiceWorker(ThreadSafeList outputSink,
                string connectionId,
                List<CisObjectInterop> moList,
                string[] name,
                CisClientManagerBase clientManager,
                string orgId,
                string sddcId,
                string apiBaseUrl,
                string apiMetadataUrl) : base(outputSink, connectionId, moList, name, clientManager)
            {
                // The values are stored read-only, so a worker always uses the values it was built
                // with.
                this._orgId = orgId;
                this._sddcId = sddcId;
                this._apiBaseUrl = apiBaseUrl;
                this._apiMetadataUrl = apiMetadataUrl;
            }

            /// <summary>
            /// The moList argument is not used; the lookup depends only on the stored values and
            /// the connection.
            /// </summary>
            protected override List<TaskInterop> DoWork(List<VIObjectCoreInterop> moList)
            {
                // The base client for this connection must be a VmcCisClient, or the cast throws
                // InvalidCastException.
                var nsxClient = ((VmcCisClient)base.ClientManager.GetBaseClientByConnectionId(base.ConnectionId))
                    .GetSddcNetworkClient(_orgId, _sddcId, _apiBaseUrl, _apiMetadataUrl);
                var cisServices = nsxClient.CoreService.GetCisService(this.Name);
                // The true flag emits each matching service separately.
                this.WriteOutput(cisServices, true);
                return null;
            }
        }
    }
}
