using System.Collections.Generic;
using System.Linq;

using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Commands.Util;

using EvteTo.VimAutomation.Storage.Interop.V1;

using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// The Cmdlet for creating VsanFileServiceDomain
   /// </summary>
   [Cmdlet(VerbsCommon.New, "VsanFileServiceDomain",
      SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.Low)]
   [OutputType(new[] { typeof(VsanFileServiceDomain) })]
   public class NewVsanFileServiceDomain : StorageCmdletBase
   {
      #region Parameters
      /// <summary>
      /// Cluster on which the file service domain  will get enabled.
      /// </summary>
      [Parameter(ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(ViCore.Types.V1.Inventory.Cluster))]
      [ViParameter(Mandatory = true)]
      public ViCore.Types.V1.Inventory.Cluster Cluster { get; set; }

      /// Name of the file service Domain
      [Parameter(Position = 0, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string Name { get; set; }

      /// <summary>
      /// Static network configuration.
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public VsanFileServerIPConfig[] VsanFileServerIpConfig { get; set; }

      /// <summary>
      /// DNS suffix name.
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string[] DnsSuffix { get; set; }

      /// <summary>
      /// DNS server address.
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string[] DnsServerAddress { get; set; }
      /// <summary>
      /// vCenter Server on which config will be set 
      /// </summary>
      [Parameter()]
      [ObnArgumentTransformation(typeof(ViCore.Types.V1.VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public ViCore.Types.V1.VIServer[] Server { get; set; }
      #endregion
#region Overrides
/// <summary>
/// This method  will return the managed object list that  it gets from the parameters
/// </summary>
/// <param name="moList">
/// It is List of VIObjectCoreInterop interface core for a PS object 
/// </param>
/// <param name="parameterName">
/// parameterName of the moList
/// </param>
/// <param name="isServerParameterObnOnly">
/// isServerParameterObnOnly is a boolean value 
/// </param>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         // Only Cluster is turned into a managed object. Name, IP configs and DNS values go to the
         // service as plain data.
         var moListLocal = new List<VIObjectCoreInterop>();
         var parameterNameLocal = new List<string>();
         if (Cluster != null)
         {
            // ConvertToVersion gives the interop form that the base class uses to resolve the
            // cluster against its server.
            moListLocal.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
            parameterNameLocal.Add("Cluster");
         }
         if (moListLocal.Count > 0)
         {
            moList = moListLocal;
            parameterName = string.Join(", ", parameterNameLocal.ToArray());
         }
         else
         {
            // Nulls are returned when no cluster was bound, so the out values are always assigned.
            moList = null;
            parameterName = null;
         }

         // Set to true on every path of this method.
         isServerParameterObnOnly = true;
      }
/// <summary>
/// This method  will validate the parameters passed in the cmdlet
/// </summary>
/// <returns>
/// A boolean  is returned based on whether the parameters passed the validation 
/// or not
/// </returns>
      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         // Every DNS server address must pass. The first bad entry throws and names that value,
         // and later entries are not checked.
         foreach (var address in DnsServerAddress)
         {
            if (!CmdletParamValidateHelper.IsValidIpData(address, false))
            {
               throw new ParameterBindingException(
                  string.Format(Strings.Vsan_NewVsanFileServiceDomain_DnsServerError, address));
            }
         }
         // Each DNS suffix must be a valid FQDN. For example, "corp.example" is checked as a whole
         // name.
         foreach (var dSuffix in DnsSuffix)
         {
            if (!CmdletParamValidateHelper.IsValidFqdn(dSuffix))
            {
               throw new ParameterBindingException(
                  string.Format(Strings.Vsan_NewVsanFileServiceDomain_DnsSuffixError, dSuffix));
            }
         }
         return true;
      }
/// <summary>
/// This method  will return the list of the tasks it gets after the file service domain is created.
/// </summary>
/// <param name="client">
/// The storage client
/// </param>
/// <param name="moList">
///  It is List of VIObjectCoreInterop interface core for a PS object 
/// </param>
/// <returns>
/// A List of TaskInterop
/// </returns>
      protected override List<TaskInterop> DoWork(StorageClient client,
         List<VIObjectCoreInterop> moList)
      {
         var tasks = new List<TaskInterop> { };
         List<VsanFileServerIPConfigInterop> config = new List<VsanFileServerIPConfigInterop> { };
         // Each element is cast through object, so the conversion is checked at run time. An
         // element that is not a VsanFileServerIPConfigInterop throws InvalidCastException here,
         // outside the try block.
         config = VsanFileServerIpConfig.ToList().Select(p => (VsanFileServerIPConfigInterop)(object)p).ToList<VsanFileServerIPConfigInterop>();
         try
         {
            // The prompt text names both the domain and the cluster. Declining it adds no task,
            // and an empty list is returned.
            if (ShouldProcess(Name, string.Format(Strings.Vsan_NewVsanFileServiceDomain_DoWork_Action, Name, Cluster.Name)))
            {
               // The service call gets its arguments in its own order: cluster, configs, name, DNS
               // servers, then suffixes.
               tasks.Add(client.VsanService.NewVsanFileServiceDomain(Cluster, config.ToArray(), Name, DnsServerAddress, DnsSuffix));
            }
         }
         catch (VimException vimException)
         {
            // A VimException is reported and not rethrown, so the tasks list comes back empty and
            // the pipeline goes on.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);

         }
         return tasks;

      }
      #endregion
   }
}
