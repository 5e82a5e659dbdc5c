/*
 * Builds one vSAN file server IP configuration from a gateway, IP address, subnet mask, FQDN and
 * primary flag, and writes it to the pipeline instead of starting a server task.
 * TryValidateParameterListEx_OnProcessRecord rejects bad values by throwing a
 * ParameterBindingException. DoWork asks the storage client's vSAN service to build the object and
 * writes what comes back. It has no managed object parameter, so DoWork never reads moList.
 */
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1;
using VMF = EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory;
using VSF = EvteTo.VimAutomation.Storage.Interop.V1.Service.StorageServiceFactory;
using Res = EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.Vsan.Views;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// Scripts call this cmdlet as New-VsanFileServerIpConfig, not by the class name. With
   /// SupportsShouldProcess false it offers no -WhatIf or -Confirm.
   /// </summary>
   [Cmdlet(VerbsCommon.New, "VsanFileServerIpConfig",
      SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.None)]
   [OutputType(new[] { typeof(VsanFileServiceIpConfig) })]
   public class NewVsanFileServiceIpConfig : StorageCmdletBase
   {
      #region Cmdlet Parameters
      // gateway
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string Gateway { get; set; }
      // ip address
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string IpAddress { get; set; }
      // subnet mask
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string SubnetMask { get; set; }
      // fqdn
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string Fqdn { get; set; }
      // IsPrimary is off unless the switch is given, and it goes to the service call unchanged.
      [Parameter()]
      [ValidateNotNullOrEmpty]
      public SwitchParameter IsPrimary { get; set; } = false;
      #endregion
/// <summary>
/// This method  will validate the parameters passed in the cmdlet
/// </summary>
/// <returns>
/// A boolean  is returned based on whether the parameters passed the validation 
/// or not
/// </returns>
        #region Overrides
        protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         // The checks run in a fixed order and the first failure throws, so a bad IpAddress is
         // reported even when later values are also wrong.
         if (!CmdletParamValidateHelper.IsValidIpData(IpAddress, false))
         {
            // The gateway check below uses the same message and passes the bad value plus the
            // parameter name, so the user can tell which one failed.
            throw new ParameterBindingException(
               string.Format(Res.Strings.Vsan_NewVsanFileServerIpConfig_InvalidIPOrGateway, IpAddress, "IpAddress"));
         }
         if (!CmdletParamValidateHelper.IsValidIpData(Gateway, false))
         {
            throw new ParameterBindingException(
               string.Format(Res.Strings.Vsan_NewVsanFileServerIpConfig_InvalidIPOrGateway, Gateway, "Gateway"));
         }
         // The mask's format is checked before ValidSubnet, so the combined check only gets a mask
         // that passed IsValidSubmask.
         if (SubnetMask != null && SubnetMask != "" && !CmdletParamValidateHelper.IsValidSubmask(SubnetMask, false))
         {
            throw new ParameterBindingException(
               string.Format(Res.Strings.Vsan_NewVsanFileServerIpConfig_InvalidSubnetMask, SubnetMask));
         }
         // ValidSubnet gets the mask, gateway and address together, and both addresses have
         // already passed their own format checks.
         if (!CmdletParamValidateHelper.ValidSubnet(SubnetMask, Gateway, IpAddress))
         {
            throw new ParameterBindingException(
               string.Format(Res.Strings.Vsan_NewVsanFileServerIpConfig_SubnetError, SubnetMask));
         }
         // The FQDN is checked last, so this runs only when every network value has passed.
         if (!CmdletParamValidateHelper.IsValidFqdn(Fqdn))
         {
            throw new ParameterBindingException(
               string.Format(Res.Strings.Vsan_NewVsanFileServerIpConfig_InvalidFqdn, Fqdn));
         }

         // The method returns only true; every failure is reported by an exception.
         return true;
      }
/// <summary>
/// This method  will create the file server IP config and write it to the output
/// </summary>
/// <param name="client">
/// The storage client
/// </param>
/// <param name="moList">
/// ListVIObjectCoreInterop
/// </param>
/// <returns>
/// Always null; the config is written to the output
/// </returns>
      protected override List<TaskInterop> DoWork(StorageClient client,
         List<VIObjectCoreInterop> moList)
      {
            try
         {
               if (ShouldProcess(Res.Strings.Vsan_NewVsanFileServiceIpConfig_DoWork_Action))
               {
                  // The service returns the configuration object itself, not a task, so no task is
                  // tracked.
                  var newHealthConfig = client.VsanService.
                  NewVsanFileServerIPConfig(Gateway, IsPrimary, IpAddress, SubnetMask, Fqdn);
                  WriteOutput(newHealthConfig);

               }
         }
         catch (VimException vimException)
         {
            // A VimException goes to the shared error service, so nothing is written for this
            // record and null is still returned.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);

            }
         // Null means there are no tasks to track, because the result has already gone out through
         // WriteOutput.
         return null;
      }
        #endregion

        #region WriteObject()
        // Gives public access to the protected WriteObject.
        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }
        #endregion
    }

}
