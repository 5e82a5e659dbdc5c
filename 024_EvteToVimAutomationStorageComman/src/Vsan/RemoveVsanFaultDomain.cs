using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">
   /// The Remove-VsanFaultDomain cmdlet removes a fault domain from a Virtual SAN cluster.
   /// </para>
   /// <para type="description">
   /// The Remove-VsanFaultDomain cmdlet removes a fault domain which has no hosts in it.
   /// If the fault domain has any hosts, they must be moved out of the fault domain before
   /// removing it.
   /// </para>
   /// </summary>
   /// <example>
   /// <code>PS > Remove-VsanFaultDomain -VsanFaultDomain $fd1, $fd2</code>
   /// <para>The first case and most common case is to remove a fault domain. </para>
   /// </example>
   [Cmdlet(VerbsCommon.Remove,
       "VsanFaultDomain",
       SupportsShouldProcess = true,
       ConfirmImpact = ConfirmImpact.High,
       DefaultParameterSetName = "Default")]
   [OutputType(typeof(void))]
   public class RemoveVsanFaultDomain
      : StorageCmdletBase
   {
      #region Parameters

      /// <summary>
      /// <para type="description">
      /// Specifies valid object representing the fault domain to be removed.
      /// </para>
      /// </summary>
      [Parameter(ValueFromPipeline = true,
          Position = 0)]
      [ObnArgumentTransformation(typeof(VsanFaultDomain))]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      public VsanFaultDomain[] VsanFaultDomain { get; set; }

      /// <summary>
      /// <para type="description">
      /// Asynchronous task
      /// </para>
      /// </summary>
      [Parameter]
      public SwitchParameter RunAsync { get; set; }

      /// <summary>
      /// <para type="description">
      /// Specifies vCenter Server objects.
      /// </para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty()]
      public VIServer[] Server { get; set; }

      protected override bool ShouldRunAsync
      {
         get
         {
            // Returns the -RunAsync switch so the base cmdlet knows whether to wait on the removal
            // task.
            return RunAsync;
         }
      }
      #endregion

      #region BaseCmdlet Implementation

      /// <summary>
      /// Constructs list containing valid VIObjects.
      /// </summary>
      /// <param name="moList">List constructed out of the cmdlet parameter.</param>
      /// <param name="parameterName">The name(s) of the parameter(s) from which the objects are retrieved.</param>
      /// <param name="isServerParameterObnOnly">Out param indicating whether the objects are of type supported by server managament layer.</param>
      protected override void GetMoListFromCmdletParameter(out System.Collections.Generic.IList<VIObjectCoreInterop> moList,
                                                           out string parameterName,
                                                           out bool isServerParameterObnOnly)
      {
         // The base call runs first so every out parameter has a value; the lines below then
         // overwrite all three.
         base.GetMoListFromCmdletParameter(out moList, out parameterName, out isServerParameterObnOnly);

         var moObjects = new System.Collections.Generic.List<VIObjectCoreInterop>();
         var paramNames = new System.Collections.Generic.List<string>();
         // A null or empty VsanFaultDomain array adds nothing, and moList then stays null.
         if (CommonUtil.HasValue(VsanFaultDomain))
         {
             paramNames.Add("VsanFaultDomain");
             moObjects.AddRange(
                 EvteTo.VimAutomation.Sdk.Util10.MoHelper.ConvertToVersion<EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop>(VsanFaultDomain));
         }

         // An empty selection is reported as null rather than as an empty list.
         if (moObjects.Count > 0)
         {
            moList = moObjects;
            parameterName = string.Join(",", paramNames.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         // Server management layer doesn't support those type of objects
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// Calls VSAN API to remove an existing fault domain.
      /// </summary>
      /// <param name="client">The service client.</param>
      /// <param name="moList">The objects constructed in GetMoListFromCmdletParam.</param>
      protected override System.Collections.Generic.List<TaskInterop> DoWork(StorageClient client, System.Collections.Generic.List<VIObjectCoreInterop> moList)
      {
         VsanService vsanService = client.VsanService;

         System.Collections.Generic.List<VsanFaultDomainInterop> vsanFaultDomainInteropList = new System.Collections.Generic.List<VsanFaultDomainInterop>();
         System.Collections.Generic.List<string> faultDomainsNames = new System.Collections.Generic.List<string>();

         foreach (var cur in moList)
         {
            // This cast is outside the try, so an object of the wrong type stops the loop instead
            // of being reported.
            VsanFaultDomainInterop faultDomain = (VsanFaultDomainInterop)cur;
            try
            {
               // Each label gives the cluster as well as the domain, for example "'fd1' in cluster
               // 'c1'", so domains with the same name in different clusters can be told apart in
               // the prompt.
               faultDomainsNames.Add($"'{faultDomain.Name}' in cluster '{((VsanFaultDomain)faultDomain).Cluster.Name}'");
               // The domain is added only after its label, so a VimException from Name or
               // Cluster.Name leaves it out of the removal as well as the prompt.
               vsanFaultDomainInteropList.Add(faultDomain);
            }
            catch (VimException vimException)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
            }
         }

         System.Collections.Generic.List<EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop> resultTasks = null;
         if (vsanFaultDomainInteropList.Count > 0)
         {
            string faultDomainNameString = string.Join(", ", faultDomainsNames.ToArray());
            // One confirmation covers every fault domain. Declining it leaves resultTasks null.
            if (ShouldProcess(faultDomainNameString, Strings.Vsan_RemoveVsanFaultDomain_DoWork_Action))
            {
               // All domains are removed in one call, which returns its list of tasks.
               resultTasks = vsanService.RemoveVsanFaultDomain(vsanFaultDomainInteropList.ToArray());
            }
         }

         return resultTasks;
      }

      #endregion
   }
}
