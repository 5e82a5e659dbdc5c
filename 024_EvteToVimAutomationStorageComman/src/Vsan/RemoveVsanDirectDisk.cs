/*
 * Removes vSAN Direct disks from a cluster after confirmation. GetMoListFromCmdletParameter turns
 * the VsanDirectDisk array into managed-object interop values for the base class. DoWork gets them
 * back and reads each disk's canonical name for the confirmation prompt. It then calls the vSAN
 * service with the readable disks, the Cluster, Purpose and the migration mode. The returned tasks
 * go to the base class, and RunAsync is exposed through ShouldRunAsync.
 */
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// A High confirm impact means PowerShell asks for confirmation by default under the usual
   /// $ConfirmPreference setting of High.
   /// </summary>
   [Cmdlet(VerbsCommon.Remove, "VsanDirectDisk",
      DefaultParameterSetName = "Default",
      SupportsShouldProcess = true,
      ConfirmImpact = ConfirmImpact.High)]
   [OutputType(typeof(void))]
   public class RemoveVsanDirectDisk : StorageCmdletBase
   {
      #region Cmdlet parameters
      /// <summary>
      /// Has no explicit default, so when unset the enum's default value is passed to the service.
      /// </summary>
      [Parameter]
      public VsanDataMigrationMode VsanDataMigrationMode
      {
         get; set;
      }

      [Parameter]
      public string Purpose
      {
         get; set;
      }

      [Parameter(Position = 0,
         ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public VsanDirectDisk[] VsanDirectDisk { get; set; }

      /// <summary>
      /// Cluster is not added to the managed-object list; DoWork passes it straight through with an
      /// as cast, which yields null for an object that is not a ClusterInterop.
      /// </summary>
      [Parameter]
      [ViParameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(Cluster))]
      public Cluster Cluster { get; set; }

      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }

      [Parameter]
      public SwitchParameter RunAsync
      {
         get; set;
      }
      #endregion

      #region Utility methods

      protected override bool ShouldRunAsync
      {
         get
         {
            return RunAsync;
         }
      }

      /// <summary>
      /// Each entry of moList is cast to VsanDirectDisk, because the entries come only from the
      /// VsanDirectDisk parameter through GetMoListFromCmdletParameter.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         VsanService vsanService = client.VsanService;

         // Produce a list of disk names for cmdlet processing message
         List<string> diskNameList = new List<string>();
         List<VsanDirectDisk> diskList = new List<VsanDirectDisk>();
         foreach (VIObjectCoreInterop moInterop in moList)
         {
            var disk = (VsanDirectDisk)moInterop;
            // A disk whose name cannot be read is reported and left out of the confirmation text,
            // and it is not passed for removal below.
            try
            {
               string diskCanonicalName = disk.DiskCanonicalName;
               diskNameList.Add(diskCanonicalName);
               diskList.Add(disk);
            }
            catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException ex)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
         }

         List<TaskInterop> result = null;
         // When no disk name could be read, or moList was empty, the service is not called and
         // null is returned.
         if (diskNameList.Count > 0)
         {
            // For example, two disks named "naa.1" and "naa.2" give the confirmation target
            // "naa.1, naa.2".
            string diskNames = string.Join(", ", diskNameList.ToArray());
            if (ShouldProcess(diskNames, Strings.Vsan_RemoveVsanDirectDisk_OperationName))
            {
               // Passes the disks named in the confirmation text, together with the Cluster,
               // Purpose and migration mode.
               result = vsanService.RemoveVsanDirectDisk(
                  diskList.ToArray(),
                  Cluster as ClusterInterop,
                  Purpose,
                  VsanDataMigrationMode);
            }
         }
         return result;
      }

      /// <summary>
      /// Calls the base class first and then overwrites its results: moList and parameterName come
      /// only from VsanDirectDisk and are null when that parameter has no value.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList
         , out string parameterName
         , out bool isServerParameterObnOnly
         )
      {
         base.GetMoListFromCmdletParameter(out moList, out parameterName, out isServerParameterObnOnly);

         var moListInternal = new List<VIObjectCoreInterop>();
         var parameterNameList = new List<string>();

         // Get mo list of Vsan Direct Disk
         if (CommonUtil.HasValue(VsanDirectDisk))
         {
            parameterNameList.Add("VsanDirectDisk");
            moListInternal.AddRange(VsanDirectDisk.ConvertToVersion<VIObjectCoreInterop>());
         }

         if (moListInternal.Count > 0)
         {
            moList = moListInternal;
            parameterName = string.Join(",", parameterNameList.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         // Vsan Direct Cmdlets, Account for the ObnOnly and IsProxyAcceptable metadata properties,
         // because the D-PoSH VsanDiskMappings related commands have those settings.
         isServerParameterObnOnly = true;

      }

      /// <summary>
      /// Lets code outside the class write to this cmdlet's output; DoWork itself writes nothing
      /// and returns the service's task list.
      /// </summary>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }
      #endregion
   }
}
