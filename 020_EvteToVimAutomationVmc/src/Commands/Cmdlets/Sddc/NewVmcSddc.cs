using System;
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

using EvteTo.VimAutomation.Vmc.Commands.Resources;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using HostTypeEnum = EvteTo.VimAutomation.Vmc.Types.V1.Enums.VmcHostTypeEnum;
using SddcSizeEnum = EvteTo.VimAutomation.Vmc.Types.V1.Enums.VmcSddcSizeEnum;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Sddc
{
   /// <summary>
   /// Deploys a new VMC SDDC.
   /// </summary>
   [Cmdlet(VerbsCommon.New, "VmcSddc", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High,
      DefaultParameterSetName = LINKACCOUNT_PARAMETER_SET)]
   [OutputType(new Type[] { typeof(VmcSddc) })]
   public class NewVmcSddc : VmcBaseCmdlet
   {
      private const string LINKACCOUNT_PARAMETER_SET = "LinkAccount";
      private const string SKIPACCOUNTLINKING_PARAMETER_SET = "SkipAccountLinking";
      // Holds MEDIUM until the caller binds SddcAppliancesSize, so the property is never left
      // unset.
      private SddcSizeEnum _sddcSizeDefaultValue = Types.V1.Enums.VmcSddcSizeEnum.MEDIUM;

      /// <summary>
      /// The number of hosts to deploy.
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateRangeAttribute(1, int.MaxValue)]
      public int HostCount { get; set; }

      /// <summary>
      /// The display name of the SDDC.
      /// </summary>
      [Parameter(Mandatory = true)]
      public string Name { get; set; }

      /// <summary>
      /// The region where the SDDC will be deployed.
      /// </summary>
      [Parameter(Mandatory = true)]
      public string Region { get; set; }
      
      /// <summary>
      /// The cloud provider of the SDDC.
      /// </summary>
      [Parameter]
      public VmcProvider? Provider { get; set; }

      /// <summary>
      /// The subnet used for Management network.
      /// </summary>
      [Parameter]
      public string ManagementSubnetCidr { get; set; }

      /// <summary>
      /// SDDC Type used for deployment.
      /// </summary>
      [Parameter]
      public SddcType? SddcType { get; set; }

      /// <summary>
      /// Host Type used for deployment.
      /// </summary>
      [Parameter]
      public HostTypeEnum? HostType { get; set; }

      /// <summary>
      /// Linked AWS account used for provisioning SDDC on AWS
      /// </summary>
      [Parameter(Mandatory = true,
         ParameterSetName = LINKACCOUNT_PARAMETER_SET)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(new Type[] { typeof(AwsAccount) })]
      public AwsAccount AwsAccount { get; set; }

      /// <summary>
      /// VPC subnet used for SDDC on AWS
      /// </summary>
      [Parameter(Mandatory = true,
         ParameterSetName = LINKACCOUNT_PARAMETER_SET)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(new Type[] { typeof(AwsVpcSubnet) })]
      public AwsVpcSubnet[] AwsVpcSubnet { get; set; }

      /// <summary>
      /// The outpost to deploy the SDDC into.
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(new Type[] { typeof(VmcOutpost) })]
      public VmcOutpost Outpost { get; set; }

      /// <summary>
      /// SDDC appliances size configuration
      /// </summary>
      [Parameter]
      [Alias("AppliancesSize")]
      public SddcSizeEnum SddcAppliancesSize
      {
         get
         {
            return _sddcSizeDefaultValue;
         }
         set
         {
            _sddcSizeDefaultValue = value;
         }
      }

      /// <summary>
      /// Determines whether we should skip the process of linking the SDDC with an existing AWS account
      /// </summary>
      /// <remarks>
      /// WARN: Use this parameter only if an AWS account association already exists in VMC.
      /// </remarks>
      [Parameter(Mandatory = true,
         ParameterSetName = SKIPACCOUNTLINKING_PARAMETER_SET)]
      public SwitchParameter SkipAccountLinking { get; set; }

      /// <summary>
      /// Indicates if this is an SDDC on stretched cluster
      /// </summary>
      [Parameter]
      public SwitchParameter StretchedCluster { get; set; }

      /// <summary>
      /// Indicates if the SDDC provisioning cmdlet should be run asynchronously.
      /// </summary>
      [Parameter]
      public SwitchParameter RunAsync { get; set; }

      // When RunAsync is set, the base returns the task objects instead of waiting for
      // provisioning to finish.
      protected override bool ShouldRunAsync { get { return RunAsync; } }

      protected override void BeforeDoWork(VIConnection connection, List<VIObjectCoreInterop> moList)
      {
         // The base runs first, and the defaults below are filled in afterwards so DoWork can
         // safely read .Value.
         base.BeforeDoWork(connection, moList);

         // An explicit Provider always wins. AWS is only the default.
         if (!Provider.HasValue)
         {
            Provider = VmcProvider.AWS;
         }

         // The type is derived from the host count when not given. For example, HostCount 1 gives
         // SINGLE_NODE and HostCount 3 gives MULTI_NODE. ValidateRange already rules out 0.
         if (!SddcType.HasValue)
         {
            SddcType = HostCount > 1 ? EvteTo.VimAutomation.Vmc.Types.V1.SddcType.MULTI_NODE : EvteTo.VimAutomation.Vmc.Types.V1.SddcType.SINGLE_NODE;
         }
      }

      /// <summary>
      /// Initiate the provisioning of the an SDDC
      /// </summary>
      protected override List<TaskInterop> DoWork(VmcCmdletClient cmdletClient, List<VIObjectCoreInterop> moList)
      {
         var tasks = new List<TaskInterop>();

         string shouldProcessCaption = Strings.NewVmcSddc_DoWork_Caption;
         string shouldProcessMessage = Strings.NewVmcSddc_DoWork_ActionMessage;

         // The same message is passed as both description and warning, so -WhatIf and -Confirm
         // show identical text.
         if (ShouldProcess(shouldProcessMessage, shouldProcessMessage, shouldProcessCaption))
         {
            try {
               // In the SkipAccountLinking set, AwsAccount and AwsVpcSubnet are null and are
               // passed as they are. Outpost is optional, hence the null-conditional Id.
               TaskInterop vmcTask = cmdletClient.SddcService.NewVmcSddc(
                  mgmtSubnetCidr: ManagementSubnetCidr,
                  type: SddcType.Value,
                  hostCount: HostCount,
                  name: Name,
                  provider: Provider.Value,
                  region: Region,
                  awsAccount: AwsAccount,
                  awsVpcSubnets: AwsVpcSubnet,
                  hostType: HostType,
                  sddcSize: SddcAppliancesSize,
                  stretchedCluster: StretchedCluster,
                  outpostId: Outpost?.Id);

               // A null task is dropped, so the base never waits on it.
               if (vmcTask != null)
               {
                  tasks.Add(vmcTask);
               }
            } catch (VimException e) {
               // The service failure is reported and an empty list is returned instead of ending
               // the cmdlet.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
            }
         }

         return tasks;
      }
   }
}
