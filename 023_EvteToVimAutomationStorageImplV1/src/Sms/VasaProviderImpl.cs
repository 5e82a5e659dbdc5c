/*
 * Holds the details of a storage provider, filled in one of two ways. The internal constructor
 * copies them at once from an SmsApi.VasaProviderInfo record and turns the profile, type and
 * sync-time strings into typed values. The public constructor keeps only the id and leaves the
 * object unloaded. Every property getter checks the inherited _isInitialized flag and, on the
 * first read of an unloaded object, calls Initialize. Initialize asks
 * Client.SmsStorageService.GetVasaProviderInfo for a fully built instance, passing the stored
 * doRefresh flag unchanged, and copies that instance's values across.
 */
using System;
using System.Collections.Generic;

using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Sms
{
    internal class VasaProviderImpl : StorageObjectImpl, VasaProviderInterop
    {
        private string _version;
        private string _vasaVersion;
        private string _description;
        private DateTime? _lastSyncTime;
        private string _namespace;
        private string _providerId;
        private string _status;
        private VasaProviderProfileType[] _supportedProviderProfile;
        private string _url;
        private VasaProviderType _providerType;
        private string _providerUid;
        private SmsApi.VasaProviderInfo _extensionData;
        private readonly bool _doRefresh;

        /// <summary>
        /// Builds an object that is already loaded from a server record. extensionData is read in
        /// the base call for its name, so a null record throws NullReferenceException before any
        /// field is set.
        /// </summary>
        internal VasaProviderImpl(string connectionId, string moRefId, 
            SmsApi.VasaProviderInfo extensionData)
            : base(moRefId, extensionData.name, "VasaProvider", connectionId)
        {
            _namespace = extensionData.@namespace;
            _providerId = extensionData.providerId;
            _description = extensionData.description;
            _status = extensionData.status;
            // A null profile list becomes an empty array, not null, so SupportedProviderProfile
            // can be enumerated without a null check.
            _supportedProviderProfile = convertSupportedProfile(extensionData.supportedProviderProfile);
            _url = extensionData.url;
            _providerUid = extensionData.uid;
            _version = extensionData.version;
            _vasaVersion = extensionData.vasaVersion;
            // Returns null when the text is null, empty or "unknown" in any letter case; any other
            // text goes through DateTime.Parse, which throws FormatException on text it cannot
            // read.
            _lastSyncTime = this.GetDateTimeFromString(extensionData.lastSyncTime);
            _providerType = this.GetProviderType(extensionData.type);
            _extensionData = extensionData;

            _providerUid = extensionData.uid;

            // Both flags are set here, so property reads on this object never reach the server.
            _isInitialized = true;
            _isNameInitialized = true;
        }

        /// <summary>
        /// Lazy constructor: the name is passed as null and every detail stays empty until the
        /// first property read triggers Initialize.
        /// </summary>
        public VasaProviderImpl(string moRefId, string connectionId, bool doRefresh)
            : base(moRefId, null, "VasaProvider", connectionId)
        {
            _isInitialized = false;
            _isNameInitialized = false;
            _doRefresh = doRefresh;
        }

        /// <summary>
        /// Maps each profile string to one enum value. Unrecognised strings become Unknown rather
        /// than being dropped, so the output length always equals the input length:
        /// ["ReplicationProfile", "Foo"] gives [REPLICATION_PROFILE, Unknown].
        /// </summary>
        private VasaProviderProfileType[] convertSupportedProfile(string[] supportedProfile)
        {
            var resultProfile = new List<VasaProviderProfileType>();
            if (supportedProfile == null)
            {
                return resultProfile.ToArray();
            }
            foreach (string profile in supportedProfile)
            {
                switch (profile)
                {
                    case "ProfileBasedManagementProfile":
                        resultProfile.Add(VasaProviderProfileType.PROFILE_BASED_MANAGEMENT_PROFILE);
                        break;
                    case "ReplicationProfile":
                        resultProfile.Add(VasaProviderProfileType.REPLICATION_PROFILE);
                        break;
                    case "ObjectStorageProfile":
                        resultProfile.Add(VasaProviderProfileType.OBJECT_STORAGE_PROFILE);
                        break;
                    default:
                        resultProfile.Add(VasaProviderProfileType.Unknown);
                        break;
                }

            }
            return resultProfile.ToArray();
        }

        /// <summary>
        /// The match is exact and case-sensitive. "persistence" in lower case, null and any
        /// unlisted text all fall through to Unknown.
        /// </summary>
        private VasaProviderType GetProviderType(string type)
        {
            switch (type)
            {
                case "PERSISTENCE":
                    return VasaProviderType.Persistence;
                case "DATASERVICE":
                    return VasaProviderType.DataService;
                case "UNKNOWN":
                    return VasaProviderType.Unknown;
            }
            return VasaProviderType.Unknown;
        }

        private DateTime? GetDateTimeFromString(string dateTimeString)
        {
            if (String.IsNullOrEmpty(dateTimeString) || "unknown".Equals(dateTimeString, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return DateTime.Parse(dateTimeString);
        }

        /// <summary>
        /// Runs the server lookup at most once per object, because the flag is set only after every
        /// field has been copied. The name is also filled here, since the lazy constructor passed
        /// null for it.
        /// </summary>
        protected override void Initialize()
        {
            if (false == _isInitialized)
            {
                VasaProviderInterop ret = Client.SmsStorageService.GetVasaProviderInfo(this.Id, _doRefresh);
                _name = ret.Name;
                _namespace = ret.Namespace;
                _providerId = ret.ProviderId;
                _description = ret.Description;
                _status = ret.Status;
                _supportedProviderProfile = ret.SupportedProviderProfile;
                _url = ret.Url;
                _version = ret.Version;
                _vasaVersion = ret.VasaVersion;
                _lastSyncTime = ret.LastSyncTime;
                _providerType = ret.ProviderType;
                // The cast needs GetVasaProviderInfo to return a VasaProviderImpl; any other
                // VasaProviderInterop implementation throws InvalidCastException.
                _extensionData = ((VasaProviderImpl) ret).ExtensionData;
                // ProviderUid is internal, so it cannot be read through the interface and is taken
                // from the raw record instead.
                _providerUid = _extensionData.uid;
                _isInitialized = true;
                _isNameInitialized = true;
            }
        }
        #region Properties
        /// <summary>
        /// Each getter below repeats the same check, so whichever property is read first pays for
        /// the single server call.
        /// </summary>
        public string Version
        {
            get
            {
                if (false == _isInitialized)
                {
                    this.Initialize();
                }
                return _version;
            }
        }

        public string Description
        {
            get
            {
                if (false == _isInitialized)
                {
                    this.Initialize();
                }
                return _description;
            }
        }

        public DateTime? LastSyncTime
        {
            get
            {
                if (false == _isInitialized)
                {
                    this.Initialize();
                }
                return _lastSyncTime;
            }
        }

        public string Namespace
        {
            get
            {
                if (false == _isInitialized)
                {
                    this.Initialize();
                }
                return _namespace;
            }
        }

        public string ProviderId
        {
            get
            {
                if (false == _isInitialized)
                {
                    this.Initialize();
                }
                return _providerId;
            }
        }

        public string Status
        {
            get
            {
                if (false == _isInitialized)
                {
                    this.Initialize();
                }
                return _status;
            }
        }

        public VasaProviderProfileType[] SupportedProviderProfile
        {
            get
            {
                if (false == _isInitialized)
                {
                    this.Initialize();
                }
                return _supportedProviderProfile;
            }
        }

        public string Url
        {
            get
            {
                if (false == _isInitialized)
                {
                    this.Initialize();
                }
                return _url;
            }
        }

        public string VasaVersion
        {
            get
            {
                if (false == _isInitialized)
                {
                    this.Initialize();
                }
                return _vasaVersion;
            }
        }

        public VasaProviderType ProviderType
        {
            get
            {
                if (false == _isInitialized)
                {
                    this.Initialize();
                }
                return _providerType;
            }
        }

        /// <summary>
        /// Internal like ExtensionData, and loaded lazily under the same rule as the public
        /// properties.
        /// </summary>
        internal string ProviderUid
        {
            get
            {
                if (false == _isInitialized)
                {
                    this.Initialize();
                }

                return _providerUid;
            }
        }

        /// <summary>
        /// Gives other code in the assembly the raw server record. On a lazily built object it is
        /// the record held by the instance the lookup returned.
        /// </summary>
        internal SmsApi.VasaProviderInfo ExtensionData
        {
            get
            {
                if (false == _isInitialized)
                {
                    this.Initialize();
                }

                return _extensionData;
            }
        }
        #endregion
    }
}
