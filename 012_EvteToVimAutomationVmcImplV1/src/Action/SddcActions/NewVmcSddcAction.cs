using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Common.Util10;
using EvteTo.VimAutomation.Common.Util10.Util;
using EvteTo.VimAutomation.Vmc.Impl.Resources;
using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Types.V1;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.Enums;
using VM = evteto.vmc.model;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Vmc.Impl.V1.Utils;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.SddcActions
{
   /// <summary>
   /// Builds an AWS-style SDDC configuration from cmdlet input and asks the contract to create the
   /// SDDC, returning the creation as a task.
   /// </summary>
   public class NewVmcSddcAction
   {
      private const string SINGLEAZ_DEPLOYMENT_TYPE = "SingleAZ";
      private const string MULTIAZ_DEPLOYMENT_TYPE = "MultiAZ";
      private const string ONE_NODE_SDDC_TYPE = "1NODE";

      private readonly INewVmcSddcActionContract _contract;

      public NewVmcSddcAction(INewVmcSddcActionContract contract)
      {
         _contract = contract ?? throw new ArgumentNullException(nameof(contract));
      }

      /// <summary>
      /// Create new VMC SDDC
      /// </summary>
      /// <param name="organization">Organization which the SDDC will be added</param>
      /// <param name="managementSubnetCidr">Net range to gain IP address for newly created hosts. <see cref="System.Net.IPAddress"/> </param>
      /// <param name="sddcType">Type of SDDC to be provisioned</param>
      /// <param name="hostCount">Number of hosts to add to newly created SDDC</param>
      /// <param name="name">Name of the SDDC</param>
      /// <param name="provider">Provider ID ("AWS" or "MSFT")</param>
      /// <param name="awsAccount">AWSAccount to which SDDC will be connected to</param>
      /// <param name="awsVpcSubnets">Subnets on customer side which will be connected as Compute Gateway</param>
      /// <param name="hostType">Type of hosts which will be provisioned on top the SDDC</param>
      /// <param name="sddcAppliancesSize">Type of SDDC, size of the SDDC appliances</param>
      /// <param name="isStrechCluster">Whether to create new SDDC with stretched cluster</param>
      /// <param name="outpostId">ID of the AWS Outpost on which the the SDDC will be deployed</param>
      /// <returns>Common V1 Task which represent the operation</returns>
      public TaskInterop NewVmcSddc(string organization, string managementSubnetCidr, SddcType sddcType, int hostCount,
          string name, VmcProvider provider, string region, AwsAccount awsAccount, AwsVpcSubnet[] awsVpcSubnet,
          VmcHostTypeEnum? hostType, VmcSddcSizeEnum sddcAppliancesSize, bool isStrechCluster, string outpostId)
      {
         ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));
         ParameterValidator.ValidateNotNullOrEmpty(name, nameof(name));
         ParameterValidator.ValidateNotNullOrEmpty(region, nameof(region));
         ParameterValidator.ValidateNotNullOrEmpty(provider, nameof(provider));
         // Unknown is a valid enum value that still passes the not-null check, so it is rejected
         // here explicitly.
         if(provider == VmcProvider.Unknown)
         {
            throw new ArgumentException("Parameter provider is mandatory and should not be 'Unknown'.");
         }

         var progressDescription = string.Format(Strings.NewVmcSddc_ProgressDescription, name);
         // A given outpost id is first resolved through the contract; a null id skips that call
         // and leaves the outpost unset.
         string awsOutpostId = outpostId != null ? _contract.GetAwsOutpostId(outpostId) : null;

         var sddcConfig = CreateAwsSddcConfig(managementSubnetCidr, sddcType, hostCount, name, provider, region, awsAccount,
             awsVpcSubnet, sddcAppliancesSize, isStrechCluster, awsOutpostId);
         
         try
         {
            // A null hostType is still passed to ToApiHostType, which decides what the request
            // carries in that case.
            return _contract.ToVmcTask(_contract.NewVmcSddc(organization, sddcConfig, hostType.ToApiHostType()), progressDescription);
         }
         catch (Exception e)
         {
            throw e.ToCisException("Vmc_NewVmcSddcCluster");
         }
      }

      /// <summary>
      /// Create new VMC SDDC
      /// </summary>
      /// <param name="organization">Organization which the SDDC will be added</param>
      /// <param name="managementSubnetCidr">Net range to gain IP address for newly created hosts. <see cref="System.Net.IPAddress"/> </param>
      /// <param name="sddcType">Type of SDDC to be provisioned</param>
      /// <param name="hostCount">Number of hosts to add to newly created SDDC</param>
      /// <param name="name">Name of the SDDC</param>
      /// <param name="provider">Provider ID ("AWS" or "MSFT")</param>
      /// <param name="awsAccount">AWSAccount to which SDDC will be connected to</param>
      /// <param name="awsVpcSubnets">Subnets on customer side which will be connected as Compute Gateway</param>
      /// <param name="hostType">Type of hosts which will be provisioned on top the SDDC</param>
      /// <param name="sddcAppliancesSize">Type of SDDC, size of the SDDC appliances</param>
      /// <param name="isStrechCluster">Whether to create new SDDC with stretched cluster</param>
      /// <returns>Common V1 Task which represent the operation</returns>
      [Obsolete("Use the overload with outpostId")]
      public TaskInterop NewVmcSddc(string organization, string managementSubnetCidr, SddcType sddcType, int hostCount,
          string name, VmcProvider provider, string region, AwsAccount awsAccount, AwsVpcSubnet[] awsVpcSubnet,
          VmcHostTypeEnum? hostType, VmcSddcSizeEnum sddcAppliancesSize, bool isStrechCluster)
      {
         // Forwards with no outpost, so the SDDC is created exactly as with the newer overload and
         // a null outpostId.
         return NewVmcSddc(organization, managementSubnetCidr, sddcType, hostCount, name, provider, region, awsAccount, awsVpcSubnet, hostType, sddcAppliancesSize, isStrechCluster, null);
      }


      /// <summary>
      /// Create new VMC SDDC
      /// </summary>
      /// <param name="organization">Organization which the SDDC will be added</param>
      /// <param name="managementSubnetCidr">Net range to gain IP address for newly created hosts. <see cref="System.Net.IPAddress"/> </param>
      /// <param name="sddcType">Type of SDDC to be provisioned</param>
      /// <param name="hostCount">Number of hosts to add to newly created SDDC</param>
      /// <param name="name">Name of the SDDC</param>
      /// <param name="provider">Provider ID ("AWS" or "MSFT")</param>
      /// <param name="awsAccount">AWSAccount to which SDDC will be connected to</param>
      /// <param name="awsVpcSubnet">Subnet on customer side which will be connected as Compute Gateway, if user is not multi linked</param>
      /// <param name="hostType">Type of hosts which will be provisioned on top the SDDC</param>
      /// <returns>Common V1 Task which represent the operation</returns>
      [Obsolete("Use the overload that accepts sddcAppliancesSize and isStrechCluster")]
      public TaskInterop NewVmcSddc(string organization, string managementSubnetCidr, SddcType sddcType, int hostCount, string name,
         VmcProvider provider, string region, AwsAccount awsAccount, AwsVpcSubnet awsVpcSubnet, VmcHostTypeEnum? hostType)
      {
         ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));
         ParameterValidator.ValidateNotNullOrEmpty(name, nameof(name));
         ParameterValidator.ValidateNotNullOrEmpty(region, nameof(region));
         ParameterValidator.ValidateNotNullOrEmpty(provider, nameof(provider));
         if(provider == VmcProvider.Unknown)
         {
            throw new ArgumentException("Parameter provider is mandatory and should not be 'Unknown'.");
         }

         // This overload always uses a Medium appliance size, a single availability zone and no
         // outpost, and wraps the one subnet in an array.
         var sddcConfig = CreateAwsSddcConfig(managementSubnetCidr, sddcType, hostCount, name, provider, region, awsAccount,
             awsVpcSubnet != null ? new AwsVpcSubnet[] { awsVpcSubnet } : null, VmcSddcSizeEnum.Medium, false, null);

         try
         {
            return _contract.ToVmcTask(_contract.NewVmcSddc(organization, sddcConfig, hostType.ToApiHostType()), null);
         }
         catch (Exception e)
         {
            throw e.ToCisException("Vmc_NewVmcSddcCluster");
         }
      }

      /// <summary>
      /// Only the one-node type sets an SDDC type explicitly; every other SddcType value leaves it
      /// unset for the service to pick.
      /// </summary>
      private static VM.AwsSddcConfig CreateAwsSddcConfig(string managementSubnetCidr, SddcType sddcType, int hostCount,
                                                        string name, VmcProvider provider, string region, AwsAccount awsAccount,
                                                        AwsVpcSubnet[] awsVpcSubnet, VmcSddcSizeEnum sddcAppliancesSize,
                                                        bool isStrechCluster, string outpostId)
      {
         var sddcConfig = new VM.AwsSddcConfig();

         sddcConfig.SetName(name);
         sddcConfig.SetNumHosts(hostCount);
         if (sddcType == SddcType.OneNodeSddc)
         {
            sddcConfig.SetSddcType(ONE_NODE_SDDC_TYPE);
         }
         // The enum name is sent as it is, while the provider name is upper-cased, so Aws is sent
         // as "AWS".
         sddcConfig.SetSize(sddcAppliancesSize.ToString());
         // A stretched cluster maps to "MultiAZ" and any other request to "SingleAZ"; the
         // deployment type is always set.
         string deploymentType = isStrechCluster ? MULTIAZ_DEPLOYMENT_TYPE : SINGLEAZ_DEPLOYMENT_TYPE;
         sddcConfig.SetDeploymentType(deploymentType);
         sddcConfig.SetProvider(provider.ToString().ToUpperInvariant());
         sddcConfig.SetRegion(region);
         if (managementSubnetCidr != null)
         {
            sddcConfig.SetVpcCidr(managementSubnetCidr);
         }

         // User is multi-linked, so account and subnets are provided.
         if (awsAccount != null && awsVpcSubnet != null)
         {
            var accountLinkConfig = new VM.AccountLinkSddcConfig();
            accountLinkConfig.SetConnectedAccountId(awsAccount.Id);
            // Every subnet id is copied as it is, so a null entry in the array throws here,
            // outside the try block of the caller.
            var subnetIds = awsVpcSubnet.Select(s => s.Id).ToList();
            accountLinkConfig.SetCustomerSubnetIds(subnetIds);
            sddcConfig.SetAccountLinkSddcConfig(new List<VM.AccountLinkSddcConfig> { accountLinkConfig });
         }
         else
         {
            // User is not multi link, so we will delay account link.
            
            var accountLinkConfig = new VM.AccountLinkConfig();
            accountLinkConfig.SetDelayAccountLink(true);
            sddcConfig.SetAccountLinkConfig(accountLinkConfig);
         }

         if (!string.IsNullOrEmpty(outpostId))
         {
            sddcConfig.SetOutpostId(outpostId);
         }

         return sddcConfig;
      }

      public interface INewVmcSddcActionContract : IVmcTaskConverter
      {
         VM.Task NewVmcSddc(string organization, VM.AwsSddcConfig config, string hostType);
         string GetAwsOutpostId(string outpostId);
      }
   }
}
