// Stand-in for the maker's VMC bindings: the models the VMC module reads and fills.
using System;
using System.Collections.Generic;
using evteto.vmc;

namespace evteto.vmc.model
{
   /// <summary>
   /// In this stub the read models have only getters and the request models only setters; the
   /// bindings' models have both for every field.
   /// </summary>
   public class Organization : VmcStructure
   {
      internal string id;
      internal string display_name;
      internal DateTime created;
      internal string user_id;
      internal string user_name;
      internal DateTime updated;
      internal string updated_by_user_id;
      internal string updated_by_user_name;
      internal OrgProperties properties;

      public string GetId() => id;
      public string GetDisplayName() => display_name;
      public DateTimeOffset GetCreated() => created;
      public string GetUserId() => user_id;
      public string GetUserName() => user_name;
      public DateTimeOffset GetUpdated() => updated;
      public string GetUpdatedByUserId() => updated_by_user_id;
      public string GetUpdatedByUserName() => updated_by_user_name;
      public OrgProperties GetProperties() => properties;
   }

   public class OrgProperties : VmcStructure
   {
      internal Dictionary<string, string> values;

      public Dictionary<string, string> GetValues() => values;
   }

   public class Sddc : VmcStructure
   {
      internal string id;
      internal string name;
      internal string org_id;
      internal string sddc_access_state;
      internal string account_link_state;
      internal DateTime created;
      internal string user_id;
      internal string user_name;
      internal DateTime? expiration_date;
      internal DateTime updated;
      internal string updated_by_user_id;
      internal string updated_by_user_name;
      internal string provider;
      internal string sddc_type;
      internal string sddc_state;
      internal AwsSddcResourceConfig resource_config;

      public string GetId() => id;
      public string GetName() => name;
      public string GetOrgId() => org_id;
      public string GetSddcAccessState() => sddc_access_state;
      public string GetAccountLinkState() => account_link_state;
      public DateTimeOffset GetCreated() => created;
      public string GetUserId() => user_id;
      public string GetUserName() => user_name;
      public DateTimeOffset? GetExpirationDate() => expiration_date;
      public DateTimeOffset GetUpdated() => updated;
      public string GetUpdatedByUserId() => updated_by_user_id;
      public string GetUpdatedByUserName() => updated_by_user_name;
      public string GetProvider() => provider;
      public string GetSddcType() => sddc_type;
      public string GetSddcState() => sddc_state;
      public AwsSddcResourceConfig GetResourceConfig() => resource_config;
   }

   public class AwsSddcResourceConfig : VmcStructure
   {
      internal SddcManifest sddc_manifest;
      internal SddcSize sddc_size;
      internal string region;
      internal List<AwsEsxHost> esx_hosts;
      internal string cloud_username;
      internal string cloud_password;
      internal string vc_url;
      internal string deployment_type;
      internal string nsx_api_public_endpoint_url;
      internal OutpostConfig outpost_config;
      internal List<Cluster> clusters;

      public SddcManifest GetSddcManifest() => sddc_manifest;
      public SddcSize GetSddcSize() => sddc_size;
      public string GetRegion() => region;
      public List<AwsEsxHost> GetEsxHosts() => esx_hosts;
      public string GetCloudUsername() => cloud_username;
      public string GetCloudPassword() => cloud_password;
      public string GetVcUrl() => vc_url;
      public string GetDeploymentType() => deployment_type;
      public string GetNsxApiPublicEndpointUrl() => nsx_api_public_endpoint_url;
      public OutpostConfig GetOutpostConfig() => outpost_config;
      public List<Cluster> GetClusters() => clusters;
   }

   public class SddcManifest : VmcStructure
   {
      internal string vmc_version;

      public string GetVmcVersion() => vmc_version;
   }

   public class SddcSize : VmcStructure
   {
      internal string vc_size;

      public string GetVcSize() => vc_size;
   }

   public class OutpostConfig : VmcStructure
   {
      internal string outpost_id;

      public string GetOutpostId() => outpost_id;
   }

   public class AwsEsxHost : VmcStructure
   {
      internal string esx_id;
      internal string esx_state;
      /// <summary>
      /// In this stub hostname is read from the wire but has no getter, unlike the bindings, which
      /// expose every field.
      /// </summary>
      internal string hostname;

