using System;

namespace EvteTo.Vsan.Views {
    /// <summary>
    /// The VSAN health system is an abstraction of the Hosts.
    /// It is responsible for computing the Health Data of the
    /// Hosts and to manage the data/vmdk transferring for network/device
    /// burn-in tests.
    /// </summary>
    public class HostVsanHealthSystem : VsanView {
      
     /// <summary>
     /// Creates a view of the host Vsan health system.
     /// </summary>
     /// <param name="vsanClient">VsanClientObject that was used to create the view instance using factory CreateView method.</param>
     /// <param name="moRef">Managed Object Reference of local instance associated with the view being created.</param>     
      public HostVsanHealthSystem(VsanClient vsanClient, EvteTo.Vim.ManagedObjectReference moRef): base(vsanClient, moRef) {
      
      }
      
        /// <summary>
        /// Analyze distributed virtual switches on all provided peer hosts to verify whether they are similarly configured and if they are appropriately configured to support
        /// Virtual SAN.
        /// </summary>
        /// <param name="peers">An array of managed object references of host Vsan health system that will participate in the check. Hosts that are members of the stretched cluster.</param>
        /// <param name="ROBOStretchedClusterWitnesses">An array of managed object references of host Vsan health system that will participate in the check. Witness in Stretched Cluster with RobO feature</param>
        /// <param name="vMotionPeers">An array of managed object references of the hosts that are peers for VMotion network check.</param>
        /// <param name="spec">Optional parameter which specifies the scope of the query. Default behaviour is to return all results if spec is not provided.</param>
        /// <returns> VsanNetworkHealthResult: Health check result of the DVS verification operation, which contains following fields.
        /// The DVS verification results which includes 3 lists of results:
        ///  - errors.
        ///  - warnings.
        ///  - VM Kernel entry(vmks) that should be used for VMotion in hosts.
        /// Error codes interpretation:
        /// 1 - The owner of a distributed portgroup should be a dvPort.
        /// 2 - Invalid VLAN setting.
        /// 3 - VLAN setting should share the same VLAN id across hosts in the cluster.
        /// 4 - Either none or all hosts should have vSphere distributed switch (VDS) configured.
        /// 5 - Distributed switch not found on the host.
        /// 6 - Distributed switch port not found in the configuration on the host.
        /// 7 - Number of uplinks must be greater than or equal to 2.
        /// 8 - Uplink tenaming should share the same name in the cluster of hosts.
        /// 9 - A host should have a pNic to be used for Vsan.
        /// 10 - A host portgroup should share the same mtu.
        /// 11 - A host should have a Vsan vmknic configured.
        /// 12 - A Vsan vmknic should share the same prefix length in the cluster of hosts.
        /// 13 - Tenamed name of unicast and multicast domain should match in the cluster of hosts.
        /// 14 - Hash Policy mismatch.
        /// 15 - Teaming policy mismatch.
        /// 16 - Check mode setting mismatch.
        /// 17 - Active-standby model is not supported by Virtual SAN. Change teaming policy so that all uplinks are in Active mode.
        /// 18 - Internal error, failed to infer target uplink from teaming setting.
        /// 19 - Vsan vmknic should be attached to a DVS uplink for redundancy.
        /// 20 - Vsan vmknic is directly attached to a physical uplink instead of DVS uplink.
        /// 21 - VM Kernel entry that should be used for vMotion is not configured correctly. Hosts without the VM Kernel entries are the offending hosts where errors are reported.
        /// 22 - VM Kernel interface used for Vsan and vMotion are different.
        /// 23 - Internal Error when DVS optimization needs to be performed on a host.
        ///  DVS Optimizations refer to the modifications made on DVS Network Configuration to make network healthy during health checks.
        /// One such modification is changing the applicable host VmKernel with appropriate network tag. The changes are temporary in nature and are not committed to the host.
        /// Error code 23 could occur when these temporary modifications could not be performed on the host. As there is no set of warnings that are covered under this code,
        /// this error should be reported to offline team for further diagnosis.
        /// </returns>
        public VsanNetworkHealthResult VsanHostQueryVerifyNetworkSettings(string[] peers, string[] ROBOStretchedClusterWitnesses, string[] vMotionPeers,VsanHealthQuerySpec spec) {
            // IsVsanNamespace picks the binding: the current VsanApi types on this branch, the
            // older VsanApi_650 types on the else branch. Every method in this class keeps the
            // same split, so a new parameter has to be wired into both branches, or the branch
            // that lacks it has to be stated.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanHostQueryVerifyNetworkSettingsRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.peers = peers;
                request.ROBOStretchedClusterWitnesses = ROBOStretchedClusterWitnesses;
                request.vMotionPeers = vMotionPeers;
                // A null spec becomes a null binding object. The request then leaves the scope
                // unset, and per the parameter doc the server returns all results.
                request.spec = (VsanApi.VsanHealthQuerySpec)ToBindingType(spec);
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostQueryVerifyNetworkSettings(new VsanApi.VsanHostQueryVerifyNetworkSettingsRequest(request)).VsanHostQueryVerifyNetworkSettingsResponse.returnval;
                return (VsanNetworkHealthResult)ToViewType(response);
            }
            else {
                // On the older binding only peers and ROBOStretchedClusterWitnesses are placed on
                // the request. vMotionPeers and spec are not set on this path.
                VsanApi_650.VsanHostQueryVerifyNetworkSettingsRequestType request = new VsanApi_650.VsanHostQueryVerifyNetworkSettingsRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                request.peers = peers;
                request.ROBOStretchedClusterWitnesses = ROBOStretchedClusterWitnesses;
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanHostQueryVerifyNetworkSettings(new VsanApi_650.VsanHostQueryVerifyNetworkSettingsRequest(request)).VsanHostQueryVerifyNetworkSettingsResponse.returnval;
                return (VsanNetworkHealthResult)ToViewType(response);
            }
        }

