using Newtonsoft.Json;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Network
{
    /// <summary>
    /// JSON model of one network connectivity config; with null-ignoring deserialization, members
    /// missing from the response stay null.
    /// </summary>
    public class SddcGroupNetworkConfigResponse
    {
        /// <summary>
        /// The unique ID for the network connectivity config. 
        /// CSP allocates the identifier when the service creates the config. 
        /// The service does not change the ID during the lifetime of the config.
        /// </summary>
        [JsonProperty(PropertyName = @"id")]
        public string Id { get; set; }

        /// <summary>
        /// The SDDC Group ID. CSP allocates the identifier when the service creates the SDDC group. 
        /// The service does not change the ID during the lifetime of the SDDC group.
        /// </summary>
        [JsonProperty(PropertyName = @"group_id")]
        public string GroupId { get; set; }

        /// <summary>
        /// The human-readable name for the config.
        /// </summary>
        [JsonProperty(PropertyName = @"name")]
        public string Name { get; set; }

        /// <summary>
        /// The organization identifier.
        /// </summary>
        [JsonProperty(PropertyName = @"org_id")]
        public string OrgId { get; set; }

        /// <summary>
        /// The version indicates the current lifecycle of the entity.
        /// </summary>
        [JsonProperty(PropertyName = @"version")]
        public Version Version { get; set; }

        /// <summary>
        /// The network connectivity config state and status. 
        /// Includes detailed progress messages when the state is PENDING.
        /// </summary>
        [JsonProperty(PropertyName = @"state")]
        public State State { get; set; }

        /// <summary>
        /// Creator of the network connectivity config.
        /// </summary>
        [JsonProperty(PropertyName = @"creator")]
        public Creator Creator { get; set; }

        /// <summary>
        /// Last updater of the network connectivity config.
        /// </summary>
        [JsonProperty(PropertyName = @"updater")]
        public Updater Updater { get; set; }

        /// <summary>
        /// The creator name of the network connectivity config.
        /// </summary>
        [JsonProperty(PropertyName = @"internal_creator")]
        public InternalCreator InternalCreator { get; set; }

        /// <summary>
        /// Model describing network configuration for an SDDC Group.
        /// </summary>
        [JsonProperty(PropertyName = @"traits")]
        public Traits Traits { get; set; }
    }
}