      public string GetEsxId() => esx_id;
      public string GetEsxState() => esx_state;
   }

   public class Cluster : VmcStructure
   {
      internal string cluster_id;
      internal string cluster_name;
      internal long? host_cpu_cores_count;
      internal string cluster_state;
      internal List<AwsEsxHost> esx_host_list;

      public string GetClusterId() => cluster_id;
      public string GetClusterName() => cluster_name;
      public long? GetHostCpuCoresCount() => host_cpu_cores_count;
      public string GetClusterState() => cluster_state;
      public List<AwsEsxHost> GetEsxHostList() => esx_host_list;
   }

   public class ClusterConfig : VmcStructure
   {
      internal long num_hosts;
      internal long? host_cpu_cores_count;
      /// <summary>
      /// In this stub host_instance_type has no setter, unlike the bindings, where every field can
      /// be set.
      /// </summary>
      internal string host_instance_type;

      public void SetNumHosts(long numHosts) => num_hosts = numHosts;
      public void SetHostCpuCoresCount(long? count) => host_cpu_cores_count = count;
   }

   public class AwsSddcConfig : VmcStructure
   {
      internal string name;
      internal long num_hosts;
      internal string sddc_type;
      internal string size;
      internal string deployment_type;
      internal string provider;
      internal string region;
      internal string vpc_cidr;
      internal List<AccountLinkSddcConfig> account_link_sddc_config;
      internal AccountLinkConfig account_link_config;
      internal string outpost_id;
      /// <summary>
      /// In this stub host_instance_type has no setter, unlike the bindings, where every field can
      /// be set.
      /// </summary>
      internal string host_instance_type;

      public void SetName(string name) => this.name = name;
      public void SetNumHosts(long numHosts) => num_hosts = numHosts;
      public void SetSddcType(string sddcType) => sddc_type = sddcType;
      public void SetSize(string size) => this.size = size;
      public void SetDeploymentType(string deploymentType) => deployment_type = deploymentType;
      public void SetProvider(string provider) => this.provider = provider;
      public void SetRegion(string region) => this.region = region;
      public void SetVpcCidr(string vpcCidr) => vpc_cidr = vpcCidr;
      public void SetAccountLinkSddcConfig(List<AccountLinkSddcConfig> configs) => account_link_sddc_config = configs;
      public void SetAccountLinkConfig(AccountLinkConfig config) => account_link_config = config;
      public void SetOutpostId(string outpostId) => outpost_id = outpostId;
   }

   public class AccountLinkSddcConfig : VmcStructure
   {
      internal string connected_account_id;
      internal List<string> customer_subnet_ids;

      public void SetConnectedAccountId(string id) => connected_account_id = id;
      public void SetCustomerSubnetIds(List<string> ids) => customer_subnet_ids = ids;
   }

   public class AccountLinkConfig : VmcStructure
   {
      internal bool? delay_account_link;

      public void SetDelayAccountLink(bool? delay) => delay_account_link = delay;
   }

   public class EsxConfig : VmcStructure
   {
      internal long num_hosts;
      internal string cluster_id;

      public void SetNumHosts(long numHosts) => num_hosts = numHosts;
      public void SetClusterId(string clusterId) => cluster_id = clusterId;
   }

   public class SddcPatchRequest : VmcStructure
   {
      internal string name;

      public void SetName(string name) => this.name = name;
   }

   public class Task : VmcTask { }

   public class AwsCustomerConnectedAccount : VmcStructure
   {
      internal string id;
      internal string user_name;
      internal string account_number;
      internal string cf_stack_name;
      internal string state;

      public string GetId() => id;
      public string GetUserName() => user_name;
      public string GetAccountNumber() => account_number;
      public string GetCfStackName() => cf_stack_name;
      public string GetState() => state;
   }

   public class AwsCompatibleSubnets : VmcStructure
   {
      internal Dictionary<string, VpcInfoSubnets> vpc_map;

      public Dictionary<string, VpcInfoSubnets> GetVpcMap() => vpc_map;
   }

   public class VpcInfoSubnets : VmcStructure
   {
      internal string vpc_id;
      internal string description;
      internal string cidr_block;
      internal List<SubnetInfo> subnets;

