/*
 * Deserializes one SDDC group member's deployment_id and provider_assigned_id, naming each key
 * through the PropertyName argument of JsonProperty.
 */
using Newtonsoft.Json;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory
{
    /// <summary>
    /// SddcGroupMemberResponse
    /// </summary>
    [JsonObject]
    public class SddcGroupMemberResponse
    {
        [JsonProperty(PropertyName = "deployment_id")]
        public string DeploymentId { get; set; }

        [JsonProperty(PropertyName = "provider_assigned_id")]
        public string ProviderAssignedId { get; set; }
    }
}
