/*
 * Adds the named disks to the vSAN storage pool of a host, as the chosen disk type, and returns
 * the server tasks that the vSAN service hands back. GetMoListFromCmdletParameter turns the VMHost
 * parameter into an object list. DoWork then walks that list with a storage client and makes one
 * service call per host. A VimException on one host goes to the error service and the loop moves
 * on to the next host. The RunAsync switch sets ShouldRunAsync.
 */
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   [Cmdlet(VerbsCommon.Add, "VsanStoragePoolDisk", SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.Medium)]
   [OutputType(new[] { typeof(VsanStoragePoolDisk) })]
   public class AddVsanStoragePoolDisk : StorageCmdletBase
   {
      #region Parameters

      [Parameter(Mandatory = true, ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(VMHost), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VMHost VMHost { get; set; }
      [Parameter(Mandatory = true)]
      public VsanStoragePoolDiskType VsanStoragePoolDiskType { get; set; }
      [Parameter(Mandatory = true)]
      public string[] DiskCanonicalNames { get; set; }
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }
      [Parameter]
      public SwitchParameter RunAsync { get; set; }
      #endregion

      #region BaseCmdletModifiers

      // The RunAsync switch is the only input here: present gives true, absent gives false.
      protected override bool ShouldRunAsync { get { return RunAsync; } }
      #endregion

      #region overrides

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         var tasks = new List<TaskInterop>();
         foreach (var _mo in moList)
         {
            var host = (VMHostInterop)_mo;
            try
            {
               // The action text joins the disk names with commas, so disks "a" and "b" give "a,b"
               // in the message.
               if (ShouldProcess(host.Name, string.Format(Resources.Strings.Vsan_AddVsanStoragePoolDisks_DoWork_Action, DiskCanonicalNames, string.Join(",", DiskCanonicalNames))))
               {
                  // One task per host: all the disks go to the service in a single call for that
                  // host.
                  tasks.Add(client.VsanService.AddVsanStoragePoolDisk(host, DiskCanonicalNames, VsanStoragePoolDiskType));
               }
            }
            catch (VimException ex)
            {
               // The error is handled per host inside the loop, so the tasks already collected for
               // other hosts are still returned.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
         }
         return tasks;
      }

      // Only VMHost is turned into objects here; Server does not add to the list.
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var _moList = new List<VIObjectCoreInterop>();

         if (VMHost != null)
         {
            // The host is converted to the core interop form that DoWork later casts back to
            // VMHostInterop.
            _moList.Add(VMHost.ConvertToVersion<VIObjectCoreInterop>());
            parameterName = "VMHost";
         }
         else
         {
            // With no host, moList is still an empty list rather than null.
            parameterName = null;
         }
         moList = _moList;
         isServerParameterObnOnly = true;
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }
      #endregion
   }
}
