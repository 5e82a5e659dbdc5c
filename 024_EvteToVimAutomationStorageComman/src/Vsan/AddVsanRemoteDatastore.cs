/*
 * Implements a cmdlet that mounts remote datastores on a vSAN cluster. The datastores are either
 * objects from the same server or cross-vCenter datastores identified by managed object ID.
 * GetMoListFromCmdletParameter puts the single Cluster into the managed-object list.
 * TryValidateParameterListEx_OnProcessRecord requires exactly one remote datastore whenever a
 * stretched-cluster configuration is given. DoWork then confirms and issues one mount call per
 * cluster, choosing the service overload by parameter set. The returned tasks are gathered and
 * handed back, and ShouldRunAsync reports the RunAsync switch.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Commands.Framework;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;

using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
    /// <summary>
    /// RemoteDatastore is the default set, so a call that gives neither RemoteDatastore nor
    /// XVCDatastore binds to it, and RemoteDatastore is then required.
    /// </summary>
    [Cmdlet(
        VerbsCommon.Add,
        "VsanRemoteDatastore",
        SupportsShouldProcess = true,
        ConfirmImpact = ConfirmImpact.High,
        DefaultParameterSetName = REMOTE_DATASTORE_PARAMETER_SET)]
    [OutputType(typeof(void))]
    public class AddVsanRemoteDatastore : StorageCmdletBase
    {
        #region Private members

        /// <summary>
        /// These are the names of the two parameter sets. DoWork picks the service call by
        /// comparing ParameterSetName with them.
        /// </summary>
        private const string REMOTE_DATASTORE_PARAMETER_SET = "RemoteDatastore";
        private const string XVC_DATASTORE_PARAMETER_SET = "XVCDatastore";
        #endregion

        #region Cmdlet Parameters
        /// <summary>
        /// Remote cluster that will provide the remote datastore
        /// </summary>
        [Parameter(
            ValueFromPipeline = true,
            Mandatory = true)]
        [BaseCmdlet.ViParameter(Mandatory = true)]
        [BaseCmdlet.ObnArgumentTransformation(
            new[] { typeof(ViCore.Types.V1.Inventory.Cluster) },
            Critical = true)]
        [ValidateNotNullOrEmpty]
        public ViCore.Types.V1.Inventory.Cluster Cluster { get; set; }

        /// <summary>
        /// List of remote datastores that this cluster will consume
        /// </summary>
        [Parameter(
            Mandatory = true,
            ParameterSetName = REMOTE_DATASTORE_PARAMETER_SET)]
        [BaseCmdlet.ObnArgumentTransformation(new[] { typeof(Datastore) })]
        [ValidateNotNullOrEmpty]
        public Datastore[] RemoteDatastore { get; set; }

        /// <summary>
        /// Datastore Mo ID for cross vc workflow
        /// </summary>
        [Parameter(
            Mandatory = true,
            ParameterSetName = XVC_DATASTORE_PARAMETER_SET)]
        [ValidateNotNullOrEmpty]
        public VsanHCIMeshDatastore[] XVCDatastore { get; set; }

        /// <summary>
        /// Collection of info required for attaching remote stretched cluster datastore
        /// </summary>
        [Parameter(
            ParameterSetName = REMOTE_DATASTORE_PARAMETER_SET)]
        [ValidateNotNullOrEmpty]
        public RemoteVsanServerClusterConfig RemoteVsanServerClusterConfig { get; set; }
        /// <summary>
        /// vCenter Server on which to perform the operation.
        /// </summary>
        [Parameter]
        [BaseCmdlet.ObnArgumentTransformation(
            new[] { typeof(ViCore.Types.V1.VIServer) },
            Critical = true)]
        [ValidateNotNullOrEmpty]
        public ViCore.Types.V1.VIServer[] Server { get; set; }

        [Parameter]
        public SwitchParameter RunAsync { get; set; }
        #endregion

        #region Protected Methods

        /// <summary>
        /// SwitchParameter converts to bool implicitly, so this is true only when -RunAsync is
        /// present.
        /// </summary>
        protected override bool ShouldRunAsync
        {
            get
            {
                return RunAsync;
            }
        }

        /// <summary>
        /// Throws ParameterBindingException unless exactly one remote datastore was given. A null
        /// array fails, and so does an array of two datastores.
        /// </summary>
        private void ValidateRemoteStretchedClusterDatastore(RemoteVsanServerClusterConfig remoteVsanServerClusterConfig, Datastore[] datastores)
        {
            if (datastores == null || datastores.Length != 1)
            {
                // Only a single remote datastore is accepted.
                throw new ParameterBindingException(Resources.Strings.Vsan_SetClusterConfiguration_NoMatchingRemoteDatastore);
            }
        }

        /// <summary>
        /// The check runs only when RemoteVsanServerClusterConfig is set. A failed check surfaces
        /// as the thrown exception, so the method returns true whenever it returns at all.
        /// </summary>
        protected override bool TryValidateParameterListEx_OnProcessRecord()
        {
            // Validate remote stretched cluster datastore
            if (RemoteVsanServerClusterConfig != null)
            {
                ValidateRemoteStretchedClusterDatastore(
                    RemoteVsanServerClusterConfig, RemoteDatastore);
            }

            return true;
        }
        
        protected override List<TaskInterop> DoWork(
           StorageClient client, List<VIObjectCoreInterop> moList)
        {
            var tasks = new List<TaskInterop>();

            // Only items that are Cluster objects are processed; any other item in moList is
            // skipped.
            foreach (var moInterop in moList)
            {
                if (moInterop is ViCore.Types.V1.Inventory.Cluster)
                {
                    var cluster = moInterop as ViCore.Types.V1.Inventory.Cluster;
                    var clusterInterop =
                       MoHelper.ConvertToVersion<ViCore.Interop.V1.Inventory.ClusterInterop>(cluster);
                    // The try covers building the message as well as the service call. A server
                    // error for this cluster is therefore passed to the error service.
                    try
                    {
                        var clusterName = cluster.Name;
                        var actionMessage = "";
                        if (ParameterSetName == REMOTE_DATASTORE_PARAMETER_SET)
                        {
                            // Example: datastores named A and B produce an action message built
                            // with "A, B".
                            var datastoreNames = RemoteDatastore.Select(ds => ds.Name).ToArray();
                            actionMessage = string.Format(Resources.Strings.Vsan_AddVsanRemoteDatastore_DoWork_Action, string.Join(", ", datastoreNames));

                            if (ShouldProcess(clusterName, actionMessage))
                            {
                                // RemoteVsanServerClusterConfig is optional in this set and is
                                // passed along even when it is null.
                                tasks.Add(client.VsanService.AddVsanRemoteDatastore(clusterInterop, RemoteDatastore, RemoteVsanServerClusterConfig));
                            }
                        }
                        else if (ParameterSetName == XVC_DATASTORE_PARAMETER_SET)
                        {
                            // In the cross-vCenter set the message lists the datastore managed
                            // object IDs rather than names.
                            var datastoreIds = XVCDatastore.Select(xvc => xvc.DatastoreMoID).ToArray();
                            actionMessage = string.Format(Resources.Strings.Vsan_AddVsanXVCDatastore_DoWork_Action, string.Join(", ", datastoreIds));

                            if (ShouldProcess(clusterName, actionMessage))
                            {
                                tasks.Add(client.VsanService.AddVsanRemoteDatastore(clusterInterop, XVCDatastore));
                            }
                        }
                    }
                    catch (Sdk.Types.V1.ErrorHandling.VimException.VimException vimException)
                    {
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                    }
                }
            }
            // Tasks are added only for confirmed calls, so declining the prompt returns an empty
            // list rather than null.
            return tasks;
        }

        protected override void GetMoListFromCmdletParameter(
        out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
        {
            // Get Set of interop objs without any main parameter set
            var moListToReturn = new List<VIObjectCoreInterop>();

            // Cluster is mandatory, so the else branch only sets parameterName to null. moList is
            // still an empty list, not null.
            if (Cluster != null)
            {
                moListToReturn.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
                parameterName = "Cluster";
            }
            else
            {
                parameterName = null;
            }

            moList = moListToReturn;
            isServerParameterObnOnly = true;
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Passes the object straight to WriteObject, which writes it to this cmdlet's output.
        /// </summary>
        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }
        #endregion
    }
}
