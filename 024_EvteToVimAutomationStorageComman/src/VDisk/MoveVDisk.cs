using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.VDisk
{
   using VDisk = EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk.VDisk;
   /// <summary>
   /// <para type="synopsis">Moves a virtual disk file to a location on a datastore.</para>

   /// <para type="description">The Move-VDisk cmdlet Moves a virtual disk file to a location
   /// on a datastore.</para>
   /// </summary>
   ///
   /// <example>
   ///   <code>PS C:\> $datastore = Get-Datastore -Name "LocalDatastore1"
   ///		PS C:\> $vdisk = Get-VDisk -Datastore $datastore -Name "myVDisk.vmdk"
   ///		PS C:\> Move-VDisk -VDisk $vdisk -Name "movedVDisk.vmdk" -StorageFormat "Thick" -Datastore $datastore
   ///		Get Datastore, retrieve a VDisk from the datastore, and move it to a Thick provisioned virtual disk.</code>
   /// </example>
   ///
   /// <example>
   ///   <code>PS C:\> $datastore = Get-Datastore -Name "LocalDatastore1"
   ///		PS C:\> $vdisk = Get-VDisk -Datastore $datastore -Name "myRawVDisk.vmdk"
   ///		PS C:\> Move-VDisk -VDisk $vdisk -Name "movedRawVDisk.vmdk" -Datastore $datastore -ScsiLun $scsilun
   ///		Get Datastore, retrieve a raw VDisk from the datastore, and move it to a Raw ScsiLun provided to another virtual disk.</code>
   /// </example>
   [Cmdlet(VerbsCommon.Move, "VDisk", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High, DefaultParameterSetName = FLAT_VDISK_PARAMETER_SET)]
   [OutputType(typeof(VDisk))]
   public class MoveVDisk : StorageCmdletBase
   {
      #region Constants

      private const string FLAT_VDISK_PARAMETER_SET = "FlatVDisk";
      private const string RAW_VDISK_PARAMETER_SET = "RawVDisk";

      #endregion

      #region Fields

      /// <summary>
      /// Null means -StorageFormat was not given, which the property getter cannot show because it
      /// returns the enum default in that case; DoWork checks this field to fall back to each
      /// source disk's own format.
      /// </summary>
      private VDiskStorageFormat? _storageFormat = null;

      #endregion

      #region Parameters

      /// <summary>
      /// <para type="description">Specifies an array of virtual disks to be Moved.</para>
      /// </summary>
      [Parameter(Position = 0, ValueFromPipeline = true)]
      [BaseCmdlet.ViParameter(Mandatory = true)]
      public VDisk[] VDisk
      {
         get; set;
      }

      /// <summary>
      /// <para type="description">Specifies the virtual disk storage format.</para>
      /// </summary>
      [Parameter(Mandatory = false, ParameterSetName = FLAT_VDISK_PARAMETER_SET)]
      public VDiskStorageFormat StorageFormat
      {
         get
         {
            // Returns the enum default when unset, so only the nullable field tells whether the
            // format was given.
            return _storageFormat.GetValueOrDefault();
         }
         set
         {
            _storageFormat = value;
         }
      }

      /// <summary>
      /// <para type="description">Destination datastore on which the move will occur.</para>
      /// </summary>
      [Parameter(Position = 1)]
      [BaseCmdlet.ViParameter(Mandatory = true)]
      [BaseCmdlet.ObnArgumentTransformation(typeof(Datastore), Critical = false)]
      [ValidateNotNull]
      public Datastore Datastore { get; set; }

      /// <summary>
      /// <para type="description">ScsiLun for VDisk creation.</para>
      /// </summary>
      [Parameter(ParameterSetName = RAW_VDISK_PARAMETER_SET)]
      [BaseCmdlet.ViParameter(Mandatory = true)]
      public ScsiLun ScsiLun { get; set; }

      /// <summary>
      /// <para type="description">The asynchronous flag is used to indicate that the user does not
      /// want to wait for the completion of the long-running task.</para>
      /// </summary>
      [Parameter]
      public SwitchParameter RunAsync { get; set; }

      /// <summary>
      /// Returns the -RunAsync switch; when it is set, the move tasks are meant to be returned
      /// without waiting for them to finish.
      /// </summary>
      protected override bool ShouldRunAsync
      {
         get { return RunAsync; }
      }

      /// <summary>
      /// <para type="description">Specifies the vSphere servers to perform this operation on.</para>
      /// </summary>
      [Parameter(Mandatory = false)]
      [BaseCmdlet.ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }

      #endregion

      /// <summary>
      /// Same resolution as Copy-VDisk: the datastore, the disks and the ScsiLun go in one list,
      /// with a joined parameter name such as "Datastore,VDisk,ScsiLun".
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var parameterObjectList = new List<VIObjectCoreInterop>();
         moList = null;
         var moNameList = new List<string>();

         if (Datastore != null)
         {
            parameterObjectList.Add(Datastore as VIObjectCoreInterop);
            moNameList.Add("Datastore");
         }

         if (VDisk != null)
         {
            parameterObjectList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VDisk));
            moNameList.Add("VDisk");
         }

         if (ScsiLun != null)
         {
            parameterObjectList.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(ScsiLun));
            moNameList.Add("ScsiLun");
         }

         if (parameterObjectList.Count != 0)
         {
            moList = parameterObjectList.ToArray();
         }
         parameterName = string.Join(",", moNameList.ToArray());
         // True here, while Get-VDisk passes false, so the two cmdlets treat the Server parameter
         // differently during resolution.
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// The parameter set alone cannot tell a raw disk from a flat one, so the disk kinds are
      /// checked here. The raw set takes exactly one disk, which must not be flat; the flat set
      /// refuses any raw disk.
      /// </summary>
      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         if (ParameterSetName.Equals(RAW_VDISK_PARAMETER_SET))
         {
            // Zero disks also fail this test, so the raw move always has exactly one source.
            if (VDisk.Length != 1)
            {
               throw new ParameterBindingException(Strings.VDisk_CopyMoveRawVDisk_MultipleVDisks);
            }
            if (VDisk[0] is FlatVDisk)
            {
               throw new ParameterBindingException(Strings.VDisk_CopyMoveRawVDisk_FlatVDiskFound);
            }
         }
         else if (ParameterSetName.Equals(FLAT_VDISK_PARAMETER_SET))
         {
            if (VDisk.Any(d => d is RawVDisk))
            {
               throw new ParameterBindingException(Strings.VDisk_CopyMoveFlatVDisk_RawVDiskFound);
            }
         }
         return true;
      }

      /// <summary>
      /// Starts one move task per source disk. Unlike Copy-VDisk it takes no -Name, so the move
      /// service calls are given no new name.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         VDiskStorageFormat fileFormat;
         DatastoreInterop destinationDatastore = null;
         var sourceVDisks = new List<VDisk>();
         ScsiLun destinationScsiLun = null;

         if (moList != null)
         {
            foreach (var mo in moList)
            {
               if (mo is DatastoreInterop)
               {
                  // Should more than one datastore appear, the last one is used as the
                  // destination.
                  destinationDatastore = mo as DatastoreInterop;
               }
               else if (mo is VDisk)
               {
                  sourceVDisks.Add(mo as VDisk);
               }
               else if (mo is ScsiLun)
               {
                  destinationScsiLun = mo as ScsiLun;
               }
            }
         }

         var tasks = new List<TaskInterop>();

         foreach (var sourceVDisk in sourceVDisks)
         {
            try
            {
               TaskInterop task;
               string operationMessage;

               switch (ParameterSetName)
               {
                  case RAW_VDISK_PARAMETER_SET:

                     operationMessage = String.Format(Strings.VDisk_MoveRawVDisk_DoWork_ActionMessage,
                        destinationScsiLun.CanonicalName, destinationScsiLun.VMHost);

                     // The target and the action are passed separately, so the confirmation prompt
                     // names the disk. ConfirmImpact High means the prompt shows by default.
                     if (!ShouldProcess(sourceVDisk.Name, operationMessage))
                     {
                        // A declined confirmation skips only this disk and goes on to the next
                        // one.
                        continue;
                     }

                     task = client.VDiskService.MoveRawVDisk(
                           destinationScsiLun, sourceVDisk, destinationDatastore);
                     tasks.Add(task);
                     break;

                  case FLAT_VDISK_PARAMETER_SET:
                     // The explicit format wins; otherwise the disk keeps its own format. The cast
                     // holds because raw disks were already refused in this set.
                     if (_storageFormat != null)
                     {
                        fileFormat = StorageFormat;
                     }
                     else
                     {
                        fileFormat = ((FlatVDisk)sourceVDisk).StorageFormat;
                     }

                     operationMessage = String.Format(Strings.VDisk_MoveFlatVDisk_DoWork_ActionMessage,
                        destinationDatastore.Name);

                     if (ShouldProcess(sourceVDisk.Name, operationMessage))
                     {
                        task = client.VDiskService.MoveFlatVDisk(
                           fileFormat, sourceVDisk, destinationDatastore);
                        tasks.Add(task);
                     }
                     break;
                  default:
                     break;
               }
            }
            catch (VimException viEx)
            {
               // VimException is reported without rethrowing, so the other disks are still moved.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(viEx);
            }
         }
         return tasks;
      }
   }
}
