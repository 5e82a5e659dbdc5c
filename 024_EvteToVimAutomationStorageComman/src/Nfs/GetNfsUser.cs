using System;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Nfs;
using EvteTo.VimAutomation.Storage.Types.V1.Nfs;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;
using TaskInterop = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Nfs
{

    #region NFS User CmdLets

    /// <summary>
    /// This cmdlet will return every NFS user's information on the vmHost. A user's username, password and VMHost
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "NfsUser", DefaultParameterSetName = "Default")]
    [OutputType(typeof (NfsUser))]
    public class GetNfsUser
        : StorageCmdletBase, BaseCmdlet.ParallelConnectionExecutor
    {
        #region Public properties

        [Parameter(Position = 0)]
        [ValidateNotNullOrEmpty]
        [Alias("Username")]
        public string[] Name { get; set; }

        [Parameter(ValueFromPipeline = true)]
        [ObnArgumentTransformation(new[] { typeof(VMHost) }, Critical = true)]
        [ValidateNotNullOrEmpty]
        public VMHost[] VMHost { get; set; }

        /// <summary>
        /// This parameter records objects that the user has typed in. They will be used
        /// instead of the default servers every occasion that it is not null or empty.
        /// No instances will be created when we are getting them from the current server session.
        /// </summary>
        [Parameter]
        [ObnArgumentTransformation(new[] { typeof(VIServer) }, Critical = true)]
        public VIServer[] Server { get; set; }
        #endregion
        /// <summary>
        /// Method for retrieving the objects bound from parameters.
        /// </summary>
        /// <param name="moList">The objects retrieved from the parameters.</param>
        /// <param name="parameterName"></param>
        /// <param name="isServerParameterObnOnly">If the parameter from which we are getting the servers is obn only.</param>
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
        {
            // Hosts bound to VMHost are the only objects collected. With no hosts, moList stays
            // null and parameterName is empty.
            var moListLocal = new List<VIObjectCoreInterop>();
            moList = null;
            List<string> strList = new List<string>();

            if (VMHost.HasValue())
            {
                strList.Add("VMHost");
                moListLocal.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VMHost));
            }
            if (moListLocal.Count != 0)
            {
                moList = moListLocal.ToArray();
            }

            // Create a string containing the names of the parameters that were used to add objects to the list of mos.
            parameterName = string.Join(",", strList.ToArray());
            // Since we did not retrieve any items, we can safely say that the server parameter wasn't set to obn only.
            isServerParameterObnOnly = false;
        }

        /// <summary>
        /// This is a public wrapper that lets code outside the cmdlet's own calls emit one object
        /// through WriteObject.
        /// </summary>
        public void WriteOutput(object obj) { WriteObject(obj); }

        #region BaseCmdlet overrides (to support parallel operations)

        /// <summary>
        /// The parallel executor calls CreateWorker for each connection, so this override is not
        /// meant to run.
        /// </summary>
        protected override List<TaskInterop> DoWork(StorageClient client,
            List<VIObjectCoreInterop> moList)
        {
            throw new NotImplementedException("The cmdlet logic is implemented in GetNfsUserWorker class");
        }

        /// <summary>
        /// Creates a worker object to invoke the BaseCmdlet.ParallelConnectionExecutor abstract method.
        /// </summary>
        /// <param name="outputSink"></param>
        /// <param name="connectionId"></param>
        /// <param name="moList"></param>
        /// <returns></returns>
        public BaseCmdlet.CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
        {
            // Create a new worker object with the parameters.
            return new GetNfsUserWorker(this.Name, moList, connectionId, outputSink);
        }

        /// <summary>
        /// Each requested name that matches no NfsUser's Name in the output is reported as not
        /// found.
        /// </summary>
        protected override void EndProcessingErrorHandled()
        {
            if (Name != null)
            {
                _outputHelper.ReportErrorIfNotFound(Name, typeof(NfsUser).GetProperty(nameof(NfsUser.Name)));
            }
        }
        #endregion

        #region Nested type: GetNfsUserWorker

        /// <summary>
        /// One worker is created for each server connection. It carries only the requested
        /// usernames and the hosts for that connection.
        /// </summary>
        public class GetNfsUserWorker : StorageCmdletWorker
        {
            private readonly string[] _username;

            public GetNfsUserWorker(string[] username, List<VIObjectCoreInterop> moList,
                string connectionId, ThreadSafeList outputSink)
                : base(outputSink, connectionId, moList)
            {
                _username = username;
            }

            protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
            {
                try
                {
                    // This stays null when no hosts were bound, and the service is called with a
                    // null host filter.
                    VMHostInterop[] vmHostIop = null;
                    if (moList != null)
                    {
                        // Only VMHostInterop objects are kept; anything else in the list is
                        // dropped.
                        vmHostIop = moList.FindAll(mo => mo is VMHostInterop)
                                    .ConvertAll((mo => mo as VMHostInterop))
                                    .ToArray();
                    }
                    IEnumerable<NfsUserInterop> nfsUserIopList = Client.NfsService.GetNfsUser(_username, vmHostIop);
                    // A null result is taken to mean no users, and nothing is written out.
                    if (nfsUserIopList != null)
                    {
                        foreach (NfsUserInterop nfsUserIop in nfsUserIopList)
                        {
                            WriteOutput(nfsUserIop);
                        }
                    }
                }
                catch (VimException e)
                {
                    // A server error is passed to the shared error service, so other connections
                    // keep running.
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                }
                return null;
            }
        }
        #endregion
    }
    #endregion
}
