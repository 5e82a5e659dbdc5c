/*
 * Provides helpers for the storage layer: filtering sequences, converting between managed object
 * references and "Type-Value" string ids, resolving server tasks and cluster views, waiting for
 * child tasks, and grouping elements by key. The id helpers are inverses: ConvertToStringId joins
 * a reference's type and value with a hyphen, while ConvertToMoRef delegates the split back to
 * MoHelper. WaitForChildTasks and ValidateClusterAndGetView both read views through the client's
 * StorageVimClient. GetEntityDictionary builds a vSAN-object-to-VM lookup from the VMs found under
 * the given hosts. KeyToListMapper turns a sequence into a KeyToListMap, keyed by a
 * caller-supplied delegate.
 */
using EvteTo.Vim;
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using Strings = EvteTo.VimAutomation.Storage.Impl.Resources.Strings;
using V1Inventory = EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
using MoHelper = EvteTo.VimAutomation.ViCore.Util10.MoHelper;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Utils
{
    using Task = EvteTo.Vim.Task;

    public static class Utilities
    {
        /// <summary>
        /// Walk through the stream and get only those elements that passed
        /// the filter.
        /// </summary>
        public static IEnumerable<T> Where<T>(IEnumerable<T> stream, Predicate<T> filter)
        {
            // Because the method is an iterator, this check runs only when enumeration starts, not
            // when Where is called.
            if (filter == null)
            {
                throw new ArgumentNullException("filter");
            }

            foreach (var element in stream)
            {
                if (filter(element))
                {
                    yield return element;
                }
            }
        }

        /// <summary>
        /// Converts a string Id to an object of type ManagedObjectReference
        /// </summary>
        /// <param name="id">A string representation of the identifier</param>
        /// <returns>Object of type ManagedObjectReference</returns>
        /// <summary>
        /// Whether the array holds the value; a null array holds nothing.
        /// </summary>
        public static bool Contains(string[] values, string value)
        {
            // A null array yields false instead of throwing, and matching uses the default string
            // equality through Array.IndexOf.
            return values != null && Array.IndexOf(values, value) >= 0;
        }

        public static ManagedObjectReference ConvertToMoRef(this string id)
        {      
            string typeName;
            string moRefValue;
            // MoHelper splits the id into its type and value parts, which become the reference's
            // Type and Value.
            MoHelper.GetTypeAndValueById(id, out typeName, out moRefValue);

            var moRef = new ManagedObjectReference
                            {
                                Type = typeName,
                                Value = moRefValue
                            };
            return moRef;
        }

        /// <summary>
        /// Gets the reference by type and value
        /// </summary>
        /// <param name="type">String type for ex. VirtualMachine</param>
        /// <param name="value">String value of the object like VM ID</param>
        /// <returns>String representing the desired object in the format: Type-Value</returns>
        public static string GetIdByTypeAndValue(string type, string value)
        {
            // A null type returns the value unchanged, so no leading hyphen appears. Otherwise
            // "VirtualMachine" and "vm-12" give "VirtualMachine-vm-12".
            if (type == null)
                return value;
            
            return type + "-" + value;
        }

        /// <summary>
        /// Converts an object of type ManagedObjectReference back to a string Id
        /// </summary>
        /// <param name="moRef">Object of type ManagedObjectReference</param>
        /// <returns>Object Id in the string form</returns>
        public static string ConvertToStringId(this ManagedObjectReference moRef)
        {
            // A null reference maps to an empty string rather than throwing.
            if (moRef == null)
            {
                return string.Empty;
            }
            
            return GetIdByTypeAndValue(moRef.Type, moRef.Value);
        }

        public static TaskInterop GetServerTask(
            VIAutomation client, 
            ManagedObjectReference taskMoRef, 
            CmdletTaskInfoProvider taskInfoProvider = null)
        {
            // The task is looked up by a distinguished name: the connection id with a "Task" RDN
            // appended, holding the task's string id. The optional provider is passed through
            // unchanged.
            return client.TaskService.GetTaskById(
                DistinguishedName.AppendRdn(client.ConnectionId, 
                    "Task", 
                    MoHelper.ConvertToStringId(taskMoRef)), 
                taskInfoProvider);
        }

        internal static void WaitForChildTasks(string taskKey, TaskManager taskManager, StorageClientImpl client)
        {
            // The collector is filtered to tasks whose root task key is the given key, so it
            // gathers that task's children.
            var filterSpec = new TaskFilterSpec { RootTaskKey = new[] { taskKey } };
            var createdCollectorTasks = taskManager.CreateCollectorForTasks(filterSpec);
            var collectorTasks = (TaskHistoryCollector)client.StorageVimClient.GetView(createdCollectorTasks,
                    null);
            // Only tasks on the collector's latest page are collected. A null page is treated as
            // empty, so no waiting happens.
            var taskMorefs = Array.ConvertAll(collectorTasks.LatestPage ?? new EvteTo.Vim.TaskInfo[0], p => p.Task);
            // The collector is destroyed once the task references are copied out, before any
            // polling starts.
            collectorTasks.DestroyCollector();
            foreach (var task in taskMorefs)
            {
                Task runningtask;
                do
                {
                    // Each task is re-read from the server every 500 ms until its state is success
                    // or error. Tasks are awaited one after another, in page order.
                    runningtask = (Task)client.StorageVimClient.GetView(task, null);
                    System.Threading.Thread.Sleep(500);
                } while (runningtask.Info.State != TaskInfoState.success && runningtask.Info.State != TaskInfoState.error);
            }
        }

        internal static ClusterComputeResource ValidateClusterAndGetView(V1Inventory.Cluster cluster, StorageClientImpl client)
        {
            // The cluster's Id is used directly as the reference's constructor argument; only the
            // "name" property is fetched below.
            ManagedObjectReference entityMoRef = new ManagedObjectReference(cluster.Id);
            try
            {
                // If the returned view is not a ClusterComputeResource, the "as" cast makes the
                // method return null rather than throw.
                var entityView = client.StorageVimClient.GetView(entityMoRef, new string[] { "name" }) as ClusterComputeResource;
                return entityView;
            }
            catch (Exception)
            {
                // Any exception from GetView is reported as a recoverable NotFound VimException,
                // with the cluster's name formatted into the resource message.
                var errorStr = Strings.Storage_Impl_VsanServiceImpl_ClusterNotFound;
                var errorMessage = string.Format(errorStr, cluster.Name);
                throw new VimException(
                    "Storage_Impl_VsanServiceImpl_ClusterNotFound",
                    ErrorCategory.NotFound,
                    errorMessage,
                    VimExceptionSeverity.RecoverableError, null);
            }
        }

        /// <summary>
        /// Maps the vSAN object uuid behind each file of the hosts' VMs to that VM.
        /// </summary>
        public static Dictionary<string, Sdk.Interop.V1.VIObjectInterop> GetEntityDictionary(VMHostInterop[] vmHosts)
        {
            var map = new Dictionary<string, Sdk.Interop.V1.VIObjectInterop>();
            // With no hosts, an empty map is returned and no client lookup is made.
            if (vmHosts == null || vmHosts.Length == 0)
                return map;
            // The client is found from the first host's connection, and that client serves the
            // query for every host in the array.
            var client = ViCoreServiceFactory.ViCoreService.ClientManager.GetClientByConnectionId(DistinguishedName.GetConnectionDn(vmHosts[0].Uid));
            // VMs are gathered across all given hosts. A VM without LayoutEx adds nothing, and
            // files without a backing object id are skipped. If two files share an id, the VM seen
            // later overwrites the earlier entry.
            foreach (var vm in client.InventoryService.GetVM(null, null, null, new List<VIContainerInterop>(vmHosts), true, null, null))
                foreach (var file in ((EvteTo.Vim.VirtualMachine)vm.ExtensionData).LayoutEx?.File ?? new VirtualMachineFileLayoutExFileInfo[0])
                    if (file.BackingObjectId != null)
                        map[file.BackingObjectId] = vm;
            return map;
        }
    }
}

