/*
 * Translates between the SPBM server's proxy objects and this module's storage objects, in both
 * directions. Server object refs and placement hubs map to and from inventory ids through
 * MoHelper. Capability schemas become capability objects, and
 * GetCapabilityDictionaryKeyFromCapability gives the same namespace.capability.property key that
 * the rule readers look up. On reading, each sub profile's instances split into components, common
 * rules and rule sets; on writing, GetConstraintsProxy appends the common rules and components to
 * every sub profile. The validation helpers check rule sets and specs, and the fault helpers turn
 * server faults into errors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text.RegularExpressions;
using EvteTo.Spbm.Views;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Impl.V1.Spbm;
using EvteTo.VimAutomation.Storage.Impl.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Tagging;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
using MoHelper = EvteTo.VimAutomation.ViCore.Util10.MoHelper;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Utils
{
   /// <summary>
   /// Converts between the SPBM server's objects and the storage policy objects of this module.
   /// A rule set is one sub profile; the common rules (those of I/O filter data services) and the
   /// data service components stand in every sub profile, where the datastore matching ignores
   /// them, and are gathered back from them.
   /// </summary>
   internal static class PbmProxyObjectHelper
   {
      /// <summary>
      /// Resource type put in every create spec.
      /// </summary>
      private const string ResourceType = "STORAGE";
      /// <summary>
      /// Category of every policy that GetCreateSpecProxy builds.
      /// </summary>
      private const string RequirementCategory = "REQUIREMENT";
      /// <summary>
      /// Namespace of tag-based capabilities; their capability id is the tag category name.
      /// </summary>
      private const string TagNamespace = "http://www.evteto.com/storage/tag";
      /// <summary>
      /// Property id of a tag rule, with the category name filled in for {0}.
      /// </summary>
      private const string TagPropertyFormat = "com.evteto.storage.tag.{0}.property";
      /// <summary>
      /// Namespace of data service component instances; their capability id, property id and value
      /// are all the component id.
      /// </summary>
      private const string DataServiceNamespace = "com.evteto.storageprofile.dataservice";
      /// <summary>
      /// Operator text that marks a tag rule as negated, both when read and when written.
      /// </summary>
      private const string NotOperator = "NOT";
      /// <summary>
      /// Longest policy name that ValidateStoragePolicySpec accepts.
      /// </summary>
      private const int MaxPolicyNameLength = 80;

      #region Server objects and placement hubs

      /// <summary>
      /// Builds the server's reference for a hard disk, a VM or template, or a datastore; any other
      /// entity raises an unsupported-entity error that names it.
      /// </summary>
      internal static PbmServerObjectRef GetProxyFromServerObject(VIObject entity)
      {
         string type, value;
         if (entity is HardDisk)
         {
            // A disk id is the VM id, a slash and the device key, for example
            // "VirtualMachine-vm-1/2000"; the server names it "vm-1:2000".
            int slash = entity.Id.LastIndexOf('/');
            // Cutting at the last slash leaves the VM id, whose value part is the server's VM key.
            MoHelper.GetTypeAndValueById(entity.Id.Remove(slash), out type, out value);
            return new PbmServerObjectRef { ObjectType = "virtualDiskId", Key = value + ":" + entity.Id.Substring(slash + 1) };
         }
         MoHelper.GetTypeAndValueById(entity.Id, out type, out value);
         // Templates share the virtualMachine object type with VMs.
         if (entity is VirtualMachine || entity is Template)
         {
            return new PbmServerObjectRef { ObjectType = "virtualMachine", Key = value };
         }
         if (entity is Datastore)
         {
            return new PbmServerObjectRef { ObjectType = "datastore", Key = value };
         }
         throw new VimException("Spbm_Impl_ComplianceServiceImpl_UnsupportedEntity", ErrorCategory.InvalidArgument,
            string.Format(Strings.Spbm_Impl_ComplianceServiceImpl_UnsupportedEntity, entity.Name), VimExceptionSeverity.Error);
      }

      /// <summary>
      /// Returns null for a server object of a kind that has no client object here.
      /// </summary>
      internal static VIObjectInterop GetServerObjectFromProxy(StorageClientImpl client, PbmServerObjectRef serverObject)
      {
         var inventory = client.VIClient.InventoryService;
         // The object type decides which service resolves the key and how the key is read.
         switch (serverObject.ObjectType)
         {
            case "virtualMachine":
            // A VM-and-disks ref resolves to the VM alone.
            case "virtualMachineAndDisks":
               return inventory.CreateLazyVM(MoHelper.GetIdByTypeAndValue("VirtualMachine", serverObject.Key));
            case "virtualDiskId":
               // Reverses GetProxyFromServerObject: "vm-1:2000" splits into the VM value "vm-1"
               // and the device key "2000".
               var key = serverObject.Key.Split(':');
               var vm = inventory.CreateLazyVM(MoHelper.GetIdByTypeAndValue("VirtualMachine", key[0]));
               // The disk is looked up under the VM's uid by the id "VM id/device key"; no match
               // gives null.
               return client.VIClient.VirtualDeviceService.GetVirtualHardDisk(new[] { vm.Uid }, null,
                  new[] { vm.Id + "/" + key[1] }, null, null, null, null, null).FirstOrDefault();
            case "datastore":
               // The datastore is read by its rebuilt id; FirstOrDefault gives null when it is not
               // found.
               return client.VIClient.StorageService.GetDatastoreStream(null, null,
                  new[] { MoHelper.GetIdByTypeAndValue("Datastore", serverObject.Key) }, false).FirstOrDefault();
            // Object types not listed give null rather than an error, so callers must expect null.
            default:
               return null;
         }
      }

      internal static PbmPlacementHub GetProxyFromStorageHub(StorageResource storageHub)
      {
         string type, value;
         // The hub type is whatever type the resource's id names, and the hub id is the id's value
         // part.
         MoHelper.GetTypeAndValueById(storageHub.Id, out type, out value);
         return new PbmPlacementHub { HubType = type, HubId = value };
      }

      internal static IEnumerable<PbmPlacementHub> GetProxyFromStorageHubs(IEnumerable<StorageResource> storageHubs)
      {
         // Select is lazy, so each resource is converted only when the result is enumerated.
         return storageHubs.Select(GetProxyFromStorageHub);
      }

      internal static StorageResourceInterop GetStorageHubFromProxy(StorageClientImpl client, PbmPlacementHub hub)
      {
         // Rebuilds the id from hub type and hub id and reads it through the datastore stream;
         // null when nothing matches.
         return client.VIClient.StorageService.GetDatastoreStream(null, null,
            new[] { MoHelper.GetIdByTypeAndValue(hub.HubType, hub.HubId) }, false).FirstOrDefault();
      }

      /// <summary>
      /// The id that the replication group objects of this module carry.
      /// </summary>
      internal static string GetReplicationGroupIdFromProxy(EvteTo.Vim.ReplicationGroupId groupId)
      {
         // Both the fault domain id and the device group id go into the id, so the pair identifies
         // the group.
         return SpbmReplicationGroupImpl.GetReplicationGroupId(groupId.FaultDomainId.Id, groupId.DeviceGroupId.Id);
      }

      /// <summary>
      /// Returns null when the server object has no client object here.
      /// </summary>
      internal static SpbmEntityConfigurationInterop GetComplianceResultFromProxy(StorageClientImpl client, PbmComplianceResult result)
      {
         // Null for server objects with no client counterpart; then neither branch below matches
         // and null is returned.
         var entity = GetServerObjectFromProxy(client, result.Entity);
         // The policy carries only its unique id and connection; a result without a profile gives
         // no policy.
         var policy = result.Profile == null ? null : new SpbmStoragePolicyImpl(result.Profile.UniqueId, client.VIClient.ConnectionId);
         SpbmComplianceStatusType status;
         // Status text is parsed ignoring case; unrecognized text falls back to unknown.
         if (!Enum.TryParse(result.ComplianceStatus, true, out status))
         {
            status = SpbmComplianceStatusType.unknown;
         }
         // An unset check time, the DateTime default, becomes null.
         DateTime? timeOfCheck = result.CheckTime == default(DateTime) ? (DateTime?)null : result.CheckTime;
         // Only VMs and hard disks get configuration objects; a datastore entity matches neither
         // branch and gives null.
         if (entity is VirtualMachine)
         {
            return new SpbmVMConfigurationImpl(client, false, timeOfCheck, status, (VirtualMachine)entity, policy);
         }
         if (entity is HardDisk)
         {
            return new SpbmHardDiskConfigurationImpl(client, false, timeOfCheck, status, (HardDisk)entity, policy);
         }
         return null;
      }

      #endregion

      #region Capabilities

      internal static string GetCapabilityDictionaryKeyFromCapability(SpbmCapabilityInterop capability)
      {
         // Same key format as GetCapabilityKey, so capabilities put in a dictionary under it are
         // found by GetRulesFromProxy.
         return GetCapabilityKey(capability.Namespace, capability.CapabilityId(), capability.PropertyId());
      }

      private static string GetCapabilityKey(string nameSpace, string capabilityId, string propertyId)
      {
         // Example: namespace "ns", capability "cap" and property "size" give "ns.cap.size".
         return string.Format("{0}.{1}.{2}", nameSpace, capabilityId, propertyId);
      }

      /// <summary>
      /// A capability's id is the capability id, joined with the property id when the two differ.
      /// </summary>
      private static string GetCapabilityName(string capabilityId, string propertyId)
      {
         // Example: "cap" and "cap" give "cap"; "cap" and "size" give "cap.size".
         return capabilityId == propertyId ? capabilityId : capabilityId + "." + propertyId;
      }

      internal static IEnumerable<SpbmCapabilityInterop> GetSpbmCapabilityFromProxySchema(StorageClientImpl client,
         IEnumerable<PbmCapabilitySchema> capabilitySchemas)
      {
         // Schemas without category metadata are skipped; the vendor uuid is null when a schema
         // has no vendor info.
         return capabilitySchemas.Where(s => s.CapabilityMetadataPerCategory != null).SelectMany(s =>
            s.CapabilityMetadataPerCategory.SelectMany(m =>
               GetSpbmCapabilityFromMetadataProxy(client, m, s.VendorInfo?.VendorUuid, s.LineOfService)));
      }

      /// <summary>
      /// One capability for each property of each capability in the category. A capability
      /// without a line of service is a datastore capability; any other belongs to a data service
      /// that I/O filters provide, unless it is the persistence service.
      /// </summary>
      internal static IEnumerable<SpbmCapabilityInterop> GetSpbmCapabilityFromMetadataProxy(StorageClientImpl client,
         PbmCapabilityMetadataPerCategory capabilityMetadata, string vendorUuid, PbmLineOfServiceInfo lineOfServiceInfo)
      {
         // Without line-of-service info a capability counts as None, a datastore capability; text
         // that does not parse also gives None.
         var lineOfService = lineOfServiceInfo == null ? SpbmLineOfServiceType.None : GetLineOfServiceFromString(lineOfServiceInfo.LineOfService);
         // True only for the persistence service, which is kept apart from the I/O filter data
         // services.
         bool isPersistence = lineOfServiceInfo != null && lineOfService == SpbmLineOfServiceType.Persistence;
         // Null metadata or property lists give no capabilities rather than an error.
         foreach (var metadata in capabilityMetadata.CapabilityMetadata ?? new PbmCapabilityMetadata[0])
         {
            foreach (var property in metadata.PropertyMetadata ?? new PbmCapabilityPropertyMetadata[0])
            {
               var allowedValue = property.AllowedValue;
               // The allowed value's type is passed only for ranges and discrete sets, otherwise
               // null; the value type comes from the server's type name.
               yield return new SpbmCapabilityImpl(client, metadata.Id.Namespace, GetCapabilityName(metadata.Id.Id, property.Id),
                  capabilityMetadata.SubCategory, lineOfService, null, isPersistence, lineOfServiceInfo != null && !isPersistence,
                  vendorUuid, property.Summary?.Summary, property.Summary?.Label,
                  allowedValue is PbmCapabilityRange || allowedValue is PbmCapabilityDiscreteSet ? allowedValue.GetType() : null,
                  GetValueType(property.Type?.TypeName), property.Mandatory, allowedValue, property.DefaultValue, null,
                  metadata.AllowMultipleConstraints, metadata.KeyId, metadata.Id.Id, property.Id);
            }
         }
      }

      /// <summary>
      /// Maps the server's type names, such as "XSD_INT", to the type of a rule's value.
      /// </summary>
      private static Type GetValueType(string typeName)
      {
         // Upper-cases and strips "XSD_" and "XSD:", so "xsd:int" and "XSD_INT" both give int;
         // null or unknown names give string.
         switch ((typeName ?? "").ToUpperInvariant().Replace("XSD_", "").Replace("XSD:", ""))
         {
            case "INT": return typeof(int);
            case "SHORT": return typeof(short);
            case "LONG": return typeof(long);
            case "BOOLEAN": return typeof(bool);
            // Floats widen to double.
            case "DOUBLE":
            case "FLOAT": return typeof(double);
            case "DATETIME": return typeof(DateTime);
            // Time spans keep the server's own time span type.
            case "VMW_TIMESPAN": return typeof(PbmCapabilityTimeSpan);
            default: return typeof(string);
         }
      }

      /// <summary>
      /// "DataProvider" becomes "DATA_PROVIDER", the server's name of the line of service.
      /// </summary>
      internal static string GetLineOfServiceFromEnum(SpbmLineOfServiceType lineOfService)
      {
         // The regex puts an underscore between a lowercase letter and the capital after it;
         // one-word names, such as Persistence, are just upper-cased.
         return Regex.Replace(lineOfService.ToString(), "(?<=[a-z])(?=[A-Z])", "_").ToUpperInvariant();
      }

      private static SpbmLineOfServiceType GetLineOfServiceFromString(string lineOfService)
      {
         SpbmLineOfServiceType value;
         // Reverse of GetLineOfServiceFromEnum: "DATA_PROVIDER" loses its underscores and parses
         // ignoring case as DataProvider; null or unknown text gives None.
         return Enum.TryParse((lineOfService ?? "").Replace("_", ""), true, out value) ? value : SpbmLineOfServiceType.None;
      }

      /// <summary>
      /// Converts the value, or each value of an array, to the capability's value type.
      /// </summary>
      internal static object GetCompatibleValue(SpbmCapability capability, object value)
      {
         if (value is Array && !(value is string))
         {
            // Arrays are converted element by element into a new object array.
            return ((IEnumerable)value).Cast<object>().Select(v => GetCompatibleValue(capability, v)).ToArray();
         }
         var valueType = capability.ValueType;
         // The value is returned unchanged when it is null, the capability has no value type, the
         // value already has that type, the value is not convertible, or the target is not
         // primitive, string or DateTime, such as the time span type.
         if (value == null || valueType == null || valueType.IsInstanceOfType(value) || !(value is IConvertible)
             || !(valueType.IsPrimitive || valueType == typeof(string) || valueType == typeof(DateTime)))
         {
            return value;
         }
         try
         {
            // Invariant culture makes "1.5" parse the same on every locale; for example "5"
            // becomes 5 for an int capability.
            return Convert.ChangeType(value, valueType, CultureInfo.InvariantCulture);
         }
         catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
         {
            // Conversion failures become an invalid-argument error that carries the value and the
            // cause.
            throw new VimException("Spbm_Impl_ProfileServiceImpl_ErrorMismatchValueType", ErrorCategory.InvalidArgument,
               Strings.Spbm_Impl_ProfileServiceImpl_ErrorMismatchValueType, VimExceptionSeverity.Error, value, e);
         }
      }

      /// <summary>
      /// Each value must lie in the capability's allowed range or set, when it has one.
      /// </summary>
      internal static void ValidateSpbmCapabilityValue(SpbmCapability capability, object value)
      {
         // A single value is wrapped so that arrays and scalars share one loop.
         var values = value is Array && !(value is string) ? ((IEnumerable)value).Cast<object>() : new[] { value };
         foreach (var v in values)
         {
            var range = capability.AllowedValue as PbmCapabilityRange;
            // Ranges compare as doubles, and strings skip the check; a range of 1 to 10 rejects 11
            // and accepts 10.
            if (range != null && v is IConvertible && !(v is string)
                && (Convert.ToDouble(v) < Convert.ToDouble(range.Min) || Convert.ToDouble(v) > Convert.ToDouble(range.Max)))
            {
               throw new VimException("Spbm_Impl_ProfileServiceImpl_CapabilityValueNotInRange", ErrorCategory.InvalidArgument,
                  string.Format(Strings.Spbm_Impl_ProfileServiceImpl_CapabilityValueNotInRange, capability.Name, v), VimExceptionSeverity.Error);
            }
            var set = capability.AllowedValue as PbmCapabilityDiscreteSet;
            // Set membership compares the string forms ignoring case, so "Thin" matches "thin"; a
            // null list of values skips the check.
            if (set?.Values != null && !set.Values.Any(a => string.Equals(a?.ToString(), v?.ToString(), StringComparison.OrdinalIgnoreCase)))
            {
               throw new VimException("Spbm_Impl_ProfileServiceImpl_CapabilityValueNotInSet", ErrorCategory.InvalidArgument,
                  string.Format(Strings.Spbm_Impl_ProfileServiceImpl_CapabilityValueNotInSet, capability.Name, v), VimExceptionSeverity.Error);
            }
         }
      }

      #endregion

      #region Tags

      /// <summary>
      /// The tags of the connection's CIS server, keyed "category/tag".
      /// </summary>
      internal static Dictionary<string, Tag> GetTagMap(StorageClientImpl client)
      {
         // Later tags with the same key overwrite earlier ones.
         var tagMap = new Dictionary<string, Tag>();
         foreach (var tag in client.VIClient.InventoryService.TaggingService.GetTag(null, null))
         {
            // Keys take the form "category/tag", for example "Tier/Gold", which GetRulesFromProxy
            // builds the same way.
            tagMap[GetTagKey(tag.Category.Name, tag.Name)] = tag;
         }
         return tagMap;
      }

      private static string GetTagKey(string categoryName, string tagName)
      {
         return categoryName + "/" + tagName;
      }

      #endregion

      #region Policies

      /// <summary>
      /// The rules of every sub profile that belong to a data service, and the data service
      /// components, become the policy's common rules and components; the other rules of each
      /// sub profile form its rule sets.
      /// </summary>
      internal static SpbmStoragePolicyInterop GetStoragePolicyFromProxy(StorageClientImpl client, PbmCapabilityProfile profile,
         Dictionary<string, SpbmCapability> capabilityDictionary, Dictionary<string, Tag> tagMap,
         Dictionary<string, SpbmStoragePolicyComponentInterop> policyComponentMap)
      {
         var connectionId = client.VIClient.ConnectionId;
         var ruleSets = new List<SpbmRuleSet>();
         var commonRules = new List<SpbmRule>();
         var commonComponents = new List<SpbmStoragePolicyComponent>();
         // Sub profiles come only from sub-profile constraints; any other kind gives none, and the
         // policy then has no rule sets.
         foreach (var subProfile in GetSubProfiles(profile.Constraints))
         {
            var rules = new List<SpbmRule>();
            foreach (var instance in subProfile.Capability ?? new PbmCapabilityInstance[0])
            {
               // Data service instances become components, not rules.
               if (instance.Id.Namespace == DataServiceNamespace)
               {
                  SpbmStoragePolicyComponentInterop component;
                  // Known components come from the map; unknown ids get a bare component with just
                  // the id and connection.
                  if (!policyComponentMap.TryGetValue(instance.Id.Id, out component))
                  {
                     component = new SpbmStoragePolicyComponentImpl(instance.Id.Id, connectionId);
                  }
                  // Components are written into every sub profile, so only the first of each id is
                  // kept.
                  if (!commonComponents.Any(c => c.Id == component.Id)) commonComponents.Add(component);
                  continue;
               }
               foreach (var rule in GetRulesFromProxy(instance, capabilityDictionary, tagMap))
               {
                  // Tag rules have no capability and are never common, so they stay in the rule
                  // set.
                  if (IsCommonRule(rule))
                  {
                     // Common rules are deduplicated by capability name, and the first one read
                     // wins.
                     if (!commonRules.Any(r => r.Capability.Name == rule.Capability.Name)) commonRules.Add(rule);
                  }
                  else
                  {
                     rules.Add(rule);
                  }
               }
            }
            // A sub profile left with only common rules or components adds no rule set.
            if (rules.Count > 0)
            {
               // The owner namespace comes from the first rule with a capability; a set made only
               // of tag rules gets null.
               ruleSets.Add(new SpbmRuleSetImpl(rules.ToArray(), null, subProfile.Name)
               {
                  OwnerNamespace = rules.FirstOrDefault(r => r.Capability != null)?.Capability.Namespace
               });
            }
         }
         SpbmStoragePolicyCategoryType category;
         // Profile categories that do not parse fall back to Unknown.
         if (!Enum.TryParse(profile.ProfileCategory, true, out category))
         {
            category = SpbmStoragePolicyCategoryType.Unknown;
         }
         return new SpbmStoragePolicyImpl(connectionId, profile, category, ruleSets.ToArray(), commonRules.ToArray(), commonComponents.ToArray());
      }

      internal static SpbmStoragePolicyComponentInterop GetStoragePolicyComponentFromProxy(StorageClientImpl client,
         PbmCapabilityProfile profile, Dictionary<string, SpbmCapability> capabilityDictionary)
      {
         // A component profile keeps all its rules in one flat list; no tag map is passed, so
         // every tag rule gets missing tags.
         var rules = GetSubProfiles(profile.Constraints).SelectMany(s => s.Capability ?? new PbmCapabilityInstance[0])
            .SelectMany(i => GetRulesFromProxy(i, capabilityDictionary, null)).ToArray();
         // The first capability found sets the line of service and namespaces; with none, None and
         // null namespaces are passed.
         var capability = rules.Select(r => r.Capability).FirstOrDefault(c => c != null);
         return new SpbmStoragePolicyComponentImpl(client.VIClient.ConnectionId, profile,
            capability == null ? SpbmLineOfServiceType.None : capability.SpbmLineOfServiceType,
            capability?.Namespace, capability?.CompatibleNamespace, rules);
      }

      private static IEnumerable<PbmCapabilitySubProfile> GetSubProfiles(PbmCapabilityConstraints constraints)
      {
         // Null constraints, another constraint kind or a null list all give an empty list.
         return (constraints as PbmCapabilitySubProfileConstraints)?.SubProfiles ?? new PbmCapabilitySubProfile[0];
      }

      private static bool IsCommonRule(SpbmRule rule)
      {
         // Only full capability objects flagged as I/O filter ones count; tag rules and missing
         // capabilities do not.
         return (rule.Capability as SpbmCapabilityImpl)?.IsVaioFilterCapability == true;
      }

      /// <summary>
      /// A tag capability gives one tag rule per property; tags no longer on the server stand as
      /// missing tags. Any other capability gives one rule per property, on a missing capability
      /// when the server no longer has it.
      /// </summary>
      private static IEnumerable<SpbmRule> GetRulesFromProxy(PbmCapabilityInstance instance,
         Dictionary<string, SpbmCapability> capabilityDictionary, Dictionary<string, Tag> tagMap)
      {
         // Every property of every constraint of the instance gives one rule; null lists give
         // none.
         var properties = (instance.Constraint ?? new PbmCapabilityConstraintInstance[0])
            .SelectMany(c => c.PropertyInstance ?? new PbmCapabilityPropertyInstance[0]);
         foreach (var property in properties)
         {
            var set = property.Value as PbmCapabilityDiscreteSet;
            // In the tag namespace the capability id is the tag category.
            if (instance.Id.Namespace == TagNamespace)
            {
               var category = instance.Id.Id;
               // A discrete set holds the tag names; a lone value is treated as a set of one tag.
               var tags = (set?.Values ?? new[] { property.Value }).Select(n =>
               {
                  Tag tag;
                  // Names not found on the server, or any name when no tag map is given, become
                  // missing tags that keep the name and category.
                  return tagMap != null && tagMap.TryGetValue(GetTagKey(category, n?.ToString()), out tag) ? tag : new MissingTagImpl(n?.ToString(), category);
               }).ToArray();
               // Only the exact NOT text marks the rule as negated; any other operator gives NONE.
               yield return new SpbmTagBasedRuleImpl(tags, property.Operator == NotOperator ? SpbmOperatorType.NOT : SpbmOperatorType.NONE);
               continue;
            }
            SpbmCapability capability;
            // The lookup uses the namespace.capability.property key; a miss gives a missing
            // capability, named as GetCapabilityName would name it.
            if (!capabilityDictionary.TryGetValue(GetCapabilityKey(instance.Id.Namespace, instance.Id.Id, property.Id), out capability))
            {
               capability = new SpbmMissingCapabilityImpl(instance.Id.Namespace, GetCapabilityName(instance.Id.Id, property.Id));
            }
            // A discrete set is unwrapped to its array of values; any other value is passed as it
            // is.
            yield return new SpbmRuleImpl(capability, set != null ? set.Values : property.Value);
         }
      }

      internal static PbmCapabilityProfileCreateSpec GetCreateSpecProxy(string name, string description,
         SpbmRuleSet[] ruleSets, SpbmRule[] commonRule)
      {
         // Create specs always use the requirement category and the storage resource type, and
         // never carry common components.
         return new PbmCapabilityProfileCreateSpec
         {
            Name = name,
            Description = description,
            Category = RequirementCategory,
            ResourceType = new PbmProfileResourceType { ResourceType = ResourceType },
            Constraints = GetConstraintsProxy(ruleSets, commonRule, null)
         };
      }

      internal static PbmCapabilityProfileUpdateSpec GetUpdateSpecProxy(string name, string description,
         SpbmRuleSet[] ruleSets, SpbmRule[] commonRule, SpbmStoragePolicyComponent[] commonStoragePolicyComponent)
      {
         // Update specs carry the name, description and constraints, common components included,
         // but no category or resource type.
         return new PbmCapabilityProfileUpdateSpec
         {
            Name = name,
            Description = description,
            Constraints = GetConstraintsProxy(ruleSets, commonRule, commonStoragePolicyComponent)
         };
      }

      private static PbmCapabilitySubProfileConstraints GetConstraintsProxy(SpbmRuleSet[] ruleSets, SpbmRule[] commonRule,
         SpbmStoragePolicyComponent[] commonComponents)
      {
         // Common rules and components are built once and appended to the end of every sub
         // profile.
         var common = GetInstancesProxy(commonRule, commonComponents).ToList();
         var subProfiles = (ruleSets ?? new SpbmRuleSet[0]).Select((ruleSet, i) => new PbmCapabilitySubProfile
         {
            Name = ruleSet.Name ?? "Rule-Set " + (i + 1),
            Capability = GetInstancesProxy(ruleSet.AllOfRules, ruleSet.StoragePolicyComponent).Concat(common).ToArray()
         }).ToList();
         // With no rule sets but some common entries, one sub profile holds only the common ones;
         // without it they would reach no sub profile at all.
         if (subProfiles.Count == 0 && common.Count > 0)
         {
            subProfiles.Add(new PbmCapabilitySubProfile { Name = "Rule-Set 1", Capability = common.ToArray() });
         }
         return new PbmCapabilitySubProfileConstraints { SubProfiles = subProfiles.ToArray() };
      }

      private static IEnumerable<PbmCapabilityInstance> GetInstancesProxy(SpbmRule[] rules, SpbmStoragePolicyComponent[] components)
      {
         // Rules come first and components after, each as one instance.
         foreach (var rule in rules ?? new SpbmRule[0])
         {
            yield return GetInstanceProxy(rule);
         }
         foreach (var component in components ?? new SpbmStoragePolicyComponent[0])
         {
            // A component instance uses the component id as capability id, property id and value.
            yield return GetInstanceProxy(DataServiceNamespace, component.Id, component.Id, null, component.Id);
         }
      }

      private static PbmCapabilityInstance GetInstanceProxy(SpbmRule rule)
      {
         // A rule that has tags is written as a tag rule.
         if (rule.AnyOfTags != null)
         {
            // The category comes from the first tag, or from its stored category name when it is a
            // missing tag, and that category is used for the whole rule.
            var category = rule.AnyOfTags[0].Category?.Name ?? ((MissingTag)rule.AnyOfTags[0]).CategoryName;
            // Values are the tag names, while missing tags give their Id instead.
            return GetInstanceProxy(TagNamespace, category, string.Format(TagPropertyFormat, category),
               rule.SpbmOperatorType == SpbmOperatorType.NOT ? NotOperator : null,
               new PbmCapabilityDiscreteSet { Values = rule.AnyOfTags.Select(t => (object)(t is MissingTag ? t.Id : t.Name)).ToArray() });
         }
         var capability = rule.Capability;
         var interop = capability as SpbmCapabilityInterop;
         // Without the interop face, the capability id is the part of Id after the namespace and a
         // dot, so "ns.cap" gives "cap", and the property id is the same.
         var capabilityId = interop != null ? interop.CapabilityId() : capability.Id.Substring(capability.Namespace.Length + 1);
         var propertyId = interop != null ? interop.PropertyId() : capabilityId;
         // Arrays go out as a discrete set, and single values go out as they are.
         var value = rule.Value is Array && !(rule.Value is string)
            ? new PbmCapabilityDiscreteSet { Values = ((IEnumerable)rule.Value).Cast<object>().ToArray() } : rule.Value;
         return GetInstanceProxy(capability.Namespace, capabilityId, propertyId, null, value);
      }

      private static PbmCapabilityInstance GetInstanceProxy(string nameSpace, string capabilityId, string propertyId,
         string @operator, object value)
      {
         // Each instance holds exactly one constraint with exactly one property.
         return new PbmCapabilityInstance
         {
            Id = new PbmCapabilityMetadataUniqueId { Namespace = nameSpace, Id = capabilityId },
            Constraint = new[]
            {
               new PbmCapabilityConstraintInstance
               {
                  PropertyInstance = new[] { new PbmCapabilityPropertyInstance { Id = propertyId, Operator = @operator, Value = value } }
               }
            }
         };
      }

      #endregion

      #region Validation

      /// <summary>
      /// A rule set holds each capability once, its capabilities come from this connection, and
      /// its datastore capabilities come from one namespace, which it returns.
      /// </summary>
      internal static string ValidateSpbmRuleSet(StorageClientImpl client, SpbmRule[] rules, SpbmStoragePolicyCategoryType category)
      {
         // Tag rules have no capability, so none of the checks below see them.
         var capabilities = (rules ?? new SpbmRule[0]).Where(r => r.Capability != null).Select(r => r.Capability).ToList();
         foreach (var capability in capabilities)
         {
            // A capability whose uid names another connection fails; null uids and uids that are
            // not distinguished names pass.
            if (capability.Uid != null && DistinguishedName.IsDistinguishedName(capability.Uid)
                && DistinguishedName.GetConnectionDn(capability.Uid) != client.VIClient.ConnectionId)
            {
               throw new VimException("Spbm_Impl_ProfileServiceImpl_AllRulesNotFromSameServer", ErrorCategory.InvalidArgument,
                  Strings.Spbm_Impl_ProfileServiceImpl_AllRulesNotFromSameServer, VimExceptionSeverity.Error);
            }
            // A name that appears twice fails on the first of the pair.
            if (capabilities.Count(c => c.Name == capability.Name) > 1)
            {
               throw new VimException("Spbm_Impl_ProfileServiceImpl_InvalidRuleSetDuplicateCapability", ErrorCategory.InvalidArgument,
                  string.Format(Strings.Spbm_Impl_ProfileServiceImpl_InvalidRuleSetDuplicateCapability, capability.Namespace, capability.Name),
                  VimExceptionSeverity.Error);
            }
         }
         // I/O filter capabilities may come from any namespace, but all the others must share one.
         var namespaces = capabilities.Where(c => !((c as SpbmCapabilityImpl)?.IsVaioFilterCapability ?? false))
            .Select(c => c.Namespace).Distinct().ToList();
         if (namespaces.Count > 1)
         {
            throw new VimException("Spbm_Impl_ProfileServiceImpl_RuleSetIncompatibleNamespaces", ErrorCategory.InvalidArgument,
               Strings.Spbm_Impl_ProfileServiceImpl_RuleSetIncompatibleNamespaces, VimExceptionSeverity.Error);
         }
         // Returns that shared namespace; with only I/O filter capabilities, the first one's
         // namespace; with no capabilities, null.
         return namespaces.FirstOrDefault() ?? capabilities.Select(c => c.Namespace).FirstOrDefault();
      }

      /// <summary>
      /// The name is at most 80 characters, the policy has a rule set or a common rule, every rule
      /// set is valid, and every common rule is a data service rule or a tag rule with tags.
      /// </summary>
      internal static void ValidateStoragePolicySpec(StorageClientImpl client, string name, SpbmRuleSet[] ruleSets, SpbmRule[] commonRule)
      {
         // A null name skips the length check; 80 characters pass and 81 fail.
         if (name != null && name.Length > MaxPolicyNameLength)
         {
            throw new VimException("Spbm_Impl_ProfileServiceImpl_PolicyNameTooLong", ErrorCategory.InvalidArgument,
               Strings.Spbm_Impl_ProfileServiceImpl_PolicyNameTooLong, VimExceptionSeverity.Error);
         }
         // The spec fails only when both the rule sets and the common rules are null or empty.
         if ((ruleSets == null || ruleSets.Length == 0) && (commonRule == null || commonRule.Length == 0))
         {
            throw new VimException("Spbm_Impl_ProfileServiceImpl_InvalidPolicySpecEmptyRuleset", ErrorCategory.InvalidArgument,
               Strings.Spbm_Impl_ProfileServiceImpl_InvalidPolicySpecEmptyRuleset, VimExceptionSeverity.Error);
         }
         foreach (var ruleSet in ruleSets ?? new SpbmRuleSet[0])
         {
            // Each rule set is checked with the requirement category.
            ValidateSpbmRuleSet(client, ruleSet.AllOfRules, SpbmStoragePolicyCategoryType.REQUIREMENT);
         }
         foreach (var rule in commonRule ?? new SpbmRule[0])
         {
            // A common rule with neither a capability nor any tags fails.
            if (rule.Capability == null && (rule.AnyOfTags == null || rule.AnyOfTags.Length == 0))
            {
               throw new VimException("Spbm_Impl_ProfileServiceImpl_InvalidCommonRuleTagBased", ErrorCategory.InvalidArgument,
                  Strings.Spbm_Impl_ProfileServiceImpl_InvalidCommonRuleTagBased, VimExceptionSeverity.Error);
            }
            // A common rule with a capability must be an I/O filter one; tag rules with tags pass.
            if (rule.Capability != null && !IsCommonRule(rule))
            {
               throw new VimException("Spbm_Impl_ProfileServiceImpl_InvalidCommonRuleNamespace", ErrorCategory.InvalidArgument,
                  Strings.Spbm_Impl_ProfileServiceImpl_InvalidCommonRuleNamespace, VimExceptionSeverity.Error);
            }
         }
      }

      #endregion

      #region Faults

      /// <summary>
      /// Null when the outcome carries no fault. The server's message is kept; without one the
      /// message names the policy that could not be deleted.
      /// </summary>
      internal static MethodFault GetFaultFromProxy(EvteTo.Vim.LocalizedMethodFault fault, string profileId, string connectionId)
      {
         if (fault == null)
         {
            return null;
         }
         var message = fault.LocalizedMessage ?? string.Format(Strings.Spbm_Impl_ProfileServiceImpl_ErrorDeletingStoragePolicy, profileId);
         // The error id is always the delete-failure one, and the profile id is the target.
         return new MethodFault("Spbm_Impl_ProfileServiceImpl_ErrorDeletingStoragePolicy", ErrorCategory.InvalidOperation, message,
            VimExceptionSeverity.Error, profileId, null, null, connectionId);
      }

      /// <summary>
      /// The first element of the fault's detail picks the message and category.
      /// </summary>
      internal static ViError ConvertFaultExceptionToViError(FaultException faultException, string errorId, string connectionId)
      {
         MessageFault messageFault = faultException.CreateMessageFault();
         // The name of the detail's first element, such as "PbmDuplicateName", picks the case; a
         // fault with no detail goes to default.
         string faultName = messageFault.HasDetail ? messageFault.GetReaderAtDetailContents().LocalName : null;
         string message;
         ErrorCategory errorCategory;
         switch (faultName)
         {
            case "AlreadyExists":
            case "PbmDuplicateName":
               message = Strings.Spbm_Impl_ProfileServiceImpl_DuplicateNameFault;
               // Both duplicate faults map to ResourceExists.
               errorCategory = ErrorCategory.ResourceExists;
               break;
            case "InvalidArgument":
               message = Strings.Spbm_Impl_ProfileServiceImpl_InvalidArgumentFault;
               errorCategory = ErrorCategory.InvalidArgument;
               break;
            case "NoPermission":
            case "SecurityError":
               message = Strings.Spbm_Impl_ProfileServiceImpl_SecurityFault;
               // Permission and security faults both map to PermissionDenied.
               errorCategory = ErrorCategory.PermissionDenied;
               break;
            case "PbmFault":
            case "PbmFaultProfileStorageFault":
               message = Strings.Spbm_Impl_ProfileServiceImpl_PbmFault;
               errorCategory = ErrorCategory.InvalidOperation;
               break;
            // Any other fault name gets the generic server fault message.
            default:
               message = Strings.Spbm_Impl_ProfileServiceImpl_SpbmServerFault;
               errorCategory = ErrorCategory.InvalidOperation;
               break;
         }
         // The fault exception is kept as the cause, and the message comes only from the resource
         // strings.
         return new ViError(errorId, errorCategory, message, VimExceptionSeverity.Error, null, faultException, null, connectionId);
      }

      #endregion
   }
}
