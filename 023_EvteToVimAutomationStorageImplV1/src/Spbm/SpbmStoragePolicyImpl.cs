/*
 * Represents a storage policy that is either built complete from a PbmCapabilityProfile plus
 * already converted rule sets, or created from just an id (and optionally a name) and filled in on
 * first use. Every public getter calls Initialize while _isInitialized is false. Initialize
 * fetches the policy by id through Client.SpbmProfileService and copies its fields into this
 * instance. The encryption and PMem flags are derived once from the common rules and components:
 * by the private helpers in the full constructor, and by copying them from the fetched object on
 * lazy load. ToVirtualMachine and ToHardDisk ask the same service for entities linked to this
 * policy id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Util10;

using EvteTo.Spbm.Views;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Storage.Impl.V1.Service;
using EvteTo.VimAutomation.Storage.Impl.V1.VDisk;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Types.V1;

using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using EvteTo.VimAutomation.ViCore.Types.V1.Storage;
using EvteTo.Vim;


namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
    internal class SpbmStoragePolicyImpl : StorageObjectImpl, SpbmStoragePolicyInterop, StoragePolicy
    {
        /// <summary>
        /// Compared case-insensitively with each common rule's capability namespace to set the PMem
        /// flag.
        /// </summary>
        const string PMEM_STORAGE_POLICY_NAMESPACE = "PMem";

        private string _createdBy;
        private DateTime _creationTime;
        private string _description;
        private string _lastUpdatedBy;
        private DateTime _lastUpdatedTime;
        private long? _version;
        private SpbmStoragePolicyCategoryType _profileCategory;
        private SpbmRuleSet[] _subProfile;
        private SpbmRule[] _commonRule;
        private SpbmStoragePolicyComponent[] _commonStoragePolicyComponent;
        private Boolean _isVAIOEncryptionCapable;
        private Boolean _isVAIOEncryptionSupported;
        private Boolean _isPMemCapable;
        /// <summary>
        /// Raw profile behind this policy. On lazy load it is read from the fetched object, not
        /// rebuilt.
        /// </summary>
        private PbmCapabilityProfile _extensionData;

        /// <summary>
        /// Builds a fully initialized policy. Id and name come from
        /// extensionData.ProfileId.UniqueId and extensionData.Name, so extensionData must not be
        /// null.
        /// </summary>
        public SpbmStoragePolicyImpl(string connectionId, PbmCapabilityProfile extensionData,
                                     SpbmStoragePolicyCategoryType profileCategory, SpbmRuleSet[] subProfile, 
                                     SpbmRule[] commonRule, SpbmStoragePolicyComponent[] commonStoragePolicyComponent)
            : base(extensionData.ProfileId.UniqueId, extensionData.Name, "SpbmStoragePolicy", connectionId)
        {
            _createdBy = extensionData.CreatedBy;
            _creationTime = extensionData.CreationTime;
            _description = extensionData.Description;
            _lastUpdatedBy = extensionData.LastUpdatedBy;
            _lastUpdatedTime = extensionData.LastUpdatedTime;
            _version = extensionData.GenerationId;
            _profileCategory = profileCategory;
            _subProfile = subProfile;
            _commonRule = commonRule;
            _commonStoragePolicyComponent = commonStoragePolicyComponent;
            // True when any common rule or common component, or any rule inside a component, has
            // the Encryption line of service.
            _isVAIOEncryptionCapable = IsRuleEncryptionCapable(_commonRule) || IsComponentEncryptionCapable(_commonStoragePolicyComponent);
            // Must run after _commonRule and _commonStoragePolicyComponent are assigned, because
            // both flags read those fields.
            _isVAIOEncryptionSupported = IsEncryptionSupported(_commonRule, _commonStoragePolicyComponent);
            _isPMemCapable = IsRulePMemCapable(_commonRule);
            _extensionData = extensionData;
            // Both flags are set, so the getters never call Initialize for an instance built this
            // way.
            _isInitialized = true;
            _isNameInitialized = true;
            
        }

        /// <summary>
        /// Holds only the id. The name and all policy data are left for Initialize.
        /// </summary>
        public SpbmStoragePolicyImpl(string id, string connectionId)
            : base(id, null, "SpbmStoragePolicy", connectionId)
        {
            _isInitialized = false;
            _isNameInitialized = false;
        }

        /// <summary>
        /// The name is known up front, but the rest of the policy data is still loaded on first
        /// access.
        /// </summary>
        public SpbmStoragePolicyImpl(string id, string name, string connectionId)
            : base(id, name, "SpbmStoragePolicy", connectionId)
        {
            _isInitialized = false;
            _isNameInitialized = true;
        }

        /// <summary>
        /// Loads the policy data from the profile service.
        /// </summary>
        protected override void Initialize()
        {
            if (!_isInitialized)
            {
                // Queries with a one-element id array and takes the first result. First throws
                // InvalidOperationException if the service returns no policy for this id.
                var spbmStoragePolicyInterop = Client.SpbmProfileService.GetStoragePolicyById(new string[] { Id }).First();
                _name = spbmStoragePolicyInterop.Name;
                _createdBy = spbmStoragePolicyInterop.CreatedBy;
                _creationTime = spbmStoragePolicyInterop.CreationTime;
                _description = spbmStoragePolicyInterop.Description;
                _lastUpdatedBy = spbmStoragePolicyInterop.LastUpdatedBy;
                _lastUpdatedTime = spbmStoragePolicyInterop.LastUpdatedTime;
                _version = spbmStoragePolicyInterop.Version;
                _profileCategory = spbmStoragePolicyInterop.PolicyCategory;
                _subProfile = spbmStoragePolicyInterop.AnyOfRuleSets;
                _commonRule = spbmStoragePolicyInterop.CommonRule;
                _commonStoragePolicyComponent = spbmStoragePolicyInterop.CommonStoragePolicyComponent;
                // The flags are copied through the fetched object's methods rather than recomputed
                // from the copied arrays.
                _isVAIOEncryptionCapable = spbmStoragePolicyInterop.IsVAIOFilterEncryptionCapable();
                _isVAIOEncryptionSupported = spbmStoragePolicyInterop.IsVAIOFilterEncryptionSupported();
                _isPMemCapable = spbmStoragePolicyInterop.IsPMemCapable();
                // ExtensionData is internal and not reached through the interop interface, so the
                // fetched object is cast to this class to read it.
                _extensionData = (spbmStoragePolicyInterop as SpbmStoragePolicyImpl).ExtensionData;
                // Set only after every field has been copied. If an earlier step throws, the
                // object stays uninitialized and the next access retries the fetch.
                _isInitialized = true;
                _isNameInitialized = true;
            }
        }

        #region properties
        /// <summary>
        /// Like every getter below, this triggers the lazy load on first access when the instance
        /// was built from an id.
        /// </summary>
        public string CreatedBy
        {
            get
            {
                if (!_isInitialized)
                {
                    Initialize();
                }
                return _createdBy;
            }
        }

        public DateTime CreationTime
        {
            get
            {
                if (!_isInitialized)
                {
                    Initialize();
                }
                return _creationTime;
            }
        }

        public string Description
        {
            get
            {
                if (!_isInitialized)
                {
                    Initialize();
                }
                return _description;
            }
        }

        public string LastUpdatedBy
        {
            get
            {
                if (!_isInitialized)
                {
                    Initialize();
                }
                return _lastUpdatedBy;
            }
        }

        public DateTime LastUpdatedTime
        {
            get
            {
                if (!_isInitialized)
                {
                    Initialize();
                }
                return _lastUpdatedTime;
            }
        }

        public long? Version
        {
            get
            {
                if (!_isInitialized)
                {
                    Initialize();
                }
                return _version;
            }
        }

        public SpbmStoragePolicyCategoryType PolicyCategory
        {
            get
            {
                if (!_isInitialized)
                {
                    Initialize();
                }
                return _profileCategory;
            }
        }

        /// <summary>
        /// Returns the sub-profile rule sets stored in _subProfile.
        /// </summary>
        public SpbmRuleSet[] AnyOfRuleSets
        {
            get
            {
                if (!_isInitialized)
                {
                    Initialize();
                }
                return _subProfile;
            }
        }

        public SpbmRule[] CommonRule
        {
            get
            {
                if (!_isInitialized)
                {
                    Initialize();
                }
                return _commonRule;
            }
        }

        public SpbmStoragePolicyComponent[] CommonStoragePolicyComponent
        {
            get
            {
                if (!_isInitialized)
                {
                    Initialize();
                }
                return _commonStoragePolicyComponent;
            }
        }

        /// <summary>
        /// Returns the flag computed at construction or load. It is not recomputed if the returned
        /// rule arrays are later changed.
        /// </summary>
        public Boolean IsVAIOFilterEncryptionSupported()
        {
            if (!_isInitialized)
            {
                Initialize();
            }
           
                return _isVAIOEncryptionSupported;

        }
        public Boolean IsVAIOFilterEncryptionCapable()
        {
            if (!_isInitialized)
            {
                Initialize();
            }
                return _isVAIOEncryptionCapable;

        }

        public bool IsPMemCapable()
        {
            if (!_isInitialized)
            {
                Initialize();
            }

            return _isPMemCapable;
        }

        /// <summary>
        /// Supported means encryption is present, and either nothing requires clear text or the
        /// encryption rules allow it. Example: a component with the Replication service and an
        /// encryption rule whose Value is true gives capable, clear text required, and allowed, so
        /// the result is true. With Value false, the result is false.
        /// </summary>
        private Boolean IsEncryptionSupported(SpbmRule[] rules, SpbmStoragePolicyComponent[] Components)
        {
            return (IsRuleEncryptionCapable(rules) || IsComponentEncryptionCapable(Components))
                   && (!(IsRuleRequireClearTextExists(rules) || IsComponentRequireClearTextExists(Components)) 
                       || (IsRuleEncryptionServiceAllowClearText(rules) || IsComponentEncryptionServiceAllowClearText(Components)));  
        }

        /// <summary>
        /// Every encryption rule across the components must allow clear text, and an empty or null
        /// list counts as not allowing it.
        /// </summary>
        private Boolean IsComponentEncryptionServiceAllowClearText(SpbmStoragePolicyComponent[] components)
        {
            // Flattens the AllOfRules of every component, skipping components whose rule list is
            // null, then applies the rule-level check to the merged array.
            return !CommonUtil.IsEmpty(components) && IsRuleEncryptionServiceAllowClearText(components.Where(component => component.AllOfRules != null).SelectMany(component => component.AllOfRules).ToArray());
        }

        private Boolean IsRuleEncryptionServiceAllowClearText(SpbmRule[] rules)
        {
            // Null rules and rules with a null Capability are skipped here, like the other checks
            // that test Capability first.
            var encryptionRules = rules?.Where(s => s != null && s.Capability != null && IsEncryptionService(s.Capability.SpbmLineOfServiceType));
            // Needs at least one encryption rule, and all of them must have a Value whose text
            // lowercases to "true". A boolean true prints as "True", so it passes.
            return !CommonUtil.IsEmpty(encryptionRules) && encryptionRules.All(s => s != null && s.Value.ToString().ToLowerInvariant() == "true");
        }
        private Boolean IsRuleRequireClearTextExists(SpbmRule[] rules)
        {
            if (rules == null) return false;
            // A null rules array gives false. Rules with a null Capability, such as tag-based
            // rules, never count.
            return rules.Any(rule => rule.Capability != null && IsServiceRequiringClearTextExists(rule.Capability.SpbmLineOfServiceType));
        }
        private Boolean IsComponentRequireClearTextExists(SpbmStoragePolicyComponent[] components)
        {
            if (components == null) return false;
            // A component counts if its own line of service needs clear text or any of its rules
            // does. A null AllOfRules yields false through the rule check.
            return components.Any(component => IsServiceRequiringClearTextExists(component.LineOfService) || IsRuleRequireClearTextExists(component.AllOfRules));
        }

        private Boolean IsServiceRequiringClearTextExists(SpbmLineOfServiceType service)
        {
            // IOFilter, Replication and DataService are the only services treated as requiring
            // clear text.
            return service.Equals(SpbmLineOfServiceType.IOFilter) || service.Equals(SpbmLineOfServiceType.Replication) || service.Equals(SpbmLineOfServiceType.DataService);
        }

        private Boolean IsRuleEncryptionCapable(SpbmRule[] rules)
        {
            if (rules == null)
            {
                return false;
            }
            // A null array gives false. Otherwise true if any rule has a non-null capability whose
            // line of service is Encryption.
            return rules.Any(rule => rule.Capability != null && IsEncryptionService(rule.Capability.SpbmLineOfServiceType));
        }

        private Boolean IsComponentEncryptionCapable(SpbmStoragePolicyComponent[] commonStoragePolicyComponent)
        {
            if (commonStoragePolicyComponent == null)
            {
                return false;
            }
            // A component is capable through its own line of service or through any rule in its
            // AllOfRules.
            return commonStoragePolicyComponent.Any(
                component => IsEncryptionService(component.LineOfService) || IsRuleEncryptionCapable(component.AllOfRules));
        }

        private Boolean IsEncryptionService(SpbmLineOfServiceType service)
        {
            return service.Equals(SpbmLineOfServiceType.Encryption);
        }

        private Boolean IsRulePMemCapable(SpbmRule[] rules)
        {
            if (rules == null)
            {
                return false;
            }
            // Only the common rules are checked; components and AnyOfRuleSets are not. A null
            // namespace fails the Equals test and does not count.
            return rules.Any(rule => rule.Capability != null && PMEM_STORAGE_POLICY_NAMESPACE.Equals(rule.Capability.Namespace, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Gets the extension data.
        /// </summary>
        internal PbmCapabilityProfile ExtensionData
        {
            get
            {
                if (!_isInitialized)
                {
                    Initialize();
                }
                return _extensionData;
            }
        }

        /// <summary>
        /// Exposes the same lazily loaded profile through the untyped interface member.
        /// </summary>
        object EvteTo.VimAutomation.ViCore.Types.V1.ExtensionData.ExtensionData { get { return ExtensionData; } }

        /// <summary>
        /// Both update-lock members do nothing for this type.
        /// </summary>
        void EvteTo.VimAutomation.ViCore.Types.V1.ExtensionData.LockUpdates() { }

        void EvteTo.VimAutomation.ViCore.Types.V1.ExtensionData.UnlockUpdates() { }

        #endregion

        #region API
        /// <summary>
        /// Iterator method, so the service is not called until enumeration starts, and each new
        /// enumeration queries again. The cast throws InvalidCastException for any item that is not
        /// a VirtualMachine.
        /// </summary>
        public IEnumerable<ViCore.Types.V1.Inventory.VirtualMachine> ToVirtualMachine()
        {
            foreach (var vmInterop in Client.SpbmProfileService.GetAssociatedEntity(Id, "virtualMachine"))
            {
                yield return (ViCore.Types.V1.Inventory.VirtualMachine)vmInterop;
            }
        }

        public IEnumerable<ViCore.Types.V1.VirtualDevice.HardDisk> ToHardDisk()
        {
            // Same lazy pattern as ToVirtualMachine, using the "virtualDiskId" association and
            // casting each item to HardDisk.
            foreach (var hardDiskInterop in Client.SpbmProfileService.GetAssociatedEntity(Id, "virtualDiskId"))
            {
                yield return (ViCore.Types.V1.VirtualDevice.HardDisk)hardDiskInterop;
            }
        }
        #endregion
    }
}
