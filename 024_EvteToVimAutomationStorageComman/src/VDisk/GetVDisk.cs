/*
 * Retrieves virtual disks either from given datastores filtered by name, or by Id. The cmdlet does
 * no lookup itself: as a ParallelConnectionExecutor it builds one GetVDiskWorker per connection
 * through CreateWorker, handing it the parameter set, names, ids and the datastore list from
 * GetMoListFromCmdletParameter. Each worker asks VDiskService for the disks and passes every
 * result to WriteOutput. Once processing ends, EndProcessingErrorHandled reports any requested
 * name or id with no match.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Linq;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Storage.VDisk;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.VDisk
{
   using VDisk = EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk.VDisk;
   /// <summary>
   /// <para type="synopsis">Returns virtual disks located on specified datastores.</para>

   /// <para type="description">The Get-VDisk cmdlet retrieves available virtual disks
   /// </para>
   /// </summary>
   ///
   /// <example>
   ///   <code>PS C:\> $datastore = Get-Datastore -Name "LocalDatastore1"
   ///		PS C:\> Get-VDisk -Datastore $datastore -Name "myVDisk.vmdk"</code>
   ///   <para>Get the datastore and then get the virtual disk named myVDisk.vmdk</para>
   /// </example>
   [Cmdlet(VerbsCommon.Get, "VDisk", DefaultParameterSetName = "Default", ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(VDisk))]
   public class GetVDisk : StorageCmdletBase, BaseCmdlet.ParallelConnectionExecutor
   {
      #region Constants

      /// <summary>
      /// The worker's switch matches this constant for the Id lookup but matches the literal
      /// "Default" for the other set, so renaming either parameter set means updating that switch
      /// too.
      /// </summary>
      private const string ID_PARAM_SET = "ById";

      #endregion

      #region Parameters

      /// <summary>
      /// <para type="description">Specifies an array of datastores to look for virtual disk files.</para>
      /// </summary>
      [Parameter(Mandatory = false, ValueFromPipeline = true, ParameterSetName = "Default")]
      [BaseCmdlet.ObnArgumentTransformation(typeof(Datastore), Critical = true)]
      [ValidateNotNullOrEmpty]
      public Datastore[] Datastore { get; set; }

      /// <summary>
      /// <para type="description">Specifies an array of virtual disk names. Name value supports wildcards.</para>
      /// </summary>
      [Parameter(Mandatory = false, Position = 0, ParameterSetName = "Default")]
      [ValidateNotNullOrEmpty]
      public string[] Name { get; set; }

      /// <summary>
      /// <para type="description">Specifies an array of virtual disk Ids.</para>
      /// </summary>
      [Parameter(Mandatory = true, ParameterSetName = ID_PARAM_SET)]
      [ValidateNotNullOrEmpty]
      public string[] Id { get; set; }

      /// <summary>
      /// <para type="description">Specifies the vSphere servers to perform this operation on.</para>
      /// </summary>
      [Parameter(Mandatory = false)]
      [BaseCmdlet.ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }
      #endregion

      /// <summary>
      /// Only Datastore becomes managed objects; Name and Id reach the worker as plain strings
      /// through CreateWorker. With no Datastore bound, moList stays null and parameterName stays
      /// empty.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         moList = null;
         parameterName = "";
         if (Datastore != null)
         {
            moList = MoHelper.ConvertToVersion<VIObjectCoreInterop>(Datastore).ToArray();
            parameterName = "Datastore";
         }
         isServerParameterObnOnly = false;
      }

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // Calling this throws, so lookups must run through the workers that CreateWorker builds.
         throw new NotImplementedException("The cmdlet logic is implemented in GetVDiskWorker class");
      }

      #region Member methods: ParallelConnectionExecutor

      /// <summary>
      /// Lets code outside the cmdlet write an object to the pipeline through WriteObject.
      /// </summary>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// Copies the bound ParameterSetName, Name and Id into the worker, so the worker never reads
      /// the cmdlet's properties itself.
      /// </summary>
      public BaseCmdlet.CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         return new GetVDiskWorker(ParameterSetName, Name, Id,
            moList, connectionId, outputSink);
      }

      #endregion

      /// <summary>
      /// Runs after the workers. Each requested Name or Id array is handed to _outputHelper
      /// together with the VIObject property it is matched against, so values that found no disk
      /// can be reported. Both checks run independently, since only one of the two arrays can be
      /// bound in a given parameter set.
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {
         if (Name != null)
         {
            _outputHelper.ReportErrorIfNotFound(
               Name,
               typeof(VIObject).GetProperty("Name"));
         }
         if (Id != null)
         {
            _outputHelper.ReportErrorIfNotFound(
               Id,
               typeof(VIObject).GetProperty("Id"));
         }
      }

      #region Inner worker class

      public class GetVDiskWorker : StorageCmdletWorker
      {
         /// <summary>
         /// Snapshots of the cmdlet's Name, Id and parameter set name, captured in the constructor.
         /// </summary>
         private readonly string[] _name;
         private readonly string[] _id;
         private readonly string _parameterSet;

         public GetVDiskWorker(string paramaterSet, string[] name, string[] id,
            List<VIObjectCoreInterop> moList, string connectionId,
            EvteTo.VimAutomation.Sdk.Util10.ThreadSafeList outputSink)
            : base(outputSink, connectionId, moList)
         {
            _parameterSet = paramaterSet;
            _name = name;
            _id = id;
         }

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            try
            {
               IEnumerable<VDiskInterop> foundVDisks = null;

               // Selects the lookup by parameter set name; an unknown name falls to default and
               // leaves foundVDisks null, so nothing is written.
               switch (_parameterSet)
               {
                  case "Default":
                     List<DatastoreInterop> datastores = null;
                     // Keeps only the DatastoreInterop entries. When moList is null, datastores
                     // stays null and GetVDisk receives null rather than an empty list.
                     if (moList != null)
                     {
                        datastores = moList.FindAll(
                           mo => mo is DatastoreInterop).ConvertAll(
                              mo => mo as DatastoreInterop);
                     }
                     foundVDisks = Client.VDiskService.GetVDisk(
                        datastores, _name);
                     break;
                  case ID_PARAM_SET:
                     // The Id lookup ignores moList entirely, so any datastores present do not
                     // narrow it.
                     foundVDisks = Client.VDiskService.GetVDiskById(_id);
                     break;
                  default:
                     break;
               }

               // Skips output when the lookup returned nothing.
               if (CommonUtil.HasValue(foundVDisks))
               {
                  foreach (var foundVDisk in foundVDisks)
                  {
                     WriteOutput(foundVDisk);
                  }
               }
            }
            catch (VimException viEx)
            {
               // A VimException goes to the shared error service instead of leaving the worker, so
               // output already written remains and the lookup ends without rethrowing.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(viEx);
            }
            // Returns no tasks, because the results were already written directly instead of being
            // produced by server tasks.
            return null;
         }
      }
      #endregion
   }
}
