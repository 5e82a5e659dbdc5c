/*
 * Changes the name, file server IP configuration and DNS settings of one or more vSAN file service
 * domains. Only the piped or named domains are collected for resolution. The DNS values and IP
 * configurations are validated before any work. DoWork then makes one service call per domain that
 * passes ShouldProcess, sends the same new settings to each, and collects the returned tasks.
 * Unset string parameters reach the call as null, while an unset IP configuration is sent as an
 * empty array.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.ViCore.Types.V1;
using Res = EvteTo.VimAutomation.Storage.Commands.Resources.Strings;
using ErrorHandling = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// Cmdlet to set the configuration of a vSAN file service domain
   /// </summary>
   [Cmdlet(VerbsCommon.Set,
           "VsanFileServiceDomain",
           DefaultParameterSetName = DEFAULT_PARAMETER_SET,
           SupportsShouldProcess = true,
           ConfirmImpact = ConfirmImpact.Medium)]
   [OutputType(typeof(VsanFileServiceDomain))]
   public class SetVsanFileServiceDomain : StorageCmdletBase
   {
      /// <summary>
      /// Name of the vSAN file service domain
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string Name { get; set; }

      /// <summary>
      /// The configuration of the vSAN File Service
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public VsanFileServerIPConfig[] FileServerIpConfig { get; set; }

      /// <summary>
      /// Gets/sets the vSAN File Service Domain
      /// </summary>
      [Parameter(ValueFromPipeline = true, Position = 0)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(VsanFileServiceDomain))]
      [ValidateNotNullOrEmpty]
      public VsanFileServiceDomain[] VsanFileServiceDomain { get; set; }

      /// <summary>
      /// Gets/sets the DNS suffixes used for resolving the domain names
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string[] DnsSuffix { get; set; }

      /// <summary>
      /// Gets/sets the IP addresses of DNS servers
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string[] DnsServerAddress { get; set; }

      [Parameter]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }

      #region abstract methods implementation

      /// <summary>
      /// Only VsanFileServiceDomain contributes objects, labelled with its property name. When it
      /// is null, both outputs are null.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out String
         parameterName, out Boolean isServerParameterObnOnly)
      {
         var tempMoList = new List<VIObjectCoreInterop>();
         var tempParamName = new List<String>();

         if (VsanFileServiceDomain != null)
         {
            tempMoList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VsanFileServiceDomain));
            tempParamName.Add("VsanFileServiceDomain");
         } 
      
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
      /// Checks the values in order and stops at the first bad one, naming it in the error. Each
      /// DNS server must pass the IP check, which is called with false as its second argument, and
      /// each DNS suffix must be a valid FQDN. A new IP configuration list must also keep every
      /// configuration the domains already have.
      /// </summary>
      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         if (DnsServerAddress != null)
         {
            foreach (string ip in DnsServerAddress)
            {
               if (!CmdletParamValidateHelper.IsValidIpData(ip, false))
               {
                  throw new ParameterBindingException(string.Format(Res.Vsan_NewVsanFileServiceDomain_DnsServerError, ip));
               }
            }
         }

         if (DnsSuffix != null)
         {
            foreach (var dnsSuffix in DnsSuffix)
            {
               if (!CmdletParamValidateHelper.IsValidFqdn(dnsSuffix))
               {
                  throw new ParameterBindingException(string.Format(Res.Vsan_NewVsanFileServiceDomain_DnsSuffixError, dnsSuffix));
               }
            }
         }
         
         if (FileServerIpConfig != null)
         {
            // Each current FileServerIPConfig of each target domain must appear in the new list,
            // compared through Contains and so by the config type's equality. For example, a
            // domain with configs A and B accepts a new list of A, B, C but rejects A, C. So the
            // new list can add configurations but not drop existing ones.
            foreach (VsanFileServiceDomain currentFs in VsanFileServiceDomain)
            {
               foreach (VsanFileServerIPConfig currentIp in currentFs.FileServerIPConfig)
               {
                  // The array is copied into a new list on every check, once for each existing
                  // configuration.
                  if (!FileServerIpConfig.ToList().Contains(currentIp))
                  {
                     throw new ParameterBindingException(string.Format(Res.Vsan_SetVsanFileServiceDomain_IpConfigError));
                  }
               }
            }
         }

         return true;
      }

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         var taskList = new List<TaskInterop>();

         var vsanFileServerIPConfigInteropList = new List<VsanFileServerIPConfigInterop>();

         // The conversion runs once, before the loop, and the same array is sent for every domain.
         // When no IP configuration was given, the list stays empty and an empty array is sent.
         if (!CommonUtil.IsEmpty(FileServerIpConfig))
         {
            vsanFileServerIPConfigInteropList = FileServerIpConfig.ToList().Select(p => (VsanFileServerIPConfigInterop)p).ToList();
         }

         foreach (var obj in moList)
         {
            // GetMoListFromCmdletParameter collects only file service domains. Any other type
            // reaching this direct cast would throw InvalidCastException.
            var vsanFileServiceDomain = (VsanFileServiceDomain)obj;
            // The try also covers ShouldProcess. A VimException for one domain is passed to the
            // error service and the loop continues, leaving that domain without a task.
            try
            {
               // Set the vSAN FileService Domain on the VSAN Cluster.
               if (ShouldProcess(vsanFileServiceDomain.Name, string.Format(Res.Vsan_SetVsanFileServiceDomain_DoWork_Action, vsanFileServiceDomain.Name, vsanFileServiceDomain.Cluster.Name)))
               {
                  taskList.Add(client.VsanService.SetVsanFileServiceDomain(
                     (VsanFileServiceDomainInterop)vsanFileServiceDomain,
                     Name,
                     vsanFileServerIPConfigInteropList.ToArray(),
                     DnsServerAddress,
                     DnsSuffix
                  ));
               }
            }
            catch (ErrorHandling.VimException.VimException ex)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
         }
         return taskList;
      }

      #endregion
   }
}