      public string GetVpcId() => vpc_id;
      public string GetDescription() => description;
      public string GetCidrBlock() => cidr_block;
      public List<SubnetInfo> GetSubnets() => subnets;
   }

   public class SubnetInfo : VmcStructure
   {
      internal string subnet_id;
      internal string subnet_cidr_block;
      internal bool? compatible;

      public string GetSubnetId() => subnet_id;
      public string GetSubnetCidrBlock() => subnet_cidr_block;
      public bool? GetCompatible() => compatible;
   }
}

namespace evteto.vmc.draas.model
{
   public class SiteRecovery : VmcStructure
   {
      internal string id;
      internal string user_id;
      internal string user_name;
      internal DateTime created;
      internal DateTime updated;
      internal string updated_by_user_id;
      internal string updated_by_user_name;
      internal long version;
      internal string site_recovery_state;
      internal string draas_h5_url;
      internal SiteRecoveryNode vr_node;
      internal List<SrmNode> srm_nodes;

      public const string SITE_RECOVERY_STATE_ACTIVATED = "ACTIVATED";

      public string GetId() => id;
      public string GetUserId() => user_id;
      public string GetUserName() => user_name;
      public DateTimeOffset GetCreated() => created;
      public DateTimeOffset GetUpdated() => updated;
      public string GetUpdatedByUserId() => updated_by_user_id;
      public string GetUpdatedByUserName() => updated_by_user_name;
      public long GetVersion() => version;
      public string GetSiteRecoveryState() => site_recovery_state;
      public string GetDraasH5Url() => draas_h5_url;
      public SiteRecoveryNode GetVrNode() => vr_node;
      public List<SrmNode> GetSrmNodes() => srm_nodes;
   }

   public class SiteRecoveryNode : VmcStructure
   {
      internal string id;
      internal string hostname;
      internal string ip_address;
      internal string type;
      internal string state;
      internal string vm_moref_id;

      public string GetId() => id;
      public string GetHostname() => hostname;
      public string GetIpAddress() => ip_address;
      public string Get_Type() => type;
      public string GetState() => state;
      public string GetVmMorefId() => vm_moref_id;
   }

   public class SrmNode : SiteRecoveryNode
   {
      internal string srm_extension_key;
      internal string srm_extension_key_suffix;

      public string GetSrmExtensionKey() => srm_extension_key;
      public string GetSrmExtensionKeySuffix() => srm_extension_key_suffix;
   }

   public class ActivateSiteRecoveryConfig : VmcStructure
   {
      internal string srm_extension_key_suffix;

      public void SetSrmExtensionKeySuffix(string suffix) => srm_extension_key_suffix = suffix;
   }

   public class ProvisionSrmConfig : VmcStructure
   {
      internal string srm_extension_key_suffix;

      public void SetSrmExtensionKeySuffix(string suffix) => srm_extension_key_suffix = suffix;
   }

   public class Task : VmcTask { }
}

namespace evteto.model
{
   public class Task : VmcTask { }

   public class EdrsPolicy : VmcStructure
   {
      internal bool? enable_edrs;
      internal long? max_hosts;
      internal long? min_hosts;
      internal string policy_type;
      internal EdrsPolicyOptionsOverrides edrs_policy_options_overrides;

      public bool GetEnableEdrs() => enable_edrs ?? false;
      public void SetEnableEdrs(bool enable) => enable_edrs = enable;
      public long? GetMaxHosts() => max_hosts;
      public void SetMaxHosts(long? maxHosts) => max_hosts = maxHosts;
      public long? GetMinHosts() => min_hosts;
      public void SetMinHosts(long? minHosts) => min_hosts = minHosts;
      public string GetPolicyType() => policy_type;
      public void SetPolicyType(string policyType) => policy_type = policyType;
      public EdrsPolicyOptionsOverrides GetEdrsPolicyOptionsOverrides() => edrs_policy_options_overrides;
      public void SetEdrsPolicyOptionsOverrides(EdrsPolicyOptionsOverrides overrides) => edrs_policy_options_overrides = overrides;
   }

   public class EdrsPolicyOptionsOverrides : VmcStructure
   {
      internal long? scale_up_host_increment;

      public long? GetScaleUpHostIncrement() => scale_up_host_increment;
      public void SetScaleUpHostIncrement(long? increment) => scale_up_host_increment = increment;
   }
}
