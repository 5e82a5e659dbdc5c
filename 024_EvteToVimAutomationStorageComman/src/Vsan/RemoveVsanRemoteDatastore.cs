/*
 * Removes remote datastores from a vSAN cluster, given either as Datastore objects or as
 * VsanHCIMeshDatastore entries depending on the parameter set. GetMoListFromCmdletParameter turns
 * the single Cluster parameter into the object list. DoWork walks that list, confirms each cluster
 * through ShouldProcess, and asks the VsanService for one removal task covering the whole
 * datastore array. The collected tasks are returned, and ShouldRunAsync passes the RunAsync switch
 * to the base class.
 */
using System.Collections.Generic;
using System.Management.Automation;
using System.Linq;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using TaskInterop = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
    [Cmdlet(VerbsCommon.Remove, "VsanRemoteDatastore", DefaultParameterSetName = REMOTE_DATASTORE_PARAMETER_SET,
        SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High)]
    [OutputType(typeof(void))]
    public class RemoveVsanRemoteDatastore : StorageCmdletBase
    {
        /// <summary>
        /// These names tag the two mutually exclusive parameter sets; RemoteDatastore is also the
        /// default set named in the Cmdlet attribute.
        /// </summary>
        private const string REMOTE_DATASTORE_PARAMETER_SET = "RemoteDatastore";
        private const string XVC_DATASTORE_PARAMETER_SET = "XVCDatastore";

        #region Common ParameterSet Params

        /// <summary>
        /// Cluster has no ParameterSetName, so it belongs to both sets, and it is the only object
        /// placed in the list that DoWork iterates.
        /// </summary>
        [Parameter(ValueFromPipeline = true, Mandatory = true)]
        [ViParameter(Mandatory = true)]
        [ObnArgumentTransformation(typeof(Cluster), Critical = true)]
        [ValidateNotNullOrEmpty]
        public Cluster Cluster { get; set; }

        #endregion

        #region RemoteDatastore ParameterSet params

        [Parameter(Mandatory = true, ParameterSetName = REMOTE_DATASTORE_PARAMETER_SET)]
        [ObnArgumentTransformation(typeof(Datastore))]
        [ValidateNotNullOrEmpty]
        public Datastore[] RemoteDatastore { get; set; }

        #endregion

        #region XVCDatastore ParameterSet params

        /// <summary>
        /// In the confirmation message, entries are identified by DatastoreMoID rather than by a
        /// display name.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = XVC_DATASTORE_PARAMETER_SET)]
        [ValidateNotNullOrEmpty]
        public VsanHCIMeshDatastore[] XVCDatastore { get; set; }

        #endregion

        #region Common ParameterSet Params

        [Parameter]
        [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
        [ValidateNotNullOrEmpty]
        public VIServer[] Server { get; set; }

        [Parameter]
        public SwitchParameter RunAsync { get; set; }

        #endregion

        /// <summary>
        /// Exposes the switch to the base class; it is false when RunAsync is not given.
        /// </summary>
        protected override bool ShouldRunAsync
        {
            get { return RunAsync; }
        }

        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
            VsanService vsanService = client.VsanService;
            List<TaskInterop> taskList = new List<TaskInterop>();

            foreach (VIObjectCoreInterop obj in moList)
            {
                // List entries that are not a Cluster are skipped and produce no task.
                if (obj is Cluster)
                {
                    Cluster clusterRef = obj as Cluster;
                    ClusterInterop clusterObj = MoHelper.ConvertToVersion<ClusterInterop>(clusterRef);
                    try
                    {
                        string target = clusterRef.Name;
                        string action = "";

                        // Exactly one branch runs for each cluster; a parameter set name matching
                        // neither constant adds no task.
                        if (ParameterSetName == REMOTE_DATASTORE_PARAMETER_SET)
                        {
                            // For datastores named ds1 and ds2 this yields "ds1, ds2", which is
                            // formatted into the action text shown by ShouldProcess.
                            var datastoreNames = RemoteDatastore.Select(ds => ds.Name).ToArray();
                            action = string.Format(Strings.Vsan_RemoveVsanRemoteDatastore_DoWork_Action, string.Join(", ", datastoreNames));

                            if (ShouldProcess(target, action))
                            {
                                // The whole RemoteDatastore array goes into a single call, so each
                                // cluster yields one task, not one task per datastore.
                                taskList.Add(vsanService.RemoveVsanRemoteDatastore(clusterObj, RemoteDatastore));
                            }
                        }
                        else if (ParameterSetName == XVC_DATASTORE_PARAMETER_SET)
                        {
                            var datastoreNames = XVCDatastore.Select(xvc => xvc.DatastoreMoID).ToArray();
                            action = string.Format(Strings.Vsan_RemoveVsanXVCDatastore_DoWork_Action, string.Join(", ", datastoreNames));

                            if (ShouldProcess(target, action))
                            {
                                taskList.Add(vsanService.RemoveVsanRemoteDatastore(clusterObj, XVCDatastore));
                            }
                        }
                    }
                    catch (VimException vimException)
                    {
                        // The VimException is passed to the error service instead of being
                        // rethrown, so the loop goes on and the tasks already collected are still
                        // returned.
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                    }
                }
            }

            return taskList;
        }

        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName,
           out bool isServerParameterObnOnly)
        {
            base.GetMoListFromCmdletParameter(out moList, out parameterName, out isServerParameterObnOnly);
            List<VIObjectCoreInterop> mo = new List<VIObjectCoreInterop>();
            List<string> name = new List<string>();

            // When Cluster is null, mo stays empty, so moList and parameterName both come back
            // null.
            if (Cluster != null)
            {
                name.Add("Cluster");
                mo.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
            }

            if (mo.Count > 0)
            {
                moList = mo;
                // Since Cluster is the only candidate, parameterName is either "Cluster" or null.
                parameterName = string.Join(",", name.ToArray());
            }
            else
            {
                moList = null;
                parameterName = null;
            }
            // This is set to true on every path, replacing whatever value the base call wrote.
            isServerParameterObnOnly = true;
        }
    }
}
