/*
 * Wraps a storage policy profile manager and turns its raw profiles, capabilities, vendor data and
 * associations into the interop objects the rest of the module uses. Each server call is made on
 * the shared _profileManager, and a failure is turned into a module error through the client's
 * ErrorService, using a per-method error id. Policy reads run GetStoragePolicy, then
 * GetStoragePolicyId, then GetStoragePolicyById. The last of these fetches the full profiles and
 * first builds a capability lookup from GetSpbmCapability, which picks the schema or the metadata
 * path by API version. Many methods are iterators, so their checks and server calls run only when
 * the caller enumerates the result. Export and import share one lazily built XML serializer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Management.Automation;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using EvteTo.Spbm.Views;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Impl.V1.Spbm;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Tagging;
using EvteTo.VimAutomation.ViCore.Util10Ps;
using Strings = EvteTo.VimAutomation.Storage.Impl.Resources.Strings;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
using MethodFault = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.MethodFault;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
    internal class SpbmProfileServiceImpl : SpbmProfileService
    {
        /// <summary>
        /// Resource type sent with every profile query, vendor lookup and metadata fetch, so that
        /// only storage profiles come back.
        /// </summary>
        private const string ResourceType = "STORAGE";
        /// <summary>
        /// Profile category that marks data service policies. These are turned into policy
        /// components rather than full policies, and they are excluded from the policy list.
        /// </summary>
        private const string DataServicePolicy = "DATA_SERVICE_POLICY";
        /// <summary>
        /// Vendor UUID whose capabilities both capability paths skip, so that tag rules never
        /// appear as ordinary capabilities.
        /// </summary>
        private const string VendorUidOfTag = "com.evteto.storage.tag";
        /// <summary>
        /// Entity types a tag category must list, at least one of them, before its tags may be used
        /// in a tag-based rule.
        /// </summary>
        private const string TagCategoryDatastore = "Datastore";
        private const string TagCategoryAll = "All";
        private readonly StorageClientImpl _client;
        private readonly PbmProfileProfileManager _profileManager;
        /// <summary>
        /// Backing field for PolicySerializer. It stays null until the first export or import needs
        /// it.
        /// </summary>
        private XmlSerializer _policySerializer;

        public SpbmProfileServiceImpl(StorageClientImpl client, PbmProfileProfileManager profileManager)
        {
            _client = client;
            _profileManager = profileManager;
        }

        /// <summary>
        /// Builds the serializer on first use and reuses it afterwards. Export and import therefore
        /// work with the same set of known types. The extra types are listed so that derived
        /// constraint and property value objects inside a PbmCapabilityProfile can be written and
        /// read back.
        /// </summary>
        private XmlSerializer PolicySerializer
        {
            get
            {
                if (_policySerializer == null)
                {
                    _policySerializer = new XmlSerializer(typeof(PbmCapabilityProfile), new[]
                    {
                        typeof(PbmCapabilitySubProfileConstraints),
                        typeof(PbmCapabilityTimeSpan),
                        typeof(PbmCapabilityDiscreteSet),
                        typeof(PbmCapabilityRange),
                        typeof(DateTime)
                    });
                }
                return _policySerializer;
            }
        }

        /// <summary>
        /// Returns full policies for the given ids. Because this is an iterator, nothing is fetched
        /// until enumeration begins. The capability dictionary and tag map are built once per call
        /// and shared by every profile converted in it.
        /// </summary>
        public IEnumerable<SpbmStoragePolicyInterop> GetStoragePolicyById(string[] profileIds)
        {
            // Get policies and datastore default policies (these are only included by id query, not by category query)
            HashSet<string> policyIds = new HashSet<string>();
            // On API 6.5 or later, the ids of all data service policies are added, so that their
            // components can be attached to the storage policies that refer to them.
            if (_client.VIClient.ConnectivityService.IsApiVersionSupported(6, 5))
            {
                policyIds.UnionWith(GetStoragePolicyIdsFromCategory(DataServicePolicy).Select(p => p.UniqueId));
            }
            // The HashSet removes duplicates. For example, ids {a, a} plus data service id {d}
            // becomes one retrieve call for {a, d}.
            policyIds.UnionWith(profileIds);

            PbmProfile[] profiles = RetrievePbmProfileContentFromId(policyIds.ToArray());
            // RetrievePbmProfileContentFromId returns null for an empty id set, so no ids means an
            // empty result and no further server calls.
            if (profiles == null) yield break;

            // Create a capability Dictionary
            IEnumerable<SpbmCapabilityInterop> capabilityList = GetSpbmCapability(null, null);
            // Keys come from the helper. A later capability with the same key overwrites an
            // earlier one through the indexer instead of throwing.
            Dictionary<string, SpbmCapability> capabilityDictionary = new Dictionary<string, SpbmCapability>();
            foreach (SpbmCapabilityInterop capability in capabilityList)
            {
                string key = PbmProxyObjectHelper.GetCapabilityDictionaryKeyFromCapability(capability);
                capabilityDictionary[key] = (SpbmCapability)capability;
            }

            // Get tag map
            Dictionary<string, Tag> tagMap = PbmProxyObjectHelper.GetTagMap(_client);

            // Cast needs every retrieved profile to be a PbmCapabilityProfile. It is lazy, so a
            // mismatch would show up only while the profiles are iterated below.
            IEnumerable<PbmCapabilityProfile> policyProfiles = profiles.Cast<PbmCapabilityProfile>();

            // Maps each data service policy id to its converted component, so that
            // GetStoragePolicyFromProxy can resolve component references by id.
            Dictionary<string, SpbmStoragePolicyComponentInterop> policyComponentMap = policyProfiles.Where(p => p.ProfileCategory == DataServicePolicy)
                .ToDictionary(p => p.ProfileId.UniqueId, 
                p => PbmProxyObjectHelper.GetStoragePolicyComponentFromProxy(_client, p, capabilityDictionary));

            foreach (PbmCapabilityProfile profile in policyProfiles)
            {
                // Data service policies were used only to fill policyComponentMap and are never
                // yielded as policies.
                if (profile.ProfileCategory == DataServicePolicy) continue;

                SpbmStoragePolicyInterop spbmStoragePolicy = null;
                try
                {
                    spbmStoragePolicy = PbmProxyObjectHelper.GetStoragePolicyFromProxy(_client, profile, capabilityDictionary,
                        tagMap, policyComponentMap);
                }
                catch (VimException e)
                {
                    // Process the error based on ActionPreference.Continue to avoid In some cases, IVT policy is included in 
                    // PbmRetrieveContent. Treat as error in PbmFetchProfileMoRef and ignore in this ViError exception.
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                }

                // A profile whose conversion failed was already reported above and is skipped, so
                // the rest of the sequence is still produced.
                if (spbmStoragePolicy == null) continue;

                yield return spbmStoragePolicy;
            }
        }

        /// <summary>
        /// Resolves a category from the two flags, lists the ids in that category, loads them, then
        /// narrows the result. With resource false the category is STORAGE. With resource true and
        /// requirement true it is null, which passes no category to the query. With resource true
        /// and requirement false it is REPLICATION.
        /// </summary>
        public IEnumerable<SpbmStoragePolicyInterop> GetStoragePolicy(bool requirement, bool resource, string[] nameList,
            string[] namespaceList, SpbmCapability[] capabilityList, Tag[] tagList)
        {
            SpbmStoragePolicyCategoryType? profileCategory = SpbmStoragePolicyCategoryType.STORAGE;
            if (resource)
            {
                profileCategory = requirement ? null : (SpbmStoragePolicyCategoryType?)SpbmStoragePolicyCategoryType.REPLICATION;
            }

            IEnumerable<string> profileIds = GetStoragePolicyId(profileCategory);

            IEnumerable<SpbmStoragePolicyInterop> policyList = GetStoragePolicyById(profileIds.ToArray());

            // The name filter runs first and works on the lazy sequence. The property filters
            // below run only when at least one of their lists is given.
            if (nameList != null)
            {
                policyList = CommonUtil.FilterStream(policyList, "Name", nameList, true);
            }
          
            if (namespaceList != null || capabilityList != null || tagList != null)
            {
                policyList = FilterPolicyListByProperties(policyList, namespaceList, capabilityList, tagList);
            }
            return policyList;
        }

        /// <summary>
        /// Converts the optional enum to the upper-case category string the server query takes, so
        /// STORAGE becomes "STORAGE". A null category is passed on as null.
        /// </summary>
        public IEnumerable<string> GetStoragePolicyId(SpbmStoragePolicyCategoryType? profileCategory)
        {
            string category = null;
            if (profileCategory != null) category = profileCategory.Value.ToString().ToUpper();

            PbmProfileId[] result = GetStoragePolicyIdsFromCategory(category);
            // A null server answer gives an empty sequence, not an error.
            if (result == null) yield break;

            foreach (PbmProfileId profileId in result)
            {
                string id = profileId.UniqueId;
                yield return id;
            }
        }

        /// <summary>
        /// Queries the profile ids of one category for the storage resource type. Any exception is
        /// turned into a module error carrying this method's id.
        /// </summary>
        private PbmProfileId[] GetStoragePolicyIdsFromCategory(string profileCategory)
        {
            try
            {
                PbmProfileResourceType profileResourceType = new PbmProfileResourceType
                {
                    ResourceType = SpbmProfileServiceImpl.ResourceType
                };
                return _profileManager.PbmQueryProfile(profileResourceType, profileCategory);
            }
            catch (Exception e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_SpbmProfileServiceImpl_GetStoragePolicyIdsFromCategory_ViError", e);
            }
        }

        /// <summary>
        /// Wraps each string id in a PbmProfileId and fetches all the profiles in one call. A null
        /// or empty id array returns null without contacting the server, and callers treat that as
        /// "nothing to return".
        /// </summary>
        private PbmProfile[] RetrievePbmProfileContentFromId(string[] ids)
        {
            PbmProfile[] retval = null;
            if (ids == null || ids.Length == 0)
            {
                return retval;
            }
            List<PbmProfileId> pids = new List<PbmProfileId>();
            foreach (string id in ids)
            {
                PbmProfileId pid = new PbmProfileId
                {
                    UniqueId = id
                };
                pids.Add(pid) ;
            }
            try
            {
                retval = _profileManager.PbmRetrieveContent(pids.ToArray());
            }
            catch (Exception e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_SpbmProfileServiceImpl_RetrievePbmProfileContentFromId_ViError", e);
            }
            return retval;
        }

        /// <summary>
        /// Like GetStoragePolicyById, but it yields only the data service policy profiles,
        /// converted to policy components, and ignores every other category among the requested
        /// ids.
        /// </summary>
        public IEnumerable<SpbmStoragePolicyComponentInterop> GetStoragePolicyComponentById(string[] ids)
        {
            PbmProfile[] profiles = RetrievePbmProfileContentFromId(ids);
            if (profiles == null) yield break;

            // Create a capability Dictionary
            IEnumerable<SpbmCapabilityInterop> capabilityList = GetSpbmCapability(null, null);
            Dictionary<string, SpbmCapability> capabilityDictionary = new Dictionary<string, SpbmCapability>();
            foreach (SpbmCapabilityInterop capability in capabilityList)
            {
                string key = PbmProxyObjectHelper.GetCapabilityDictionaryKeyFromCapability(capability);
                capabilityDictionary[key] = (SpbmCapability)capability;
            }

            // The foreach casts each PbmProfile to PbmCapabilityProfile implicitly, so any other
            // profile type would throw an InvalidCastException here.
            foreach (PbmCapabilityProfile profile in profiles)
            {
                if (profile.ProfileCategory != DataServicePolicy) continue;

                SpbmStoragePolicyComponentInterop spbmPolicyComponent = null;
                try
                {
                    spbmPolicyComponent = PbmProxyObjectHelper.GetStoragePolicyComponentFromProxy(_client, profile, capabilityDictionary);
                }
                catch (VimException e)
                {
                    // Process the error based on $ErrorActionPreference to avoid In some cases, IVT policy is included in
                    // PbmRetrieveContent, Treat as error in PbmFetchProfileMoRef and ignore in this ViError exception.
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                }

                if (spbmPolicyComponent == null) continue;

                yield return spbmPolicyComponent;
            }
        }

        /// <summary>
        /// Builds a capability rule. A PowerShell wrapper is removed first so that the conversion
        /// sees the underlying .NET value. The value is converted to the capability's type before
        /// it is validated, so validation checks the converted value and not the raw input.
        /// </summary>
        public SpbmRuleInterop NewSpbmRule(SpbmCapability spbmCapability, object value)
        {
            object baseObject;
            if (value is PSObject)
            {
                baseObject = ((PSObject) value).BaseObject;
            }
            else
            {
                baseObject = value;
            }
            object compatibleValue = PbmProxyObjectHelper.GetCompatibleValue(spbmCapability, baseObject);
            PbmProxyObjectHelper.ValidateSpbmCapabilityValue(spbmCapability, compatibleValue);
            var spbmRule = new SpbmRuleImpl(spbmCapability, compatibleValue);
            return spbmRule;
        }

        /// <summary>
        /// Builds a tag rule. The first tag's category becomes the category every tag must share,
        /// and that category must apply to datastores, either through "All" or through "Datastore".
        /// For example, two tags in a category whose EntityType is {"Datastore"} pass, while a
        /// category limited to other entity types throws.
        /// </summary>
        public SpbmRuleInterop NewSpbmRule(Tag[] tags, SpbmOperatorType spbmOperator)
        {
            TagCategory commonTagCategory = tags[0].Category;
            if (!Array.Exists(commonTagCategory.EntityType, x => x == TagCategoryAll)
                && !Array.Exists(commonTagCategory.EntityType, x => x == TagCategoryDatastore))
            { 
                throw new VimException(
                    "Spbm_Impl_ProfileServiceImpl_TagNotAssociableToDatastore",
                    ErrorCategory.InvalidArgument,
                    string.Format(Strings.Spbm_Impl_ProfileServiceImpl_TagNotAssociableToDatastore,
                        tags[0].Name, commonTagCategory.Name),
                    VimExceptionSeverity.Error);
            }

            // A tag that appears twice in the input is stored once, according to Tag equality.
            HashSet<Tag> tagSet = new HashSet<Tag>();
            foreach (Tag tag in tags)
            {
                if (!tag.Category.Equals(commonTagCategory))
                {
                    throw new VimException(
                        "Spbm_Impl_ProfileServiceImpl_TagsAreNotOfSameCategory",
                        ErrorCategory.InvalidArgument,
                        Strings.Spbm_Impl_ProfileServiceImpl_TagsAreNotOfSameCategory,
                        VimExceptionSeverity.Error);
                }
                tagSet.Add(tag);
            }

            var spbmTagBasedRule = new SpbmTagBasedRuleImpl(tagSet.ToArray(), spbmOperator);
            return spbmTagBasedRule;
        }

        public SpbmRuleSetInterop NewSpbmRuleSet(SpbmRule[] rules, string name)
        {
            // Validation returns the namespace that owns the rules, and the rule set records it.
            // The rule set's second constructor argument is left null.
            string ownerNamespace = PbmProxyObjectHelper.ValidateSpbmRuleSet(_client, rules, SpbmStoragePolicyCategoryType.STORAGE);

            var spbmRuleSet = new SpbmRuleSetImpl(rules, null, name)
            {
                OwnerNamespace = ownerNamespace
            };
            return spbmRuleSet;
        }

        /// <summary>
        /// Validates the inputs, builds the create spec, and creates the policy on the server.
        /// Validation runs first, so an invalid spec never reaches the server.
        /// </summary>
        public SpbmStoragePolicyInterop NewSpbmStoragePolicy(string name, string description,
            SpbmRuleSet[] ruleSets, SpbmRule[] commonRule)
        {
            PbmProxyObjectHelper.ValidateStoragePolicySpec(_client, name, ruleSets, commonRule);

            PbmCapabilityProfileCreateSpec createSpec = PbmProxyObjectHelper.GetCreateSpecProxy(name, description, ruleSets, commonRule);

            return CreateStoragePolicy(createSpec);
        }

        private SpbmStoragePolicyInterop CreateStoragePolicy(PbmCapabilityProfileCreateSpec createSpec)
        {
            try
            {
                // The returned object holds only the server-assigned id, the requested name and
                // the connection id. It is not a refetch of the created profile.
                return new SpbmStoragePolicyImpl(_profileManager.PbmCreate(createSpec).UniqueId, createSpec.Name,
                    _client.VIClient.ConnectionId);
            }
            catch (Exception e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_SpbmProfileServiceImpl_CreateStoragePolicy_ViError", e);
            }
        }

        /// <summary>
        /// Any argument left null keeps the existing policy's value. For example, name null and
        /// description "x" keep policy.Name and set the description to "x". The common storage
        /// policy components always come from the existing policy. The merged values are validated
        /// before the update is sent.
        /// </summary>
        public SpbmStoragePolicyInterop SetSpbmStoragePolicy(SpbmStoragePolicy policy, string name,
            string description, SpbmRuleSet[] ruleSets, SpbmRule[] commonRule)
        {
            PbmProfileId profileId = new PbmProfileId
            {
                UniqueId = policy.Id
            };

            string policyName = name ?? policy.Name;
            string policyDescription = description ?? policy.Description;
            SpbmRuleSet[] policyRuleSets = ruleSets ?? policy.AnyOfRuleSets;
            SpbmRule[] policyCommonRule = commonRule ?? policy.CommonRule;
            SpbmStoragePolicyComponent[] commonStoragePolicyComponent = policy.CommonStoragePolicyComponent;

            PbmProxyObjectHelper.ValidateStoragePolicySpec(_client, policyName, policyRuleSets, policyCommonRule);


            PbmCapabilityProfileUpdateSpec updateSpec = PbmProxyObjectHelper.GetUpdateSpecProxy(policyName,
                policyDescription, policyRuleSets, policyCommonRule, commonStoragePolicyComponent);
            try
            {
                _profileManager.PbmUpdate(profileId, updateSpec);
                // The result reuses the original id with the merged name. It is built locally and
                // not read back from the server.
                return new SpbmStoragePolicyImpl(policy.Id, policyName, _client.VIClient.ConnectionId);
            }
            catch (Exception e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_SpbmProfileServiceImpl_SetSpbmStoragePolicy_ViError", e);
            }
        }

        /// <summary>
        /// Deletes all given policies in one server call and yields one result per outcome the
        /// server returns. Null or empty input yields nothing and makes no call. Because this is an
        /// iterator, the delete runs only when the result is enumerated.
        /// </summary>
        public IEnumerable<SpbmProfileOperationResultInterop> RemoveSpbmStoragePolicy(SpbmStoragePolicy[] policy)
        {
            if (policy == null || policy.Length == 0)
                yield break;

            List<PbmProfileId> profileIdArray = new List<PbmProfileId>();
            foreach (SpbmStoragePolicy spbmPolicy in policy)
            {
                PbmProfileId profileId = new PbmProfileId
                {
                    UniqueId = spbmPolicy.Id
                };
                profileIdArray.Add(profileId);

            }
            PbmProfileOperationOutcome[] results = null;
            try
            {
              results = _profileManager.PbmDelete(profileIdArray.ToArray());
            }
            catch (Exception e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_SpbmProfileServiceImpl_RemoveSpbmStoragePolicy_ViError", e);
            }
            if (results == null) yield break;

            foreach (PbmProfileOperationOutcome pboo in results)
            {
                // Each outcome's fault is converted together with its profile id and connection,
                // so the caller can see which policy failed while the others still report their
                // own outcome.
                MethodFault vimExceptionMethodFault = PbmProxyObjectHelper.GetFaultFromProxy(pboo.Fault, pboo.ProfileId.UniqueId, 
                    _client.VIClient.ConnectionId);

                var result = new SpbmProfileOperationResultImpl(pboo.ProfileId.UniqueId, vimExceptionMethodFault);
                yield return result;
            }
        }

        /// <summary>
        /// Lists the server objects associated with a policy. The entity type string is passed to
        /// the server unchanged, and objects the helper cannot map to a module object are skipped.
        /// </summary>
        public IEnumerable<VIObjectInterop> GetAssociatedEntity(string profileId, string entityType)
        {
            PbmProfileId pbmprofileId = new PbmProfileId
            {
                UniqueId = profileId
            };

            PbmServerObjectRef[] objects;
            try
            {
                objects = _profileManager.PbmQueryAssociatedEntity(pbmprofileId, entityType);
            }
            catch (Exception e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_SpbmProfileServiceImpl_GetAssociatedEntity_ViError", e);
            }
            if (objects == null) yield break;

            foreach (PbmServerObjectRef serverObject in objects)
            {
                VIObjectInterop viObject = PbmProxyObjectHelper.GetServerObjectFromProxy(_client, serverObject);
                if (viObject == null)
                {
                    continue;
                }
                yield return (viObject);
            }
        }

        /// <summary>
        /// API 6.5 or later reads capabilities from the schema call. Older servers use per-vendor
        /// metadata, and lineOfService is ignored on that path.
        /// </summary>
        public IEnumerable<SpbmCapabilityInterop> GetSpbmCapability(string[] nameList, string[] categoryList,
           SpbmLineOfServiceType[] lineOfService = null)
        {
            if (_client.VIClient.ConnectivityService.IsApiVersionSupported(6, 5))
            {
                return GetSpbmCapabilityFromSchema(nameList, categoryList, lineOfService);
            }
            else
            {
                return GetSpbmCapabilityFromMetadata(nameList, categoryList);
            }
        }

        /// <summary>
        /// Fetches all capability schemas, optionally limited to the given lines of service, drops
        /// the tag vendor's schema, converts the rest, and sorts them by Name. The name and
        /// category filters then narrow the sorted list in that order.
        /// </summary>
        internal IEnumerable<SpbmCapabilityInterop> GetSpbmCapabilityFromSchema(string[] nameList, string[] categoryList,
            SpbmLineOfServiceType[] lineOfService)
        {
            List<PbmCapabilitySchema> capabilitySchemaList = new List<PbmCapabilitySchema>();
            PbmCapabilitySchema[] pbmCapabilitySchemaList;
            try
            {
                // Each enum value is mapped to the string the server expects. A null lineOfService
                // stays null rather than becoming an empty array.
                string[] lineOfServiceStrings = lineOfService == null ? null :
                    Array.ConvertAll(lineOfService, p => PbmProxyObjectHelper.GetLineOfServiceFromEnum(p));
                pbmCapabilitySchemaList = _profileManager.PbmFetchCapabilitySchema(null, lineOfServiceStrings);
            }
            catch (Exception e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_SpbmProfileServiceImpl_GetSpbmCapabilityFromSchema_ViError", e);
            }
            if (pbmCapabilitySchemaList != null)
            {
                foreach (PbmCapabilitySchema pcv in pbmCapabilitySchemaList)
                {
                    if (pcv.VendorInfo.VendorUuid == VendorUidOfTag) continue; // Exclude tag capabilities
                    capabilitySchemaList.Add(pcv);
                }
            }

            List<SpbmCapabilityInterop> capabilityList = PbmProxyObjectHelper.GetSpbmCapabilityFromProxySchema(_client, capabilitySchemaList).ToList();
            capabilityList.Sort((x, y) => (x.Name.CompareTo(y.Name)));
            IEnumerable<SpbmCapabilityInterop> spbmCapabilityList = capabilityList;

            if (nameList != null)
            {
                spbmCapabilityList = CommonUtil.FilterStream(spbmCapabilityList, "Name", nameList, true);
            }
            if (categoryList != null)
            {
                spbmCapabilityList = CommonUtil.FilterStream(spbmCapabilityList, "Category", categoryList, true);
            }
            return spbmCapabilityList;
        }

        /// <summary>
        /// Older-server path. It collects the vendor UUIDs, excluding the tag vendor, and fetches
        /// metadata once per UUID. A failure for any vendor aborts the whole call. The metadata is
        /// converted, sorted by Name, and filtered as in the schema path.
        /// </summary>
        internal IEnumerable<SpbmCapabilityInterop> GetSpbmCapabilityFromMetadata(string[] nameList, string[] categoryList)
        {

            PbmProfileResourceType profileResourceType = new PbmProfileResourceType
            {
                ResourceType = SpbmProfileServiceImpl.ResourceType
            };

            List<string> vendorUidList = new List<string>();
            foreach (SpbmVendorInfoInterop spbmVendorInfo in GetSpbmVendorInfo())
            {
                if (spbmVendorInfo.VendorUid == SpbmProfileServiceImpl.VendorUidOfTag) continue; // Exclude tag capabilities                
                vendorUidList.Add(spbmVendorInfo.VendorUid);
            }

            List<PbmCapabilityMetadataPerCategory> capabilityMetadataList = new List<PbmCapabilityMetadataPerCategory>();
            foreach (string vendorUid in vendorUidList)
            {
                PbmCapabilityMetadataPerCategory[] pbmCapabilityMetadataList;
                try
                {
                    pbmCapabilityMetadataList = _profileManager.PbmFetchCapabilityMetadata(profileResourceType, vendorUid);
                }
                catch (Exception e)
                {
                    throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_SpbmProfileServiceImpl_GetSpbmCapabilityFromMetadata_ViError", e);
                }

                if (pbmCapabilityMetadataList != null)
                {
                    foreach (PbmCapabilityMetadataPerCategory pcv in pbmCapabilityMetadataList)
                    {
                        capabilityMetadataList.Add(pcv);
                    }
                }
            }

            List<SpbmCapabilityInterop> capabilityList = new List<SpbmCapabilityInterop>();
            foreach (PbmCapabilityMetadataPerCategory capabilityMetadata in capabilityMetadataList)
            {
                IEnumerable<SpbmCapabilityInterop> capabilityFromMetadata = PbmProxyObjectHelper.GetSpbmCapabilityFromMetadataProxy(_client, capabilityMetadata, null, null);
                capabilityList.AddRange(capabilityFromMetadata);
            }

            capabilityList.Sort((x, y) => (x.Name.CompareTo(y.Name)));
            IEnumerable<SpbmCapabilityInterop> spbmCapabilityList = capabilityList;

            if (nameList != null)
            {
                spbmCapabilityList = CommonUtil.FilterStream(spbmCapabilityList, "Name", nameList, true);
            }
            if (categoryList != null)
            {
                spbmCapabilityList = CommonUtil.FilterStream(spbmCapabilityList, "Category", categoryList, true);
            }
            return spbmCapabilityList;
        }

        /// <summary>
        /// Flattens vendor resource type info into one entry per vendor namespace. A vendor that
        /// registers two namespaces therefore yields two entries with the same VendorUid.
        /// </summary>
        internal IEnumerable<SpbmVendorInfoInterop> GetSpbmVendorInfo()
        {
            PbmProfileResourceType profileResourceType = new PbmProfileResourceType
            {
                ResourceType = SpbmProfileServiceImpl.ResourceType
            };

            PbmCapabilityVendorResourceTypeInfo[] pbmVendorCapabilityList = null;
            try
            {
                pbmVendorCapabilityList = _profileManager.PbmFetchVendorInfo(profileResourceType);
            }
            catch (Exception e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_SpbmProfileServiceImpl_GetSpbmVendorInfo_ViError", e);
            }
            if (pbmVendorCapabilityList == null)
            {
                yield break;
            }
            foreach (PbmCapabilityVendorResourceTypeInfo pcvrti in pbmVendorCapabilityList)
            {
                PbmCapabilityVendorNamespaceInfo[] pbmVendorCapabilityNamespaceList = pcvrti.VendorNamespaceInfo;
                foreach (PbmCapabilityVendorNamespaceInfo pbmVendorCapability in pbmVendorCapabilityNamespaceList)
                {
                    SpbmVendorInfoImpl spbmVendorInfo = new SpbmVendorInfoImpl(pbmVendorCapability.VendorInfo.Info.Label,
                            pbmVendorCapability.VendorInfo.VendorUuid, pbmVendorCapability.VendorInfo.Info.Summary,
                            pbmVendorCapability.NamespaceInfo.Namespace, pbmVendorCapability.NamespaceInfo.Version);
                    yield return spbmVendorInfo;
                }
            }
        }

        /// <summary>
        /// Returns the policy associated with an entity, or null when the server reports none. Only
        /// the first returned id is used, and the object carries just that id and the connection.
        /// </summary>
        public SpbmStoragePolicyInterop GetAssociatedStoragePolicy(VIObject entity)
        {
            PbmServerObjectRef serverObject = PbmProxyObjectHelper.GetProxyFromServerObject(entity);
            PbmProfileId[] profileIds = null;
            try
            {
                profileIds = _profileManager.PbmQueryAssociatedProfile(serverObject);
            }
            catch (Exception e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_SpbmProfileServiceImpl_GetAssociatedStoragePolicy_ViError", e);
            }
            if (profileIds == null || profileIds.Length == 0) return null;

            return new SpbmStoragePolicyImpl(profileIds[0].UniqueId, _client.VIClient.ConnectionId);
        }

        /// <summary>
        /// Writes the policy's profile to an XML file and returns a fresh FileInfo for the path
        /// written.
        /// </summary>
        public FileInfo ExportStoragePolicy(string filePath, SpbmStoragePolicy storagePolicy, bool force)
        {
            FileInfo fileInfo = new FileInfo(filePath);
            // A path that ends in a directory separator has an empty Name, so the policy name is
            // added as the file name. For example, "out/" with a policy named Gold becomes
            // "out/Gold.xml".
            if (string.IsNullOrEmpty(fileInfo.Name))
            {
                var policyName = storagePolicy.Name + ".xml";
                filePath = System.IO.Path.Combine(filePath, policyName);
                fileInfo = new FileInfo(filePath);
            }
            // These checks run outside the try block, so the file-exists and directory-missing
            // exceptions reach the caller as they are and are not converted.
            if (fileInfo.Exists)
            {
                if (!force)
                {
                    // Destination file exist, but force not specified
                    throw new IOException(String.Format(Strings.Storage_Impl_ServiceImpl_ExportData_FileAlreadyExists, filePath));
                }
            }
            else
            {
                if (!fileInfo.Directory.Exists)
                {
                    if (!force)
                    {
                        throw new DirectoryNotFoundException(String.Format(Strings.Storage_Impl_ServiceImpl_ExportData_DirectoryNotFound, fileInfo.Directory));
                    }
                    else
                    {
                        // Auto create directory
                        System.IO.Directory.CreateDirectory(fileInfo.DirectoryName);
                    }
                }
            }
            try
            {
                // Export needs the raw server profile held by the implementation class, so the
                // policy must be an SpbmStoragePolicyImpl with its ExtensionData filled in.
                PbmCapabilityProfile pcp = ((SpbmStoragePolicyImpl)storagePolicy).ExtensionData;

                var xmlSerializer = PolicySerializer;
                // With force the file is overwritten. Without it CreateNew fails if the file was
                // created after the check above, and that IOException is mapped below.
                var fileMode = force ? FileMode.Create : FileMode.CreateNew;
                using (var stream = new FileStream(filePath, fileMode))
                {
                    xmlSerializer.Serialize(stream, pcp);
                    stream.Close();
                }
            }
            catch (IOException e)
            {
                // IO failures while writing become a write error that carries the original
                // message. Any other failure goes through the server exception conversion below.
                throw new VimException(
                    "Spbm_Impl_ProfileServiceImpl_ErrorExportStoragePolicy",
                    ErrorCategory.WriteError,
                    e.Message,
                    VimExceptionSeverity.Error);
            }
            catch (Exception e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_SpbmProfileServiceImpl_ExportStoragePolicy_ViError", e);
            }

            return new FileInfo(filePath);
        }

        /// <summary>
        /// Reads a profile from XML and creates a new policy from its constraints, category and
        /// resource type. Only IO errors are mapped here, so deserialization errors from
        /// XmlSerializer, such as InvalidOperationException on malformed XML, reach the caller
        /// unchanged.
        /// </summary>
        public SpbmStoragePolicyInterop ImportStoragePolicy(string filePath, string name, string description)
        {
            PbmCapabilityProfile pcp;
            try
            {
                var xmlSerializer = PolicySerializer;
                using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    pcp = (PbmCapabilityProfile)xmlSerializer.Deserialize(stream);
                    stream.Close();
                }
            }
            catch (IOException e)
            {
                throw new VimException(
                    "Spbm_Impl_ProfileServiceImpl_ErrorExportStoragePolicy",
                    ErrorCategory.WriteError,
                    e.Message,
                    VimExceptionSeverity.Error);
            }

            var fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(filePath);
            var policyDescription = description ?? pcp.Description;
            // Without an explicit name, the file name is used. For example, "policies/Gold.xml"
            // creates a policy named "Gold". The description falls back to the one stored in the
            // file.
            var policyName = name ?? fileNameWithoutExtension;

            var createSpec = new PbmCapabilityProfileCreateSpec()
            {
                Name = policyName,
                Description = policyDescription,
                Constraints = pcp.Constraints,
                Category = pcp.ProfileCategory,
                ResourceType = pcp.ResourceType
            };

            return CreateStoragePolicy(createSpec);
        }

        /// <summary>
        /// Materializes the input, which forces all lazy server work, then applies the namespace,
        /// capability and tag filters in turn. A policy must pass every filter that is given, and
        /// passing one filter means matching any entry of its list. For example, namespaces
        /// {"stor*"} plus tags {T} keep only policies that have both a capability rule in a
        /// matching namespace and a tag rule containing T.
        /// </summary>
        internal IEnumerable<SpbmStoragePolicyInterop> FilterPolicyListByProperties(IEnumerable<SpbmStoragePolicyInterop> policyList,
            string[] nameSpaceList, SpbmCapability[] capabilityList, Tag[] tagList)
        {
            var filteredPolicyList = new List<SpbmStoragePolicyInterop>();
            var filteredPolicyListTemp = new List<SpbmStoragePolicyInterop>();
            filteredPolicyList.AddRange(policyList);

            if (nameSpaceList != null)
            {
                foreach (var policy in filteredPolicyList)
                {
                    if (ContainsAnyNameSpace(policy, nameSpaceList))
                    {
                        filteredPolicyListTemp.Add(policy);
                    }
                }
                // The survivors replace the working list, and the temporary list is emptied so the
                // next filter can reuse it.
                filteredPolicyList.RemoveRange(0, filteredPolicyList.Count);
                filteredPolicyList.AddRange(filteredPolicyListTemp);
                filteredPolicyListTemp.RemoveRange(0, filteredPolicyListTemp.Count);
            }

            if (capabilityList != null)
            {
                foreach (var policy in filteredPolicyList)
                {
                    if (ContainsAnyCapability(policy, capabilityList))
                    {
                        filteredPolicyListTemp.Add(policy);
                    }
                }

                filteredPolicyList.RemoveRange(0, filteredPolicyList.Count);
                filteredPolicyList.AddRange(filteredPolicyListTemp);
                filteredPolicyListTemp.RemoveRange(0, filteredPolicyListTemp.Count);
            }

            if (tagList != null)
            {
                foreach (var policy in filteredPolicyList)
                {
                    if (ContainsAnyTag(policy, tagList))
                    {
                        filteredPolicyListTemp.Add(policy);
                    }
                }

                filteredPolicyList.RemoveRange(0, filteredPolicyList.Count);
                filteredPolicyList.AddRange(filteredPolicyListTemp);
                filteredPolicyListTemp.RemoveRange(0, filteredPolicyListTemp.Count);
            }

            return filteredPolicyList;
        }

        /// <summary>
        /// True when any capability rule in any rule set has a namespace that matches one of the
        /// wildcard patterns, ignoring case. Tag rules are skipped because they have no capability
        /// to read.
        /// </summary>
        internal bool ContainsAnyNameSpace(SpbmStoragePolicyInterop policy, string[] nameSpaceList)
        {
            if (policy.AnyOfRuleSets == null) return false;
            foreach (var ruleSet in policy.AnyOfRuleSets)
            {
                foreach (var rules in ruleSet.AllOfRules)
                {
                    if (rules.AnyOfTags != null) continue;
                    foreach (string nameSpace in nameSpaceList)
                    {
                        // A Regex is built for each pattern and each rule. The pattern is
                        // anchored, so it must match the whole namespace and not just part of it.
                        Regex regex = new Regex(WildcardToRegex(nameSpace), RegexOptions.IgnoreCase);
                        if (regex.IsMatch(rules.Capability.Namespace))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Matches capability rules by exact, case-sensitive Name equality against any of the given
        /// capabilities. Tag rules are skipped.
        /// </summary>
        internal bool ContainsAnyCapability(SpbmStoragePolicyInterop policy, SpbmCapability[] capabilityList)
        {
            if (policy.AnyOfRuleSets == null) return false;
            foreach (var ruleSet in policy.AnyOfRuleSets)
            {
                foreach (var rule in ruleSet.AllOfRules)
                {
                    if (rule.AnyOfTags != null) continue;
                    foreach (var capability in capabilityList)
                    {
                        if (rule.Capability.Name == capability.Name)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Looks only at tag rules and returns true as soon as any of them contains any of the
        /// given tags, using Tag.Equals.
        /// </summary>
        internal bool ContainsAnyTag(SpbmStoragePolicyInterop policy, Tag[] tagList)
        {
            if (policy.AnyOfRuleSets == null) return false;
            foreach (var ruleSet in policy.AnyOfRuleSets)
            {
                foreach (var rule in ruleSet.AllOfRules)
                {
                    if (rule.AnyOfTags == null) continue;
                    foreach (var tag in tagList)
                    {
                        if (Array.Exists(rule.AnyOfTags, p => p.Equals(tag)))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Escapes the pattern, then turns the escaped wildcards back into regex syntax and anchors
        /// both ends. For example, "gold*" becomes "^gold.*$" and "a?c" becomes "^a.c$". Other
        /// regex characters stay literal.
        /// </summary>
        internal string WildcardToRegex(string pattern)
        {
            return "^" + Regex.Escape(pattern).
                   Replace("\\*", ".*").
                   Replace("\\?", ".") + "$";
        }

        /// <summary>
        /// Not an iterator, so a null datastore is rejected as soon as the method is called. The
        /// returned object carries only the default policy's id and the connection.
        /// </summary>
        internal SpbmStoragePolicyInterop GetDatastoreDefaultStoragePolicy(DatastoreInterop datastore)
        {
            if (datastore == null)
            {
                throw new ArgumentNullException("datastore");
            }
            PbmPlacementHub hub = PbmProxyObjectHelper.GetProxyFromStorageHub(datastore);
            try
            {
                var defaultPolicy = _profileManager.PbmQueryDefaultRequirementProfile(hub);
                return new SpbmStoragePolicyImpl(defaultPolicy.UniqueId, _client.VIClient.ConnectionId);
            }
            catch (Exception e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_SpbmProfileServiceImpl_GetDatastoreDefaultStoragePolicy_ViError", e);
            }
        }

        /// <summary>
        /// Rejects the request if any item is not a datastore, and the error names the first such
        /// item. Otherwise it queries all hubs in one call. As an iterator, both checks run only
        /// when enumeration begins.
        /// </summary>
        public IEnumerable<SpbmStoragePolicyInterop> GetDefaultStoragePolicy(StorageResourceInterop[] placementHubs)
        {
            if (placementHubs == null)
            {
                throw new ArgumentNullException("placementHubs");
            }
            // wrap a datastore inside a placementHUB
            StorageResourceInterop datastore = placementHubs.FirstOrDefault(p => (p as DatastoreInterop) == null);
            if (datastore != null)
            {
                throw new ViError("Spbm_Impl_ProfileServiceImpl_DefaultStoragePolicySupportedForDatastoresOnly",
                    ErrorCategory.InvalidResult, string.Format(Strings.Spbm_Impl_ProfileServiceImpl_DefaultStoragePolicySupportedForDatastoresOnly, datastore.Name),
                    VimExceptionSeverity.Error, null, null, null, _client.VIClient.ConnectionId);
            }

            PbmPlacementHub[] resPlacementHubs = Array.ConvertAll(placementHubs, p => PbmProxyObjectHelper.GetProxyFromStorageHub(p));
            PbmDefaultProfileInfo[] defaultInfos = null;
            try
            {
                defaultInfos = _profileManager.PbmQueryDefaultRequirementProfiles(resPlacementHubs);
            }
            catch (Exception e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_SpbmProfileServiceImpl_GetDefaultStoragePolicy_ViError", e);
            }

            if (defaultInfos == null) yield break;

            foreach (PbmDefaultProfileInfo defaultInfo in defaultInfos)
            {
                // Hubs without a default policy are skipped, so the output can be shorter than the
                // input and is not aligned with it by position.
                if (defaultInfo.DefaultProfile == null) continue;

                yield return new SpbmStoragePolicyImpl(defaultInfo.DefaultProfile.ProfileId.UniqueId,
                    _client.VIClient.ConnectionId);
            }

        }

        /// <summary>
        /// Checks the arguments and requires every resource to be a datastore. It then assigns the
        /// one policy as the default for all of them in a single server call. Nothing is assigned
        /// if any check fails.
        /// </summary>
        public void SetDatastoreDefaultStoragePolicy(SpbmStoragePolicyInterop storagePolicy, StorageResourceInterop[] placementHubs)
        {
            if (storagePolicy == null)
            {
                throw new ArgumentNullException("storagePolicy");
            }
            if (placementHubs == null)
            {
                throw new ArgumentNullException("placementHubs");
            }
            PbmProfileId profileId = new PbmProfileId
            {
                UniqueId = storagePolicy.Id
            };

            // wrap a datastore inside a placementHUB            
            StorageResourceInterop datastore = placementHubs.FirstOrDefault(p => (p as DatastoreInterop) == null);
            if (datastore != null)
            {
                throw new ViError("Spbm_Impl_ProfileServiceImpl_DefaultStoragePolicySupportedForDatastoresOnly",
                    ErrorCategory.InvalidResult, string.Format(Strings.Spbm_Impl_ProfileServiceImpl_DefaultStoragePolicySupportedForDatastoresOnly, datastore.Name),
                    VimExceptionSeverity.Error, null, null, null, _client.VIClient.ConnectionId);
            }

            PbmPlacementHub[] resPlacementHubs = Array.ConvertAll(placementHubs, p => PbmProxyObjectHelper.GetProxyFromStorageHub(p));
            try
            {
                _profileManager.PbmAssignDefaultRequirementProfile(profileId, resPlacementHubs);
            }
            catch (Exception e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_SpbmProfileServiceImpl_SetDatastoreDefaultStoragePolicy_ViError", e);
            }
        }
    }
}
