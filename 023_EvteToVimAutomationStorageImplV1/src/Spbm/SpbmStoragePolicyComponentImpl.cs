/*
 * Represents a storage policy component that is either built fully from a PbmCapabilityProfile or
 * known only by id, and optionally name, and filled in on demand. The two id-based constructors
 * leave the initialized flag cleared. The first of these getters to run then calls Initialize,
 * which fetches the component by Id through the client's SpbmProfileService and copies its fields,
 * including the name. After that, the getters return the stored values without further service
 * calls.
 */
using System.Linq;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.Spbm.Views;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
   internal class SpbmStoragePolicyComponentImpl
        : StorageObjectImpl, SpbmStoragePolicyComponentInterop
    {
        private string _description;
        private string _namespace;
        private SpbmLineOfServiceType _lineOfService;
        private string[] _compatibleNamespace;
        private SpbmRule[] _allOfRules;
        /// <summary>
        /// Keeps the raw profile the data came from. It is exposed internally so that a lazily
        /// loaded instance can copy it from the fetched one.
        /// </summary>
        private PbmCapabilityProfile _extensionData;

        #region constructors
        /// <summary>
        /// The profile supplies the id, name and description. extensionData must be non-null
        /// because its members are read before the constructor body runs.
        /// </summary>
        public SpbmStoragePolicyComponentImpl(string connectionId, PbmCapabilityProfile extensionData, SpbmLineOfServiceType lineOfService,
            string @namespace, string[] compatibleNamespaces, SpbmRule[] allOfRules)
            : base(extensionData.ProfileId.UniqueId, extensionData.Name, "SpbmStoragePolicyComponent", connectionId)
        {
            _description = extensionData.Description;
            _lineOfService = lineOfService;
            _allOfRules = allOfRules;
            _extensionData = extensionData;
            _namespace = @namespace;
            _compatibleNamespace = compatibleNamespaces;
            // Everything is known here, so no getter will call the service.
            _isInitialized = true;
            _isNameInitialized = true;
        }

        public SpbmStoragePolicyComponentImpl(string id, string connectionId)
            : base(id, null, "SpbmStoragePolicyComponent", connectionId)
        {
            _isInitialized = false;
            // Neither the name nor the other details are known yet, so both flags start cleared.
            _isNameInitialized = false;
        }

        public SpbmStoragePolicyComponentImpl(string id, string connectionId, string name)
            : base(id, name, "SpbmStoragePolicyComponent", connectionId)
        {
            _isInitialized = false;
            // The name is given, so only the remaining details are left to load.
            _isNameInitialized = true;
        }

        protected override void Initialize()
        {
            if (!_isInitialized)
            {
                // First throws InvalidOperationException if the service returns no component for
                // this id.
                var policyComponent = Client.SpbmProfileService.GetStoragePolicyComponentById(new string[] { Id }).First();
                _name = policyComponent.Name;
                _description = policyComponent.Description;
                _namespace = policyComponent.Namespace;
                _compatibleNamespace = policyComponent.CompatibleNamespace;
                _lineOfService = policyComponent.LineOfService;
                _allOfRules = policyComponent.AllOfRules;
                // Requires the fetched component to be a SpbmStoragePolicyComponentImpl, because
                // any other implementation makes this cast throw.
                _extensionData = ((SpbmStoragePolicyComponentImpl)policyComponent).ExtensionData;
                // Both flags are set, so later getter reads skip the service.
                _isInitialized = true;
                _isNameInitialized = true;
            }
        }
        #endregion

        #region interface implementation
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

        public string Namespace
        {
            get
            {
                if (!_isInitialized)
                {
                    Initialize();
                }
                return _namespace;
            }
        }

        public SpbmLineOfServiceType LineOfService
        {
            get
            {
                if (!_isInitialized)
                {
                    Initialize();
                }
                return _lineOfService;
            }
        }

        public string[] CompatibleNamespace
        {
            get
            {
                if (!_isInitialized)
                {
                    Initialize();
                }
                return _compatibleNamespace;
            }
        }

        public SpbmRule[] AllOfRules
        {
            get
            {
                if (!_isInitialized)
                {
                    Initialize();
                }
                return _allOfRules;
            }
        }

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
        #endregion
    }
}
