/*
 * Updates one or more vSAN fault domains. It can add hosts, remove hosts and rename the domains.
 * The bound hosts and fault domains are gathered into one object list, labelled by the parameters
 * that supplied them. A host named in both AddVMHost and RemoveVMHost is rejected before any work.
 * DoWork then sorts the objects it receives back into hosts to add, hosts to remove and fault
 * domains. Each fault domain that passes ShouldProcess gets its own service call with the same add
 * list, remove list and Name, and the tasks come back together. RunAsync reaches the base class
 * through ShouldRunAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using Res = EvteTo.VimAutomation.Storage.Commands.Resources.Strings;
using ViInventory = EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

using ErrorHandling = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   
   [Cmdlet(VerbsCommon.Set,
           "VsanFaultDomain",
           DefaultParameterSetName = DEFAULT_PARAMETER_SET,
           SupportsShouldProcess = true,
           ConfirmImpact = ConfirmImpact.Medium)]
   [OutputType(typeof(VsanFaultDomain))]
   public class SetVsanFaultDomain : StorageCmdletBase
   {
      [Parameter(ValueFromPipeline = true, Position = 0)]
      [Alias("FaultDomain")]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(VsanFaultDomain))]
      [ViParameter(Mandatory = true)]
      public VsanFaultDomain[] VsanFaultDomain { get; set; }

      [Parameter]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(ViInventory.VMHost))]
      public ViInventory.VMHost[] AddVMHost { get; set; }

      /// <summary>
      /// Remove a host from the fault domain.
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      [ViParameter]
      [ObnArgumentTransformation(typeof(ViInventory.VMHost))]
      public ViInventory.VMHost[] RemoveVMHost { get; set; }

      /// <summary>
      /// Set the fault domain name.
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string Name { get; set; }
      /// <summary>
      ///  Run the cmdlet in asynchronous mode. 
      ///  A task id will be returned immediately and the Cmdlet will proceed without waiting for the operation to finish execution.
      /// </summary>
      [Parameter]
      public SwitchParameter RunAsync { get; set; }

      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }

      protected override bool ShouldRunAsync => RunAsync;

      /// <summary>
      /// Collects every bound host and fault domain into one list so they can be resolved together.
      /// It also builds a comma-joined label from the parameters that had values, e.g. AddVMHost
      /// plus VsanFaultDomain gives "AddVMHost, FaultDomain". The fault domains are labelled by
      /// their alias "FaultDomain", not by the property name.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var tempMoList = new List<VIObjectCoreInterop>();
         var tempParamName = new List<string>();

         if (CommonUtil.HasValue(AddVMHost))
         {
            tempMoList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(AddVMHost));
            tempParamName.Add(nameof(AddVMHost));
         }

         if (CommonUtil.HasValue(RemoveVMHost))
         {
            tempMoList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(RemoveVMHost));
            tempParamName.Add(nameof(RemoveVMHost));
         }

         if (CommonUtil.HasValue(VsanFaultDomain))
         {
            tempMoList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VsanFaultDomain));
            tempParamName.Add("FaultDomain");
         }

         // With no objects at all, both outputs are null rather than an empty list and an empty
         // label.
         if (tempMoList.Count > 0)
         {
            moList = tempMoList;
            parameterName = string.Join(", ", tempParamName.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// Throws when any host appears in both AddVMHost and RemoveVMHost, compared with Equals,
      /// e.g. AddVMHost h1,h2 and RemoveVMHost h2 fails on h2. Otherwise it returns true.
      /// </summary>
      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         if (CommonUtil.HasValue(AddVMHost) && CommonUtil.HasValue(RemoveVMHost) && AddVMHost.Any((p) => RemoveVMHost.Any(p.Equals)))
            throw new ParameterBindingException(Res.Vsan_SetVsanFaultDomain_HostInAddAndRemoveList);

         return true;
      }

      public void WriteOutput(Object obj)
      {
         //Used for unit-testings
         WriteObject(obj);
      }

      /// <summary>
      /// Sorts the received objects by type. A host goes into the add list if it equals an entry of
      /// AddVMHost, and into the remove list if it equals an entry of RemoveVMHost. So a host is
      /// placed by which parameter named it, not by where it sits in the list. Objects of any other
      /// type are ignored.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         var taskList = new List<TaskInterop>();
         var addLocalMoList = new List<ViInventory.VMHost>();
         var removeLocalMoList = new List<ViInventory.VMHost>();
         var vsanFaultDomainLocalObjList = new List<VsanFaultDomain>();

         foreach (var o in moList)
         {
            if (o is ViInventory.VMHost)
            {
               var vMHost = o as ViInventory.VMHost;
               if (CommonUtil.HasValue(AddVMHost) && AddVMHost.Any((h) => h.Equals(vMHost)))
               {
                  addLocalMoList.Add(vMHost);
               }
               if (CommonUtil.HasValue(RemoveVMHost) && RemoveVMHost.Any((h) => h.Equals(vMHost)))
               {
                  removeLocalMoList.Add(vMHost);
               }
            }
            else if (o is VsanFaultDomain)
            {
               vsanFaultDomainLocalObjList.Add(o as VsanFaultDomain);
            }
         }

         // Every fault domain gets the same add and remove arrays and the same Name. With two
         // fault domains and AddVMHost h1, both calls try to add h1.
         foreach (var currentVsanFaultDomain in vsanFaultDomainLocalObjList)
         {
            string actionMsg = string.Format(Res.Vsan_SetVsanFaultDomain_DoWork_ActionMessage, currentVsanFaultDomain.Name, currentVsanFaultDomain.Cluster.Name);
            // A fault domain declined here produces neither a task nor an error.
            if (ShouldProcess(actionMsg))
            {
               try
               {
                  // default parameter set
                  if (ParameterSetName == DEFAULT_PARAMETER_SET)
                  {
                     taskList.Add(client.VsanService.SetVsanFaultDomain(
                        currentVsanFaultDomain,
                        addLocalMoList.ToArray(),
                        Name,
                        removeLocalMoList.ToArray()));
                  }
                  // should never get here
                  else
                  {
                     taskList = null;
                  }
               }
               catch (ErrorHandling.VimException.VimException ex)
               {
                  // A vSphere fault for one fault domain goes to the error service and the loop
                  // moves on to the next domain. The returned list then holds tasks only for the
                  // calls that succeeded.
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
               }
            }
         }
         return taskList;
      }
   }
}
