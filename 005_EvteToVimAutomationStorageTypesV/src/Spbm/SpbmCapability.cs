using System;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    /// <summary>
    /// One capability a storage policy rule can test, from a provider namespace. Only capabilities
    /// with a CompatibleNamespace listed can be used together.
    /// </summary>
    public interface SpbmCapability : StorageObject
    {
        string Namespace { get; }

        string Category { get; }

        string Description { get; }

        string FriendlyName { get; }

        SpbmLineOfServiceType SpbmLineOfServiceType { get; }

        /// <summary>
        /// Names the other namespaces this capability may be combined with in one rule set.
        /// </summary>
        string[] CompatibleNamespace { get; }

        /// <summary>
        /// Type of the allowed value collection of any of the as those described in ValueType. If null,
        /// the capability does not allow the definition of a set of values.
        /// </summary>
        Type ValueCollectionType { get; }

        /// <summary>
        /// The allow type of value of this capability.
        /// If either valueType or the set type in valueCollectionType is any of the following:
        /// int, string, boolean, long, double, datetime, binary or KeyValue, it is primitive.
        /// Otherwise, it is a user-defined type and should be defined in the metadata properties.
        /// </summary>
        Type ValueType { get; }

        /// <summary>
        /// The indication whether a capability is mandatory or not.
        /// </summary>
        bool Mandatory { get; }

        /// <summary>
        /// The allowed value of this capability.
        /// If either valueType or the set type in valueCollectionType is any of the following:
        /// int, string, boolean, long, double, datetime, binary or KeyValue, it is primitive.
        /// Otherwise, it is a user-defined type and should be defined in the metadata properties.
        /// </summary>
        object AllowedValue { get; }

        /// <summary>
        /// The default value of the capability if the allowed value is not stated in the Rule
        /// </summary>
        object DefaultValue { get; }

        /// <summary>
        /// The indication whether the max value specified in the allowed range value of the
        /// capability satisfies the user's need.
        /// </summary>
        bool? Hint { get; }

        /// <summary>
        /// The indication whether multiple constraints can be stated on the capability
        /// </summary>
        bool? AllowMultipleConstraints { get; }

        /// <summary>
        /// Key to fetch the unit of the capability
        /// </summary>
        string KeyId { get; }
    }
}
