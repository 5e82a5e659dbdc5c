/*
 * Extends the base trait with the provider_assigned_group_id string and the sddcs list, each Sddc
 * giving deployment id, SDDC id, region and state string.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;


namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Network
{
    public class AwsRealizedSddcConnectivityTrait : AwsConnectivityBaseTrait
    {
        [JsonProperty("provider_assigned_group_id")]
        public String ProviderAssignedGroupId { get; set; }

        [JsonProperty("sddcs")]
        public List<Sddc> Sddcs { get; set; }
    }
}
