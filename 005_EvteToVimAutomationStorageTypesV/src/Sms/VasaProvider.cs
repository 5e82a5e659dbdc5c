/*
 * Describes a VASA provider: identity, namespace, URL, versions, status, supported profiles and
 * provider type. LastSyncTime is a nullable DateTime, so callers must allow for no value.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Sms
{
    public interface VasaProvider: StorageObject
    {
        string Description { get; }

        DateTime? LastSyncTime { get; }

        string Namespace { get; }

        string ProviderId { get; }

        string Status { get; }

        VasaProviderProfileType[] SupportedProviderProfile { get; }

        string Url { get; }

        string VasaVersion { get; }

        string Version { get; }

        VasaProviderType ProviderType { get; }
    }
}