        /// <summary>
        /// Check storage configurations to see if the system conforms to the limitation set by VSAN.
        /// </summary>
        /// <param name="spec">Optional parameter which specifies the scope of the query. Default behaviour is to return all results if spec is not provided.</param>
        /// <returns>VSAN limit check Health data.</returns>
        public VsanLimitHealthResult VsanHostQueryCheckLimits(VsanHostQueryCheckLimitsSpec spec) {
            // The spec is mapped only on the current binding. The older request carries just the
            // managed object reference.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanHostQueryCheckLimitsRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.spec = (VsanApi.VsanHostQueryCheckLimitsSpec)ToBindingType(spec);
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostQueryCheckLimits(new VsanApi.VsanHostQueryCheckLimitsRequest(request)).VsanHostQueryCheckLimitsResponse.returnval;
                return (VsanLimitHealthResult)ToViewType(response);
            }
            else {
                // This request has no spec field set, so whatever the caller passes in spec is not
                // sent on this path.
                var request = new VsanApi_650.VsanHostQueryCheckLimitsRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanHostQueryCheckLimits(new VsanApi_650.VsanHostQueryCheckLimitsRequest(request)).VsanHostQueryCheckLimitsResponse.returnval;
                return (VsanLimitHealthResult)ToViewType(response);
            }
        }

        /// <summary>
        /// Given a list of host uuids, query for host information such as hostname and management address. 
        /// If a host is not in VSAN cluster, query from VC otherwise query from ESX VSAN CMMDS database.
        /// </summary>
        /// <param name="uuids">Host uuids</param>
        /// <returns> VsanQueryResultHostInfo[]: host information including hostname, management ip and if the host is in current VSAN cluster.</returns>
        public VsanQueryResultHostInfo[] VsanHostQueryHostInfoByUuids(string[] uuids) {
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanHostQueryHostInfoByUuidsRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.uuids = uuids;
                // The response is read from the wrapper's ...Response1 member, not from returnval,
                // because this call returns an array. The same holds for the other array-returning
                // calls below.
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostQueryHostInfoByUuids(new VsanApi.VsanHostQueryHostInfoByUuidsRequest(request)).VsanHostQueryHostInfoByUuidsResponse1;
                return (VsanQueryResultHostInfo[])ToViewType(response);
            }
            else {
                VsanApi_650.VsanHostQueryHostInfoByUuidsRequestType request = new VsanApi_650.VsanHostQueryHostInfoByUuidsRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                request.uuids = uuids;
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanHostQueryHostInfoByUuids(new VsanApi_650.VsanHostQueryHostInfoByUuidsRequest(request)).VsanHostQueryHostInfoByUuidsResponse1;
                return (VsanQueryResultHostInfo[])ToViewType(response);
            }
        }

        /// <summary>
        /// Query a host's vsan related advanced config
        /// Empty options means that we return everything. Invalid ones will be ignored.
        /// </summary>
        /// <param name="options">Returns only the option details the caller is interested in.</param>
        /// <param name="includeAllAdvOptions">Defaults to false. If true, returns all the VSAN specific advanced options. If true, options parameter is ignored.</param>
        /// <param name="nonDefaultOnly">Only return the config differs from default config.</param>
        /// <returns></returns>
        public EvteTo.Vim.OptionValue[] VsanHostQueryAdvCfg(string[] options, bool? includeAllAdvOptions, bool? nonDefaultOnly) {
            // Each nullable argument is split into a value and a matching ...Specified flag. A
            // null sends false with Specified = false, so the field is left out of the SOAP
            // message and the server's default applies. It is not the same as sending an explicit
            // false.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanHostQueryAdvCfgRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.options = options;
                request.includeAllAdvOptions = includeAllAdvOptions.GetValueOrDefault();
                request.includeAllAdvOptionsSpecified = includeAllAdvOptions.HasValue;
                request.nonDefaultOnly = nonDefaultOnly.GetValueOrDefault();
                request.nonDefaultOnlySpecified = nonDefaultOnly.HasValue;
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostQueryAdvCfg(new VsanApi.VsanHostQueryAdvCfgRequest(request)).VsanHostQueryAdvCfgResponse1;
                return (EvteTo.Vim.OptionValue[])ToViewType(response);
            }
            else {
                // The older request carries only options. includeAllAdvOptions and nonDefaultOnly
                // are not set here.
                VsanApi_650.VsanHostQueryAdvCfgRequestType request = new VsanApi_650.VsanHostQueryAdvCfgRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                request.options = options;
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanHostQueryAdvCfg(new VsanApi_650.VsanHostQueryAdvCfgRequest(request)).VsanHostQueryAdvCfgResponse1;
                return (EvteTo.Vim.OptionValue[])ToViewType(response);
            }
        }

        /// <summary>
        /// Query Vsan host service to start an iperf server on this host.
        /// </summary>
        /// <param name="multicast">Specifies whether test should run in multicast mode.</param>
        /// <param name="serverIp">Server's address, client uses this parameter to set target server to connect to.</param>
        /// <param name="durationSec">Defines time duration. Any data transmitted past this time is not considered for calculating traffic loss or throughput</param>
        /// <returns>VsanNetworkLoadTestResult: Result object of the Performing Network Load Test which includes fields listed below.
        /// NOT_STARTED	                     Represents the state where the test execution has not started
        /// SAME_NODE_TEST	                 Represents the state where same node load test is running
        /// PARTNER_TEST	                 Represents the state where partner node load test is running
        /// TIMEOUT_READING_FROM_OTHER_NODE	 Test encountered timeout while reading data from another host
        /// READ_FROM_NODE_FAIL	             Represents the state where reading from other node has failed
        /// ERROR_RUNNING_TEST	             Test encountered generic error
        /// NO_PARTNER_FOR_TEST	             No VMk ports on partner hosts
        /// SERVER_INSTANCE_NOT_FOUND	     Server instance not found
        /// GET_PERF_RESULT_FAIL             Cannot get iperf performance result
        /// TEST_FINISHED	                 Represents the state where network load test is complete
        /// TEST_EXCEPTION	                 Test raised an exception
        /// TEST_ABORTED	                 Test aborted
        /// TEST_TIMEDOUT	                 Test did not complete within allotted time
        /// NUM_OF_STATUS_CODE	             Last status code
        /// errorMsg	Error in the case of any failure encountered
        /// Error code, failedRecvBytes, sentTrafficError, recvedTrafficError, timeoutError, sentBw, recvedBw, latencyAvgInUs, rejitAvgInUs, errorMsg have been deprecated.
        /// New fields have been added to layout the results of TCP tests, UDP Tests and Summary information.
        /// tcpTestResult	Performance result of TCP test
        /// udpTestResult	Performance result of UDP test
        /// summaryResult	Additional result info
        /// Each of the above listed individual results contains information about errors which is described in the table below. (VsanNetworkLoadTest*Result)
        /// TEST_RESULT_PASS	Represents a successful state of the test
        /// TEST_RESULT_FAIL_RETURN_NULL	Cannot get iperf summary result from iperf world.
        /// TEST_RESULT_FAIL_NO_OUTPUT	Cannot get output from stdout of iperf process.
        /// TEST_RESULT_FAIL_NO_JSON	Cannot get JSON format iperf output.
        /// TEST_RESULT_FAIL_ERROR_OUTPUT	Iperf stdout contains error keyword which indicates there might be some failure in the middle of test run.
        /// TEST_RESULT_FAIL_RUN_CMD	Fail to execute the iperf run command from iperf world.
        /// TEST_RESULT_FAIL_LISTEN_STRING	Cannot get listen string from stdout of iperf server process.
        /// TEST_RESULT_FAIL_INVALID_SERVER	Cannot get valid server from iperfInfo of the querying request.
        /// </returns>
        public VsanNetworkLoadTestResult VsanHostQueryRunIperfServer(bool multicast, string serverIp, int? durationSec) {
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanHostQueryRunIperfServerRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.multicast = multicast;
                request.serverIp = serverIp;
                // With a null durationSec the value sent is 0 and durationSecSpecified is false,
                // so the server uses its own duration rather than zero seconds.
                request.durationSec = durationSec.GetValueOrDefault();
                request.durationSecSpecified = durationSec.HasValue;
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostQueryRunIperfServer(new VsanApi.VsanHostQueryRunIperfServerRequest(request)).VsanHostQueryRunIperfServerResponse.returnval;
                return (VsanNetworkLoadTestResult)ToViewType(response);
            }
            else {
                // durationSec is not set on the older binding. Only multicast and serverIp reach
                // the server.
                VsanApi_650.VsanHostQueryRunIperfServerRequestType request = new VsanApi_650.VsanHostQueryRunIperfServerRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                request.multicast = multicast;
                request.serverIp = serverIp;
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanHostQueryRunIperfServer(new VsanApi_650.VsanHostQueryRunIperfServerRequest(request)).VsanHostQueryRunIperfServerResponse.returnval;
                return (VsanNetworkLoadTestResult)ToViewType(response);
            }
        }

        /// <summary>
        /// Query Vsan host service to start an iperf client to run performance test to the other host.
        /// There is a limitation, when running traffic performance test need to start at least VSAN 2-node cluster.
        /// </summary>
        /// <param name="multicast">Specifies whether test should run in multicast mode. Is ignored if iperfClientPath is specified.</param>
        /// <param name="serverIp">Server's address, client uses this parameter to set target server to connect to.</param>
        /// <param name="durationSec">Defines time duration. Any data transmitted past this time is not considered for calculating traffic loss or throughput.</param>
        /// <param name="spec">VsanIperfClientSpec. It is a specification data structure which is passed in SOAP interface VsanHostQueryRunIperfClient. 
        /// Which includes various attribute that are used to qualify the Network Load Test</param>
        /// <returns>VsanNetworkLoadTestResult: Result object of the Performing Network Load Test which includes fields listed below.
        /// NOT_STARTED	                     Represents the state where the test execution has not started
        /// SAME_NODE_TEST	                 Represents the state where same node load test is running
        /// PARTNER_TEST	                 Represents the state where partner node load test is running
        /// TIMEOUT_READING_FROM_OTHER_NODE	 Test encountered timeout while reading data from another host
        /// READ_FROM_NODE_FAIL	             Represents the state where reading from other node has failed.
        /// ERROR_RUNNING_TEST	             Test encountered generic error
        /// NO_PARTNER_FOR_TEST	             No VMk ports on partner hosts
        /// SERVER_INSTANCE_NOT_FOUND	     Server instance not found
        /// GET_PERF_RESULT_FAIL             Cannot get iperf performance result
        /// TEST_FINISHED	                 Represents the state where network load test is complete
        /// TEST_EXCEPTION	                 Test raised an exception
        /// TEST_ABORTED	                 Test aborted
        /// TEST_TIMEDOUT	                 Test did not complete within allotted time
        /// NUM_OF_STATUS_CODE	             Last status code
        /// errorMsg	Error in the case of any failure encountered
        /// Error code, failedRecvBytes, sentTrafficError, recvedTrafficError, timeoutError, sentBw, recvedBw, latencyAvgInUs, rejitAvgInUs, errorMsg have been deprecated.
        /// New fields have been added to layout the results of TCP tests, UDP Tests and Summary information.
        /// tcpTestResult	Performance result of TCP test
        /// udpTestResult	Performance result of UDP test
        /// summaryResult	Additional result info
        /// Each of the above listed individual results contains information about errors which is described in the table below. (VsanNetworkLoadTest*Result)
        /// TEST_RESULT_PASS	Represents a successful state of the test
        /// TEST_RESULT_FAIL_RETURN_NULL	Cannot get iperf summary result from iperf world.
        /// TEST_RESULT_FAIL_NO_OUTPUT	Cannot get output from stdout of iperf process.
        /// TEST_RESULT_FAIL_NO_JSON	Cannot get JSON format iperf output.
        /// TEST_RESULT_FAIL_ERROR_OUTPUT	Iperf stdout contains error keyword which indicates there might be some failure in the middle of test run.
        /// TEST_RESULT_FAIL_RUN_CMD	Fail to execute the iperf run command from iperf world.
        /// TEST_RESULT_FAIL_LISTEN_STRING	Cannot get listen string from stdout of iperf server process.
        /// TEST_RESULT_FAIL_INVALID_SERVER	Cannot get valid server from iperfInfo of the querying request.
        /// </returns>
        public VsanNetworkLoadTestResult VsanHostQueryRunIperfClient(bool multicast, string serverIp, int? durationSec, VsanIperfClientSpec spec) {
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanHostQueryRunIperfClientRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.multicast = multicast;
                request.serverIp = serverIp;
                request.durationSec = durationSec.GetValueOrDefault();
                request.durationSecSpecified = durationSec.HasValue;
                // A null spec maps to a null binding object, so no client spec is sent.
                request.spec = (VsanApi.VsanIperfClientSpec)ToBindingType(spec);
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostQueryRunIperfClient(new VsanApi.VsanHostQueryRunIperfClientRequest(request)).VsanHostQueryRunIperfClientResponse.returnval;
                return (VsanNetworkLoadTestResult)ToViewType(response);
            }
            else {
                // On the older binding durationSec and spec are not set. Only multicast and
                // serverIp reach the server.
                VsanApi_650.VsanHostQueryRunIperfClientRequestType request = new VsanApi_650.VsanHostQueryRunIperfClientRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                request.multicast = multicast;
                request.serverIp = serverIp;
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanHostQueryRunIperfClient(new VsanApi_650.VsanHostQueryRunIperfClientRequest(request)).VsanHostQueryRunIperfClientResponse.returnval;
                return (VsanNetworkLoadTestResult)ToViewType(response);
            }
        }

        /// <summary>
        /// Query host Vsan Health Service for overall Health status of the objects located locally at the server that this API is invoked on.
        /// </summary>
        /// <param name="objUuids">Uuids of the objects that needs to query. If this parameter is not specified by caller, Health of all objects locally at the server will be returned.</param>
        /// <param name="includeObjUuids">Defaults to False. If true, we will include the list of object uuids with "Inaccessible" health or "Reduced availability with no rebuild - delay timer" health in the overallHealth.</param>
        /// <param name="localHostOnly">Defaults to False. If true, we will only include objects with "Inaccessible" health or "Reduced availability with no rebuild" health in the overallHealth.</param>
        /// <param name="includeNonComplianceObjDetail">Defaults to false. If true, results will include the detailed non-compliance information for each object which can be non-comformant per different compliance types.</param>
        /// <param name="spec">Optional parameter which specifies the scope of the query. Default behaviour is to return all results if spec is not provided.</param>
        /// <returns>Object Overall Health</returns>
        public VsanObjectOverallHealth VsanHostQueryObjectHealthSummary(string[] objUuids, bool? includeObjUuids, bool? localHostOnly, bool? includeNonComplianceObjDetail, VsanHealthQuerySpec spec) {
            // Three optional flags each get a value and a Specified pair. A null leaves the field
            // out so the server default applies, which is false per the parameter docs.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanHostQueryObjectHealthSummaryRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.objUuids = objUuids;
                request.includeObjUuids = includeObjUuids.GetValueOrDefault();
                request.includeObjUuidsSpecified = includeObjUuids.HasValue;
                request.localHostOnly = localHostOnly.GetValueOrDefault();
                request.localHostOnlySpecified = localHostOnly.HasValue;
                request.includeNonComplianceObjDetail = includeNonComplianceObjDetail.GetValueOrDefault();
                request.includeNonComplianceObjDetailSpecified = includeNonComplianceObjDetail.HasValue;
                request.spec = (VsanApi.VsanHealthQuerySpec) ToBindingType(spec);
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostQueryObjectHealthSummary(new VsanApi.VsanHostQueryObjectHealthSummaryRequest(request)).VsanHostQueryObjectHealthSummaryResponse.returnval;
                return (VsanObjectOverallHealth)ToViewType(response);
            }
            else {
                // The older request sets objUuids, includeObjUuids and localHostOnly.
                // includeNonComplianceObjDetail and spec are not set on this path.
                VsanApi_650.VsanHostQueryObjectHealthSummaryRequestType request = new VsanApi_650.VsanHostQueryObjectHealthSummaryRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                request.objUuids = objUuids;
                request.includeObjUuids = includeObjUuids.GetValueOrDefault();
                request.includeObjUuidsSpecified = includeObjUuids.HasValue;
                request.localHostOnly = localHostOnly.GetValueOrDefault();
                request.localHostOnlySpecified = localHostOnly.HasValue;
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanHostQueryObjectHealthSummary(new VsanApi_650.VsanHostQueryObjectHealthSummaryRequest(request)).VsanHostQueryObjectHealthSummaryResponse.returnval;
                return (VsanObjectOverallHealth)ToViewType(response);
            }
        }
        
        /// <summary>
        /// Query PhysicalDisk Health summary on each host.
        /// </summary>
        /// <returns>VsanPhysicalDiskHealthSummary: phsyical disk health summary, which contains following fields.
        /// disksListWithErrors
        /// vmdkObjectCount
        /// nonvmdkObjectCount
        /// virtualmachineSummary: Get Virtual Machine Object health along with its count, on each host
        /// </returns>
        public VsanPhysicalDiskHealthSummary VsanHostQueryPhysicalDiskHealthSummary() {
            // The request has no arguments beyond the managed object reference on either binding.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanHostQueryPhysicalDiskHealthSummaryRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostQueryPhysicalDiskHealthSummary(new VsanApi.VsanHostQueryPhysicalDiskHealthSummaryRequest(request)).VsanHostQueryPhysicalDiskHealthSummaryResponse.returnval;
                return (VsanPhysicalDiskHealthSummary)ToViewType(response);
            }
            else {
                VsanApi_650.VsanHostQueryPhysicalDiskHealthSummaryRequestType request = new VsanApi_650.VsanHostQueryPhysicalDiskHealthSummaryRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanHostQueryPhysicalDiskHealthSummary(new VsanApi_650.VsanHostQueryPhysicalDiskHealthSummaryRequest(request)).VsanHostQueryPhysicalDiskHealthSummaryResponse.returnval;
                return (VsanPhysicalDiskHealthSummary)ToViewType(response);
            }
        }

        /// <summary>
        /// Query the encryption health summary on a given host
        /// </summary>
        /// <returns>VsanEncryptionHealthSummary: Encryption health summary on a host.</returns>
        public VsanEncryptionHealthSummary VsanHostQueryEncryptionHealthSummary() {
            // This call exists only on the current binding. The older namespace throws
            // NotSupportedException, with the client's ApiVersion in the message.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanHostQueryEncryptionHealthSummaryRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostQueryEncryptionHealthSummary(new VsanApi.VsanHostQueryEncryptionHealthSummaryRequest(request)).VsanHostQueryEncryptionHealthSummaryResponse.returnval;
                return (VsanEncryptionHealthSummary)ToViewType(response);
            }
            else {
                throw new NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
        }

        /// <summary>
        /// Query host VsanHealth service for file service health.
        /// </summary>
        /// <returns>VsanFileServiceHealthSummary and componentsWithDifferentCompPolicies: vsan file service healh summary on a host</returns>
        public VsanFileServiceHealthSummary VsanHostQueryFileServiceHealthSummary() {
            // The version checks compare ApiVersion strings exactly and throw before any binding
            // is chosen. A version not listed here falls through to the namespace check below. For
            // example, "6.7.1" throws here, while an unlisted "6.7.2" would reach the namespace
            // check.
            if (Client.ApiVersion == "6.7.1") {
                throw new NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.7.0") {
                throw new NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6.1") {
                throw new NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6") {
                throw new NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
            // Even after the version checks, only the current namespace has this call. The older
            // one throws the same NotSupportedException.
            if (this.IsVsanNamespace) {
                var request = new VsanApi.VsanHostQueryFileServiceHealthSummaryRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostQueryFileServiceHealthSummary(new VsanApi.VsanHostQueryFileServiceHealthSummaryRequest(request)).VsanHostQueryFileServiceHealthSummaryResponse.returnval;
                return (VsanFileServiceHealthSummary)ToViewType(response);
            }
            else {
                throw new NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
        }
        /// <summary>
        /// Create all test vmdks to prepare test.
        /// This operation should be done for connected hosts only, may block other operation.
        /// </summary>
        /// <param name="runname">Test run name.</param>
        /// <param name="specs">Test specs.</param>
        /// <returns>Test run name. If no run name given in input, a random run name will be given.</returns>
        public string VsanHostPrepareVmdkLoadTest(string runname, VsanVmdkLoadTestSpec[] specs) {
            // The run name returned by the server is handed back as is. Per the summary, it is
            // generated when runname is empty, so callers should keep the returned value for the
            // run and cleanup calls.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanHostPrepareVmdkLoadTestRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.runname = runname;
                // The specs array is converted as a whole into the binding's array type. The cast
                // target has to match the branch's namespace.
                request.specs = (VsanApi.VsanVmdkLoadTestSpec[])ToBindingType(specs);
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostPrepareVmdkLoadTest(new VsanApi.VsanHostPrepareVmdkLoadTestRequest(request)).VsanHostPrepareVmdkLoadTestResponse.returnval;
                return response;
            }
            else {
                VsanApi_650.VsanHostPrepareVmdkLoadTestRequestType request = new VsanApi_650.VsanHostPrepareVmdkLoadTestRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                request.runname = runname;
                request.specs = (VsanApi_650.VsanVmdkLoadTestSpec[])ToBindingType(specs);
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanHostPrepareVmdkLoadTest(new VsanApi_650.VsanHostPrepareVmdkLoadTestRequest(request)).VsanHostPrepareVmdkLoadTestResponse.returnval;
                return response;
            }
        }

        /// <summary>
        /// Run all tests in parallel, do not wait for individual test in spec to finish.
        /// The actual duration of the execution to run will be guaranteed to <= specified test execution duration.
        /// This operation should be done for connected hosts only, may block other operation.
        /// </summary>
        /// <param name="runname">Run name of the test. The test has to be prepared before run it.</param>
        /// <param name="durationSec">Maximum number of seconds to execute all tests.</param>
        /// <param name="specs">Test specs.</param>
        /// <returns>VsanVmdkLoadTestResult[]: Result object of run test.</returns>
        public VsanVmdkLoadTestResult[] VsanHostRunVmdkLoadTest(string runname, int durationSec, VsanVmdkLoadTestSpec[] specs) {
            // durationSec is a plain int here, not nullable, so it is always sent on both
            // bindings.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanHostRunVmdkLoadTestRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.runname = runname;
                request.durationSec = durationSec;
                request.specs = (VsanApi.VsanVmdkLoadTestSpec[])ToBindingType(specs);
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostRunVmdkLoadTest(new VsanApi.VsanHostRunVmdkLoadTestRequest(request)).VsanHostRunVmdkLoadTestResponse1;
                return (VsanVmdkLoadTestResult[])ToViewType(response);
            }
            else {
                VsanApi_650.VsanHostRunVmdkLoadTestRequestType request = new VsanApi_650.VsanHostRunVmdkLoadTestRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                request.runname = runname;
                request.durationSec = durationSec;
                request.specs = (VsanApi_650.VsanVmdkLoadTestSpec[])ToBindingType(specs);
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanHostRunVmdkLoadTest(new VsanApi_650.VsanHostRunVmdkLoadTestRequest(request)).VsanHostRunVmdkLoadTestResponse1;
                return (VsanVmdkLoadTestResult[])ToViewType(response);
            }
        }

        /// <summary>
        /// Cleanup the corresponding run test.
        /// This operation should be done for connected hosts only, may block other operation.
        /// </summary>
        /// <param name="runname">Test run name.</param>
        /// <param name="specs">Test specs.</param>
        /// <returns>Returns the test run name. Throws NotFound exception if the run name does not exist.</returns>
        public string VsanHostCleanupVmdkLoadTest(string runname, VsanVmdkLoadTestSpec[] specs) {
            // The returned string is the run name echoed back. Per the doc, an unknown run name
            // fails on the server side rather than returning null.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanHostCleanupVmdkLoadTestRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.runname = runname;
                request.specs = (VsanApi.VsanVmdkLoadTestSpec[])ToBindingType(specs);
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostCleanupVmdkLoadTest(new VsanApi.VsanHostCleanupVmdkLoadTestRequest(request)).VsanHostCleanupVmdkLoadTestResponse.returnval;
                return response;
            }
            else {
                VsanApi_650.VsanHostCleanupVmdkLoadTestRequestType request = new VsanApi_650.VsanHostCleanupVmdkLoadTestRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                request.runname = runname;
                request.specs = (VsanApi_650.VsanVmdkLoadTestSpec[])ToBindingType(specs);
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanHostCleanupVmdkLoadTest(new VsanApi_650.VsanHostCleanupVmdkLoadTestRequest(request)).VsanHostCleanupVmdkLoadTestResponse.returnval;
                return response;
            }
        }

        /// <summary>
        /// Query Host Vsan Health System's Version.
        /// </summary>
        /// <param name="displayVersion">Display the build version or spec version.</param>
        /// <returns>Vsanhealth system build version/spec version</returns>
        public string VsanHostQueryHealthSystemVersion(bool? displayVersion) {
            // displayVersion is sent only on the current binding. The older request uses the
            // server's default display.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanHostQueryHealthSystemVersionRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.displayVersion = displayVersion.GetValueOrDefault();
                request.displayVersionSpecified = displayVersion.HasValue;
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostQueryHealthSystemVersion(new VsanApi.VsanHostQueryHealthSystemVersionRequest(request)).VsanHostQueryHealthSystemVersionResponse.returnval;
                return response;
            }
            else {
                VsanApi_650.VsanHostQueryHealthSystemVersionRequestType request = new VsanApi_650.VsanHostQueryHealthSystemVersionRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanHostQueryHealthSystemVersion(new VsanApi_650.VsanHostQueryHealthSystemVersionRequest(request)).VsanHostQueryHealthSystemVersionResponse.returnval;
                return response;
            }
        }

        /// <summary>
        /// Query CLOM liveness.
        /// </summary>
        /// <returns>CLOM liveness state: true, if CLOM is alive; false, otherwise</returns>
        public bool VsanHostClomdLiveness() {
            // The boolean comes straight from the service, with no view conversion needed.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanHostClomdLivenessRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostClomdLiveness(new VsanApi.VsanHostClomdLivenessRequest(request)).VsanHostClomdLivenessResponse.returnval;
                return response;
            }
            else {
                VsanApi_650.VsanHostClomdLivenessRequestType request = new VsanApi_650.VsanHostClomdLivenessRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanHostClomdLiveness(new VsanApi_650.VsanHostClomdLivenessRequest(request)).VsanHostClomdLivenessResponse.returnval;
                return response;
            }
        }

        /// <summary>
        /// Force repair given objects immediately
        /// </summary>
        /// <param name="uuids">Objects to make repair</param>
        /// <param name="repairType">Supported arguments are "hardForceProvisionRepair", "proactiveRebalanceRepair" "udpateParticipatingHostsOnly".
        /// hardForceProvisionRepair: Repair object by allocating fresh address space on one or more running hosts.
        /// proactiveRebalanceRepair: Repair object for rebalance by allocating fresh address space on one or more running hosts.
        /// updateParticipatingHostsOnly: Reload configuration on participating hosts
        /// If repairType is not specified, both the above operations are performed.</param>
        /// <returns>Repair status on objects after the operation.</returns>
        public VsanRepairObjectsResult VsanHostRepairImmediateObjects(string[] uuids, string repairType) {
            // A null repairType is passed through as null, which per the doc means the server
            // performs both repair operations.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanHostRepairImmediateObjectsRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.uuids = uuids;
                request.repairType = repairType;
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostRepairImmediateObjects(new VsanApi.VsanHostRepairImmediateObjectsRequest(request)).VsanHostRepairImmediateObjectsResponse.returnval;
                return (VsanRepairObjectsResult)ToViewType(response);
            }
            else {
                VsanApi_650.VsanHostRepairImmediateObjectsRequestType request = new VsanApi_650.VsanHostRepairImmediateObjectsRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                request.uuids = uuids;
                request.repairType = repairType;
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanHostRepairImmediateObjects(new VsanApi_650.VsanHostRepairImmediateObjectsRequest(request)).VsanHostRepairImmediateObjectsResponse.returnval;
                return (VsanRepairObjectsResult)ToViewType(response);
            }
        }

        /// <summary>
        /// Get Vsan supported hcl info.
        /// </summary>
        /// <param name="includeVendorInfo">Vendor info will only be included when explicitely specified in the request param.</param>
        /// <param name="vsanEsaEligibleDisksOnly">Returns ESA and OSA vsan eligible disks.</param>
        /// <returns>VsanHostHclInfo</returns>
        public VsanHostHclInfo VsanGetHclInfo(bool? includeVendorInfo, bool? vsanEsaEligibleDisksOnly) {
            // The older binding sends neither includeVendorInfo nor vsanEsaEligibleDisksOnly, so
            // only server defaults apply there.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanGetHclInfoRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.includeVendorInfo = includeVendorInfo.GetValueOrDefault();
                request.includeVendorInfoSpecified = includeVendorInfo.HasValue;
                request.vsanEsaEligibleDisksOnly = vsanEsaEligibleDisksOnly.GetValueOrDefault();
                request.vsanEsaEligibleDisksOnlySpecified = vsanEsaEligibleDisksOnly.HasValue;
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanGetHclInfo(new VsanApi.VsanGetHclInfoRequest(request)).VsanGetHclInfoResponse.returnval;
                return (VsanHostHclInfo)ToViewType(response);
            }
            else {
                VsanApi_650.VsanGetHclInfoRequestType request = new VsanApi_650.VsanGetHclInfoRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanGetHclInfo(new VsanApi_650.VsanGetHclInfoRequest(request)).VsanGetHclInfoResponse.returnval;
                return (VsanHostHclInfo)ToViewType(response);
            }
        }

        /// <summary>
        /// Starts proactive rebalance on Virtual SAN cluster. At a time, only one proactive rebalance task can be scheduled on the cluster.
        /// Proactive rebalance task generally redistributes components across all disks in the cluster.
        /// For DiskGroup removal rebalance task, it generally evacuates all the components from the removed diskGroup.
        /// When new timeSpan is given, the previous schedule will be overwritten by new one.
        /// It will take effect only if the proactive cluster rebalance task is running or scheduled to run on the Virtual SAN cluster.
        /// </summary>
        /// <param name="timeSpan">Time span to control the duration of the cluster rebalance task.</param>
        /// <param name="varianceThreshold">VariancePercentage across disks in the Virtual SAN cluster.</param>
        /// <param name="timeThreshold">Proactive rebalance needs to be run atleast for the specified time threshold.</param>
        /// <param name="rateThreshold"> A new threshold to controls the cluster rebalance speed</param>
        /// <returns>Bool value, true if TimeSpan specified is greater than the time taken for the task to complete.</returns>
        public bool VsanStartProactiveRebalance(int? timeSpan, float? varianceThreshold, int? timeThreshold, int? rateThreshold) {
            // All four thresholds use the value and Specified pattern on both bindings. This is
            // one of the few calls whose older branch forwards every optional argument.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanStartProactiveRebalanceRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.timeSpan = timeSpan.GetValueOrDefault();
                request.timeSpanSpecified = timeSpan.HasValue;
                request.varianceThreshold = varianceThreshold.GetValueOrDefault();
                request.varianceThresholdSpecified = varianceThreshold.HasValue;
                request.timeThreshold = timeThreshold.GetValueOrDefault();
                request.timeThresholdSpecified = timeThreshold.HasValue;
                request.rateThreshold = rateThreshold.GetValueOrDefault();
                request.rateThresholdSpecified = rateThreshold.HasValue;
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanStartProactiveRebalance(new VsanApi.VsanStartProactiveRebalanceRequest(request)).VsanStartProactiveRebalanceResponse.returnval;
                return response;
            }
            else {
                VsanApi_650.VsanStartProactiveRebalanceRequestType request = new VsanApi_650.VsanStartProactiveRebalanceRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                request.timeSpan = timeSpan.GetValueOrDefault();
                request.timeSpanSpecified = timeSpan.HasValue;
                request.varianceThreshold = varianceThreshold.GetValueOrDefault();
                request.varianceThresholdSpecified = varianceThreshold.HasValue;
                request.timeThreshold = timeThreshold.GetValueOrDefault();
                request.timeThresholdSpecified = timeThreshold.HasValue;
                request.rateThreshold = rateThreshold.GetValueOrDefault();
                request.rateThresholdSpecified = rateThreshold.HasValue;
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanStartProactiveRebalance(new VsanApi_650.VsanStartProactiveRebalanceRequest(request)).VsanStartProactiveRebalanceResponse.returnval;
                return response;
            }
        }

        /// <summary>
        /// Stops proactive rebalance on the Virtual SAN cluster, if it is currently running.
        /// This means that a proactive rebalance task is no longer valid and all the components on the Virtual SAN cluster would stop migrating. 
        /// A new proactive cluster rebalance task can be started by using the proactive cluster rebalance UI.
        /// </summary>
        /// <returns>Bool value: True, if the proactive rebalance as mentioned in the start time parameter is stopped, false otherwise</returns>
        public bool VsanStopProactiveRebalance() {
            // This call takes no arguments. The result reports whether a rebalance was stopped.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanStopProactiveRebalanceRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanStopProactiveRebalance(new VsanApi.VsanStopProactiveRebalanceRequest(request)).VsanStopProactiveRebalanceResponse.returnval;
                return response;
            }
            else {
                VsanApi_650.VsanStopProactiveRebalanceRequestType request = new VsanApi_650.VsanStopProactiveRebalanceRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanStopProactiveRebalance(new VsanApi_650.VsanStopProactiveRebalanceRequest(request)).VsanStopProactiveRebalanceResponse.returnval;
                return response;
            }
        }

        /// <summary>
        /// Gets proactive rebalance information given in the recent timeSpan (timeSpan is specified while starting proactive rebalance for the Virtual SAN cluster).
        /// It gets important information like proactive rebalance mode, proactive task status, current disk status (will capture information of each disk) and more.
        /// </summary>
        /// <returns> VsanProactiveRebalanceInfoEx: Bool value: If true - recens time span passed to vsanStartProactiveRebalance else default time span</returns>
        public VsanProactiveRebalanceInfoEx VsanGetProactiveRebalanceInfo() {
            // The response is converted to VsanProactiveRebalanceInfoEx on both bindings. The two
            // bindings' result types are expected to map to the same view type.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanGetProactiveRebalanceInfoRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanGetProactiveRebalanceInfo(new VsanApi.VsanGetProactiveRebalanceInfoRequest(request)).VsanGetProactiveRebalanceInfoResponse.returnval;
                return (VsanProactiveRebalanceInfoEx)ToViewType(response);
            }
            else {
                VsanApi_650.VsanGetProactiveRebalanceInfoRequestType request = new VsanApi_650.VsanGetProactiveRebalanceInfoRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanGetProactiveRebalanceInfo(new VsanApi_650.VsanGetProactiveRebalanceInfoRequest(request)).VsanGetProactiveRebalanceInfoResponse.returnval;
                return (VsanProactiveRebalanceInfoEx)ToViewType(response);
            }
        }

        /// <summary>
        /// Wait for VSAN HealthGeneration ID Change.
        /// </summary>
        /// <param name="timeout">Timeout in seconds.</param>
        /// <returns>false if timed out. true if generation ID changes.</returns>
        public bool VsanWaitForVsanHealthGenerationIdChange(int timeout) {
            // timeout is in seconds and always sent. The call blocks until the generation ID
            // changes or the timeout passes, and returns false on timeout.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanWaitForVsanHealthGenerationIdChangeRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.timeout = timeout;
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanWaitForVsanHealthGenerationIdChange(new VsanApi.VsanWaitForVsanHealthGenerationIdChangeRequest(request)).VsanWaitForVsanHealthGenerationIdChangeResponse.returnval;
                return response;
            }
            else {
                VsanApi_650.VsanWaitForVsanHealthGenerationIdChangeRequestType request = new VsanApi_650.VsanWaitForVsanHealthGenerationIdChangeRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
                request.timeout = timeout;
                var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanWaitForVsanHealthGenerationIdChange(new VsanApi_650.VsanWaitForVsanHealthGenerationIdChangeRequest(request)).VsanWaitForVsanHealthGenerationIdChangeResponse.returnval;
                return response;
            }
        }

        /// <summary>
        /// Flash hosts' SCSI controller firmware in a VSAN cluster.
        /// </summary>
        /// <param name="spec">VsanHclFirmwareUpdateSpec object.</param>
        /// <returns>Managed reference to the scheduled task.</returns>
        public EvteTo.Vim.ManagedObjectReference VsanFlashScsiControllerFirmware_Task(VsanHclFirmwareUpdateSpec spec) {
            // This call returns a task reference rather than a result. The reference is converted
            // back to the Vim ManagedObjectReference view type, and it is available only on the
            // current binding.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanFlashScsiControllerFirmwareRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.spec = (VsanApi.VsanHclFirmwareUpdateSpec)ToBindingType(spec);
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanFlashScsiControllerFirmware_Task(new VsanApi.VsanFlashScsiControllerFirmware_TaskRequest(request)).VsanFlashScsiControllerFirmware_TaskResponse.returnval;
                return (EvteTo.Vim.ManagedObjectReference)ToViewType(response);
            }
            else {
                throw new NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
        }

        /// <summary>
        /// Run the vm object health check test, including object creation, more stuff...
        /// </summary>
        /// <param name="timeout">Sepecified timeout value.</param>
        /// <returns>VsanHostCreateVmHealthTestResult: Result object of the test.</returns>
        public VsanHostCreateVmHealthTestResult VsanHostCreateVmHealthTest(int timeout) {
            // This call exists only on the current binding. The older namespace throws
            // NotSupportedException.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanHostCreateVmHealthTestRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.timeout = timeout;
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostCreateVmHealthTest(new VsanApi.VsanHostCreateVmHealthTestRequest(request)).VsanHostCreateVmHealthTestResponse.returnval;
                return (VsanHostCreateVmHealthTestResult)ToViewType(response);
            }
            else {
                throw new NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
        }

        /// <summary>
        /// Query Vsan host service for Smart stats for all disks connected to this host.
        /// </summary>
        /// <param name="disks">local disk canonical name.</param>
        /// <param name="includeAllDisks">If true, include disks grouped by VSAN disk group on this host. If false, return stats for just the specified disks. default is false.</param>
        /// <returns>VsanSmartStatsHostSummary: Host summary of smart stats including smart stats of disks queried, any disk error localization.</returns>
        public VsanSmartStatsHostSummary VsanHostQuerySmartStats(string[] disks, bool? includeAllDisks) {
            // A null includeAllDisks leaves the flag unspecified, so the server default applies,
            // which is false per the doc.
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanHostQuerySmartStatsRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                request.disks = disks;
                request.includeAllDisks = includeAllDisks.GetValueOrDefault();
                request.includeAllDisksSpecified = includeAllDisks.HasValue;
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanHostQuerySmartStats(new VsanApi.VsanHostQuerySmartStatsRequest(request)).VsanHostQuerySmartStatsResponse.returnval;
                return (VsanSmartStatsHostSummary)ToViewType(response);
            }
            else {
                throw new NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
        }

        /// <summary>
        /// Query EMM (Enter Maintenance Mode) state of the host.
        /// Maintenance mode allows to avoid resync and expensive data copies.
        /// Enter/Exit maintenance mode also check data accessibility and find resource objects to change their resync behavior.
        /// </summary>
        /// <returns>VsanHostEMMSummary: Host EMM state summary.</returns>
        public VsanHostEMMSummary VsanQueryHostEMMState() {
            // The versions "6.6.1" and "6.6" are rejected by exact string match before the
            // namespace check. Any other version still needs the current namespace.
            if (Client.ApiVersion == "6.6.1") {
                throw new NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6") {
                throw new NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanQueryHostEMMStateRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanQueryHostEMMState(new VsanApi.VsanQueryHostEMMStateRequest(request)).VsanQueryHostEMMStateResponse.returnval;
                return (VsanHostEMMSummary)ToViewType(response);
            }
            else {
                throw new NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
        }

        /// <summary>
        /// Network Diagnostics results are tied to the object generation in which the network tests were ran.
        /// Hence we separate that data from the taskdetails object returned in every health check result.
        /// The decision to separate the network diagnostics check was done after in depth research showing that  
        /// network checks are dependent only on the DVS/portgroup configuration and physical topolgy of the network.
        /// These tests, ie multicast assistance tests (numTests = 2) and unicast assistance tests 
        /// (numTests >= 2 based on the number of fault domains that could be present in the VSAN Stretched cluster/PFTT(1) use case)
        /// need 10-20s to run with very low chances of failure. Especially due to configuration issues where some form on user input refresh may be needed.
        /// They are manually invoked and presented to the user through a seperate UI called Network Troubleshooting Section. 
        /// It is designed to diagnose the root cause of network issues that are negatively impacting Virtual SAN but not necessarily detectable by the typical health checks.
        /// This is not only for convenience but also to avoid any load on the system due to complete health check iteration run during the invalid data input configuration steps.
        /// On each run of a diagnostics check the update data is also persisted to CMMDS global collection database. 
        /// This is queried during routine health checks and refreshes the results. Essentially enabling us to extend the detection rule enforcements beyond runtime result caching.
        /// Network Diagnostics health info contains very diagnostics information gathered from all the network diagnostics checks that have been performed.
        /// The health information includes output from these diagnosis that helps in troubleshooting as well as the overall status of the network.
        /// The Network Diagnostics health info is persisted in the CMMDS in memory copy so that they can be shared across nodes.   
        /// The health result holds Unicast Check health information along with its time stamp which can be shared across nodes in the cluster if required in future.
        /// The intent to work with the network diagnostic results is same as the health check result caching and is not watched over.
        /// It is acceptable to have a stale result from a disconnected/partitioned host in the cluster when considering network diagnostics.        
        /// </summary>
        /// <returns>VsanNetworkDiagnosticsHealthInfo: The Network Diagnostics health info which includes the results of each network diagnostics that has been ran since the last CMMDS reset.
        /// connTestResults;
        /// mcastTestResults;
        /// timestamp;
        /// </returns>
        public VsanNetworkDiagnosticsHealthInfo VsanGetNetworkDiagnosticsHealthInfo() {
            // Every listed version, from "6.6" to "7.0.2", is rejected by exact string comparison.
            // Only versions not in this list reach the current-namespace call.
            if (Client.ApiVersion == "7.0.2") {
                throw new NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
            if (Client.ApiVersion == "7.0.1") {
                throw new NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
            if (Client.ApiVersion == "7.0.0") {
                throw new NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.7.1") {
                throw new NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.7.0") {
                throw new NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6.1") {
                throw new NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6") {
                throw new NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
            if (IsVsanNamespace) {
                var request = new VsanApi.VsanGetNetworkDiagnosticsHealthInfoRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
                var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanGetNetworkDiagnosticsHealthInfo(new VsanApi.VsanGetNetworkDiagnosticsHealthInfoRequest(request)).VsanGetNetworkDiagnosticsHealthInfoResponse.returnval;
                return (VsanNetworkDiagnosticsHealthInfo)ToViewType(response);
            }
            else {
                throw new NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
            }
        }

        /// <summary>
        /// This is a convenience overload. It passes a null spec, which requests all results.
        /// </summary>
        public VsanNetworkHealthResult VsanHostQueryVerifyNetworkSettings(string[] peers, string[] ROBOStretchedClusterWitnesses, string[] vMotionPeers) {
            return this.VsanHostQueryVerifyNetworkSettings(peers, ROBOStretchedClusterWitnesses, vMotionPeers, null);
        }

        /// <summary>
        /// Check storage configurations to see if the system conforms to the limitation set by VSAN.
        /// </summary>
        /// <returns>VSAN limit check Health data.</returns>
        public VsanLimitHealthResult VsanHostQueryCheckLimits() {
            // Passes a null spec to the full overload.
            return this.VsanHostQueryCheckLimits(null);
        }

        /// <summary>
        /// Query a host's vsan related advanced config
        /// Empty options means that we return everything. Invalid ones will be ignored.
        /// </summary>
        /// <param name="options">Returns only the option details the caller is interested in.</param>
        /// <param name="includeAllAdvOptions">Defaults to false. If true, returns all the VSAN specific advanced options. If true, options parameter is ignored.</param>
        /// <returns></returns>
        public EvteTo.Vim.OptionValue[] VsanHostQueryAdvCfg(string[] options, bool? includeAllAdvOptions) {
            // nonDefaultOnly is passed as null, so the flag is left unspecified.
            return this.VsanHostQueryAdvCfg(options, includeAllAdvOptions, null);
        }
      
        /// <summary>
        /// Query Vsan host service to start an iperf server on this host.
        /// </summary>
        /// <param name="multicast">Specifies whether test should run in multicast mode.</param>
        /// <param name="serverIp">Server's address, client uses this parameter to set target server to connect to.</param>
        /// <returns>VsanNetworkLoadTestResult: Result object of the Performing Network Load Test which includes fields listed below.
        /// NOT_STARTED	                     Represents the state where the test execution has not started
        /// SAME_NODE_TEST	                 Represents the state where same node load test is running
        /// PARTNER_TEST	                 Represents the state where partner node load test is running
        /// TIMEOUT_READING_FROM_OTHER_NODE	 Test encountered timeout while reading data from another host
        /// READ_FROM_NODE_FAIL	             Represents the state where reading from other node has failed
        /// ERROR_RUNNING_TEST	             Test encountered generic error
        /// NO_PARTNER_FOR_TEST	             No VMk ports on partner hosts
        /// SERVER_INSTANCE_NOT_FOUND	     Server instance not found
        /// GET_PERF_RESULT_FAIL             Cannot get iperf performance result
        /// TEST_FINISHED	                 Represents the state where network load test is complete
        /// TEST_EXCEPTION	                 Test raised an exception
        /// TEST_ABORTED	                 Test aborted
        /// TEST_TIMEDOUT	                 Test did not complete within allotted time
        /// NUM_OF_STATUS_CODE	             Last status code
        /// errorMsg	Error in the case of any failure encountered
        /// Error code, failedRecvBytes, sentTrafficError, recvedTrafficError, timeoutError, sentBw, recvedBw, latencyAvgInUs, rejitAvgInUs, errorMsg have been deprecated.
        /// New fields have been added to layout the results of TCP tests, UDP Tests and Summary information.
        /// tcpTestResult	Performance result of TCP test
        /// udpTestResult	Performance result of UDP test
        /// summaryResult	Additional result info
        /// Each of the above listed individual results contains information about errors which is described in the table below. (VsanNetworkLoadTest*Result)
        /// TEST_RESULT_PASS	Represents a successful state of the test
        /// TEST_RESULT_FAIL_RETURN_NULL	Cannot get iperf summary result from iperf world.
        /// TEST_RESULT_FAIL_NO_OUTPUT	Cannot get output from stdout of iperf process.
        /// TEST_RESULT_FAIL_NO_JSON	Cannot get JSON format iperf output.
        /// TEST_RESULT_FAIL_ERROR_OUTPUT	Iperf stdout contains error keyword which indicates there might be some failure in the middle of test run.
        /// TEST_RESULT_FAIL_RUN_CMD	Fail to execute the iperf run command from iperf world.
        /// TEST_RESULT_FAIL_LISTEN_STRING	Cannot get listen string from stdout of iperf server process.
        /// TEST_RESULT_FAIL_INVALID_SERVER	Cannot get valid server from iperfInfo of the querying request.
        /// </returns>
        public VsanNetworkLoadTestResult VsanHostQueryRunIperfServer(bool multicast, string serverIp) {
            // durationSec is passed as null, so the server's default duration applies.
            return this.VsanHostQueryRunIperfServer(multicast, serverIp, null);
        }

        /// <summary>
        /// Query Vsan host service to start an iperf client to run performance test to the other host.
        /// There is a limitation, when running traffic performance test need to start at least VSAN 2-node cluster.
        /// </summary>
        /// <param name="multicast">Specifies whether test should run in multicast mode. Is ignored if iperfClientPath is specified.</param>
        /// <param name="serverIp">Server's address, client uses this parameter to set target server to connect to.</param>
        /// <returns>VsanNetworkLoadTestResult: Result object of the Performing Network Load Test which includes fields listed below.
        /// NOT_STARTED	                     Represents the state where the test execution has not started
        /// SAME_NODE_TEST	                 Represents the state where same node load test is running
        /// PARTNER_TEST	                 Represents the state where partner node load test is running
        /// TIMEOUT_READING_FROM_OTHER_NODE	 Test encountered timeout while reading data from another host
        /// READ_FROM_NODE_FAIL	             Represents the state where reading from other node has failed.
        /// ERROR_RUNNING_TEST	             Test encountered generic error
        /// NO_PARTNER_FOR_TEST	             No VMk ports on partner hosts
        /// SERVER_INSTANCE_NOT_FOUND	     Server instance not found
        /// GET_PERF_RESULT_FAIL             Cannot get iperf performance result
        /// TEST_FINISHED	                 Represents the state where network load test is complete
        /// TEST_EXCEPTION	                 Test raised an exception
        /// TEST_ABORTED	                 Test aborted
        /// TEST_TIMEDOUT	                 Test did not complete within allotted time
        /// NUM_OF_STATUS_CODE	             Last status code
        /// errorMsg	Error in the case of any failure encountered
        /// Error code, failedRecvBytes, sentTrafficError, recvedTrafficError, timeoutError, sentBw, recvedBw, latencyAvgInUs, rejitAvgInUs, errorMsg have been deprecated.
        /// New fields have been added to layout the results of TCP tests, UDP Tests and Summary information.
        /// tcpTestResult	Performance result of TCP test
        /// udpTestResult	Performance result of UDP test
        /// summaryResult	Additional result info
        /// Each of the above listed individual results contains information about errors which is described in the table below. (VsanNetworkLoadTest*Result)
        /// TEST_RESULT_PASS	Represents a successful state of the test
        /// TEST_RESULT_FAIL_RETURN_NULL	Cannot get iperf summary result from iperf world.
        /// TEST_RESULT_FAIL_NO_OUTPUT	Cannot get output from stdout of iperf process.
        /// TEST_RESULT_FAIL_NO_JSON	Cannot get JSON format iperf output.
        /// TEST_RESULT_FAIL_ERROR_OUTPUT	Iperf stdout contains error keyword which indicates there might be some failure in the middle of test run.
        /// TEST_RESULT_FAIL_RUN_CMD	Fail to execute the iperf run command from iperf world.
        /// TEST_RESULT_FAIL_LISTEN_STRING	Cannot get listen string from stdout of iperf server process.
        /// TEST_RESULT_FAIL_INVALID_SERVER	Cannot get valid server from iperfInfo of the querying request.
        /// </returns>
        public VsanNetworkLoadTestResult VsanHostQueryRunIperfClient(bool multicast, string serverIp) {
            // Both durationSec and spec are passed as null.
            return this.VsanHostQueryRunIperfClient(multicast, serverIp, null, null);
        }

        /// <summary>
        /// Query Vsan host service to start an iperf client to run performance test to the other host.
        /// There is a limitation, when running traffic performance test need to start at least VSAN 2-node cluster.
        /// </summary>
        /// <param name="multicast">Specifies whether test should run in multicast mode. Is ignored if iperfClientPath is specified.</param>
        /// <param name="serverIp">Server's address, client uses this parameter to set target server to connect to.</param>
        /// <param name="durationSec">Defines time duration. Any data transmitted past this time is not considered for calculating traffic loss or throughput.</param>
        /// <returns>VsanNetworkLoadTestResult: Result object of the Performing Network Load Test which includes fields listed below.
        /// NOT_STARTED	                     Represents the state where the test execution has not started
        /// SAME_NODE_TEST	                 Represents the state where same node load test is running
        /// PARTNER_TEST	                 Represents the state where partner node load test is running
        /// TIMEOUT_READING_FROM_OTHER_NODE	 Test encountered timeout while reading data from another host
        /// READ_FROM_NODE_FAIL	             Represents the state where reading from other node has failed.
        /// ERROR_RUNNING_TEST	             Test encountered generic error
        /// NO_PARTNER_FOR_TEST	             No VMk ports on partner hosts
        /// SERVER_INSTANCE_NOT_FOUND	     Server instance not found
        /// GET_PERF_RESULT_FAIL             Cannot get iperf performance result
        /// TEST_FINISHED	                 Represents the state where network load test is complete
        /// TEST_EXCEPTION	                 Test raised an exception
        /// TEST_ABORTED	                 Test aborted
        /// TEST_TIMEDOUT	                 Test did not complete within allotted time
        /// NUM_OF_STATUS_CODE	             Last status code
        /// errorMsg	Error in the case of any failure encountered
        /// Error code, failedRecvBytes, sentTrafficError, recvedTrafficError, timeoutError, sentBw, recvedBw, latencyAvgInUs, rejitAvgInUs, errorMsg have been deprecated.
        /// New fields have been added to layout the results of TCP tests, UDP Tests and Summary information.
        /// tcpTestResult	Performance result of TCP test
        /// udpTestResult	Performance result of UDP test
        /// summaryResult	Additional result info
        /// Each of the above listed individual results contains information about errors which is described in the table below. (VsanNetworkLoadTest*Result)
        /// TEST_RESULT_PASS	Represents a successful state of the test
        /// TEST_RESULT_FAIL_RETURN_NULL	Cannot get iperf summary result from iperf world.
        /// TEST_RESULT_FAIL_NO_OUTPUT	Cannot get output from stdout of iperf process.
        /// TEST_RESULT_FAIL_NO_JSON	Cannot get JSON format iperf output.
        /// TEST_RESULT_FAIL_ERROR_OUTPUT	Iperf stdout contains error keyword which indicates there might be some failure in the middle of test run.
        /// TEST_RESULT_FAIL_RUN_CMD	Fail to execute the iperf run command from iperf world.
        /// TEST_RESULT_FAIL_LISTEN_STRING	Cannot get listen string from stdout of iperf server process.
        /// TEST_RESULT_FAIL_INVALID_SERVER	Cannot get valid server from iperfInfo of the querying request.
        /// </returns>
        public VsanNetworkLoadTestResult VsanHostQueryRunIperfClient(bool multicast, string serverIp, int? durationSec) {
            return this.VsanHostQueryRunIperfClient(multicast, serverIp, durationSec, null);
        }

        /// <summary>
        /// Query host Vsan Health Service for overall Health status of the objects located locally at the server that this API is invoked on.
        /// </summary>
        /// <param name="objUuids">Uuids of the objects that needs to query. If this parameter is not specified by caller, Health of all objects locally at the server will be returned.</param>
        /// <param name="includeObjUuids">Defaults to False. If true, we will include the list of object uuids with "Inaccessible" health or "Reduced availability with no rebuild - delay timer" health in the overallHealth.</param>
        /// <param name="localHostOnly">Defaults to False. If true, we will only include objects with "Inaccessible" health or "Reduced availability with no rebuild" health in the overallHealth.</param>
        /// <returns>Object Overall Health</returns>
        public VsanObjectOverallHealth VsanHostQueryObjectHealthSummary(string[] objUuids, bool? includeObjUuids, bool? localHostOnly) {
            // includeNonComplianceObjDetail and spec are passed as null, so both are left unset.
            return this.VsanHostQueryObjectHealthSummary(objUuids, includeObjUuids, localHostOnly, null, null);
        }

        /// <summary>
        /// Query host Vsan Health Service for overall Health status of the objects located locally at the server that this API is invoked on.
        /// </summary>
        /// <param name="objUuids">Uuids of the objects that needs to query. If this parameter is not specified by caller, Health of all objects locally at the server will be returned.</param>
        /// <param name="includeObjUuids">Defaults to False. If true, we will include the list of object uuids with "Inaccessible" health or "Reduced availability with no rebuild - delay timer" health in the overallHealth.</param>
        /// <param name="localHostOnly">Defaults to False. If true, we will only include objects with "Inaccessible" health or "Reduced availability with no rebuild" health in the overallHealth.</param>
        /// <param name="includeNonComplianceObjDetail">Defaults to false. If true, results will include the detailed non-compliance information for each object which can be non-comformant per different compliance types.</param>
        /// <returns>Object Overall Health</returns>
        public VsanObjectOverallHealth VsanHostQueryObjectHealthSummary(string[] objUuids, bool? includeObjUuids, bool? localHostOnly, bool? includeNonComplianceObjDetail) {
            // spec is passed as null, so the query scope is unrestricted.
            return this.VsanHostQueryObjectHealthSummary(objUuids, includeObjUuids, localHostOnly, includeNonComplianceObjDetail, null);
        }

        /// <summary>
        /// Query Host Vsan Health System's Version.
        /// </summary>
        /// <returns>Vsanhealth system build version/spec version</returns>
        public string VsanHostQueryHealthSystemVersion() {
            // displayVersion is passed as null, so the flag is left unspecified.
            return this.VsanHostQueryHealthSystemVersion(null);
        }

        /// <summary>
        /// Get Vsan supported hcl info.
        /// </summary>
        /// <param name="includeVendorInfo">Vendor info will only be included when explicitely specified in the request param.</param>
        /// <returns>VsanHostHclInfo</returns>
        public VsanHostHclInfo VsanGetHclInfo(bool? includeVendorInfo) {
            // vsanEsaEligibleDisksOnly is passed as null, so the flag is left unspecified.
            return this.VsanGetHclInfo(includeVendorInfo, null);
        }
    }
}
