/*
 * Describes one SDDC group as the inventory API returns it, read with Newtonsoft.Json from
 * snake_case keys. The root type nests DeploymentType, a State with its NameMessage, Creator and
 * Updater audit records, and a Membership of included and excluded GroupMember entries.
 * SddcGroupListInventoryResponse carries a list of these roots. Creator, Updater and State also
 * exist in the Network namespace with other shapes, so the using directives of a consuming file
 * decide which one a name binds to.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory
{
    /// <summary>
    /// SddcGroupInventoryResponse
    /// </summary>
    public class SddcGroupInventoryResponse
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("org_id")]
        public string OrgId { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("deployment_type")]
        public DeploymentType DeploymentType { get; set; }

        [JsonProperty("state")]
        public State State { get; set; }

        [JsonProperty("creator")]
        public Creator Creator { get; set; }

        [JsonProperty("updater")]
        public Updater Updater { get; set; }

        /// <summary>
        /// Reuses Creator, so it has the same four keys, including the nullable timestamp.
        /// </summary>
        [JsonProperty("internal_creator")]
        public Creator InternalCreator { get; set; }

        /// <summary>
        /// Included and Excluded are separate lists, and an absent key leaves its list null rather
        /// than empty.
        /// </summary>
        [JsonProperty("membership")]
        public Membership Membership { get; set; }
    }

    /// <summary>
    /// DeploymentType
    /// </summary>
    public class DeploymentType
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        /// <summary>
        /// Named DeploymentTypeDeploymentType because a C# member cannot share the name of its
        /// enclosing class; the JSON key is still deployment_type.
        /// </summary>
        [JsonProperty("deployment_type")]
        public string DeploymentTypeDeploymentType { get; set; }

        [JsonProperty("provider_type")]
        public string ProviderType { get; set; }

        [JsonProperty("provider_name")]
        public string ProviderName { get; set; }

        [JsonProperty("provider_code")]
        public string ProviderCode { get; set; }

        [JsonProperty("configuration_type")]
        public string ConfigurationType { get; set; }

        [JsonProperty("provider_internal_type")]
        public string ProviderInternalType { get; set; }
    }

    /// <summary>
    /// Membership
    /// </summary>
    public class Membership
    {
        [JsonProperty("included")]
        public List<GroupMember> Included { get; set; }

        [JsonProperty("excluded")]
        public List<GroupMember> Excluded { get; set; }
    }

    /// <summary>
    /// GroupMember
    /// </summary>
    public class GroupMember
    {
        /// <summary>
        /// Has the same two keys as SddcGroupMemberResponse but is a separate type, so values do
        /// not convert between them.
        /// </summary>
        [JsonProperty("deployment_id")]
        public string DeploymentId { get; set; }

        [JsonProperty("provider_assigned_id")]
        public string ProviderAssignedId { get; set; }
    }

    /// <summary>
    /// Creator
    /// </summary>
    public class Creator
    {
        [JsonProperty("user_name")]
        public string UserName { get; set; }

        [JsonProperty("user_id")]
        public string UserId { get; set; }

        [JsonProperty("client_id")]
        public string ClientId { get; set; }

        /// <summary>
        /// Nullable, so a JSON null gives null here; the Network namespace Creator uses a
        /// non-nullable DateTimeOffset, which cannot hold null.
        /// </summary>
        [JsonProperty("timestamp")]
        public DateTimeOffset? Timestamp { get; set; }
    }

    /// <summary>
    /// Updater
    /// </summary>
    public class Updater
    {
        /// <summary>
        /// Same four keys and types as Creator, kept as its own class for the updater key.
        /// </summary>
        [JsonProperty("user_name")]
        public string UserName { get; set; }

        [JsonProperty("user_id")]
        public string UserId { get; set; }

        [JsonProperty("client_id")]
        public string ClientId { get; set; }

        [JsonProperty("timestamp")]
        public DateTimeOffset? Timestamp { get; set; }
    }

    /// <summary>
    /// State
    /// </summary>
    public class State
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("display_name")]
        public string DisplayName { get; set; }

        /// <summary>
        /// Nested message details for the state, all plain strings passed through as sent.
        /// </summary>
        [JsonProperty("name_message")]
        public NameMessage NameMessage { get; set; }
    }

    /// <summary>
    /// NameMessage
    /// </summary>
    public class NameMessage
    {
        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("default_message")]
        public string DefaultMessage { get; set; }

        [JsonProperty("product_name")]
        public string ProductName { get; set; }

        [JsonProperty("product_version")]
        public string ProductVersion { get; set; }

        [JsonProperty("component")]
        public string Component { get; set; }

        [JsonProperty("message_key")]
        public string MessageKey { get; set; }
    }
}