namespace EvteTo.VimAutomation.Storage.Impl.V1.Utils
{
    public static class KeyToListMapper<TMapKey, TMapValueElement, TInputElement>
    {
        public delegate TMapKey GetMapKeyDelegate(TInputElement inputElement);
        public delegate TMapValueElement GetMapValueElementDelegate(TInputElement inputElement);

        public static KeyToListMap<TMapKey, TMapValueElement> CreateMap(
            IEnumerable<TInputElement> inputStream,
            GetMapKeyDelegate getMapKeyDelegate,
            GetMapValueElementDelegate getMapValueElementDelegate)
        {
            // Null input yields a null map, not an empty one, so callers must check for null.
            if (inputStream == null)
            {
                return null;
            }

            var map = new KeyToListMap<TMapKey, TMapValueElement>();

            foreach (var inputElement in inputStream)
            {
                // Each input element causes one Add call, in input order, with the key and value
                // produced by the two delegates.
                map.Add(getMapKeyDelegate(inputElement),
                    getMapValueElementDelegate(inputElement));
            }

            return map;
        }

        /// <summary>
        /// This overload stores the input elements themselves as the values, grouped under the keys
        /// the delegate returns.
        /// </summary>
        public static KeyToListMap<TMapKey, TInputElement> CreateMap(IEnumerable<TInputElement> inputStream, GetMapKeyDelegate getMapKeyDelegate)
        {if (inputStream == null)
            {
                return null;
            }

            var map = new KeyToListMap<TMapKey, TInputElement>();

            foreach (var inputElement in inputStream)
            {
                map.Add(getMapKeyDelegate(inputElement), inputElement);
            }

            return map;    
        }
    }
}
