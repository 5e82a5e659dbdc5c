/*
 * Holds the encryption health of one host. It covers the AesNi, encryption state and
 * erase-before-use flags, the key identifiers, client certificate and key strings, the key
 * management servers and their health, the per-disk results and an OverallKmsHealth string. All
 * sixteen values go to the constructor, which copies them into readonly fields, and getters shared
 * by the interop and the public interface return them unchanged. The per-disk entries use the same
 * VsanDiskHealthResult type as the host disk health result, so one disk result object can appear
 * in both.
 */
using EvteTo.VimAutomation.Storage.Types.V1.Encryption;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

using PublicVsanHostEncryptionHealth = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanHostEncryptionHealth;
using InteropVsanHostEncryptionHealth = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health.VsanHostEncryptionHealthInterop;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    internal class VsanHostEncryptionHealthImpl : 
        InteropVsanHostEncryptionHealth,
        PublicVsanHostEncryptionHealth
    {
        private readonly VMHost _host;
        /// <summary>
        /// The four flags are nullable bools, so each can be true, false or null, and readers must
        /// not treat null as false.
        /// </summary>
        private readonly bool? _aesNiEnabled;
        private readonly VsanEncryptionIssueType[] _encryptionIssue;
        private readonly string _error;
        private readonly bool? _encryptionChanging;
        private readonly bool? _encryptionEnabled;
        private readonly bool? _eraseDiskBeforeUse;
        private readonly string _clientCertificate;
        /// <summary>
        /// The client certificate and key are held as plain strings, and any reader of this object
        /// gets them back unchanged.
        /// </summary>
        private readonly string _clientKey;
        private readonly long? _dekGenerationId;
        /// <summary>
        /// _kekId and _dekGenerationId match the per-disk KekId and DekGenerationId of
        /// VsanDiskHealthResult in name. They are supplied separately, though, so this class does
        /// not keep host and disk values in step.
        /// </summary>
        private readonly string _kekId;
        /// <summary>
        /// The server array and the server health array are separate inputs. Nothing here matches
        /// their lengths or order, so a caller pairing them must not assume the indexes line up.
        /// </summary>
        private readonly KeyManagementServer[] _keyManagementServer;
        private readonly string _coreDumpEncryptionKeyId;
        private readonly VsanDiskHealthResult[] _diskResult;
        private readonly string _overallKmsHealth;
        private readonly VsanKeyManagementServerHealth[] _keyManagementServerHealth;

        /// <summary>
        /// No argument is validated or copied: arrays are kept by reference, and nulls are stored
        /// as given.
        /// </summary>
        public VsanHostEncryptionHealthImpl(
            VMHost host,
            bool? aesNiEnabled,
            VsanEncryptionIssueType[] encryptionIssue,
            string error,
            bool? encryptionChanging,
            bool? encryptionEnabled,
            bool? eraseDiskBeforeUse,
            string clientCertificate,
            string clientKey,
            long? dekGenerationId,
            string kekId,
            KeyManagementServer[] keyManagementServer,
            string coreDumpEncryptionKeyId,
            VsanDiskHealthResult[] diskResult,
            string overallKmsHealth,
            VsanKeyManagementServerHealth[] keyManagementServerHealth)
        {
            _host = host;
            _aesNiEnabled = aesNiEnabled;
            _encryptionIssue = encryptionIssue;
            _error = error;
            _encryptionChanging = encryptionChanging;
            _encryptionEnabled = encryptionEnabled;
            _eraseDiskBeforeUse = eraseDiskBeforeUse;
            _clientCertificate = clientCertificate;
            _clientKey = clientKey;
            _dekGenerationId = dekGenerationId;
            _kekId = kekId;
            _keyManagementServer = keyManagementServer;
            _coreDumpEncryptionKeyId = coreDumpEncryptionKeyId;
            _diskResult = diskResult;
            _overallKmsHealth = overallKmsHealth;
            _keyManagementServerHealth = keyManagementServerHealth;
        }

        #region VsanHostEncryptionHealth Members

        public VMHost Host
        {
            get
            {
                return _host;
            }
        }

        public bool? AesNiEnabled
        {
            get
            {
                return _aesNiEnabled;
            }
        }

        public VsanEncryptionIssueType[] EncryptionIssue
        {
            get
            {
                return _encryptionIssue;
            }
        }

        /// <summary>
        /// Error is an independent string, and a non-null error does not clear or override any of
        /// the other values.
        /// </summary>
        public string Error
        {
            get 
            {
                return _error;
            }
        }

        public bool? EncryptionChanging
        {
            get
            {
                return _encryptionChanging;
            }
        }

        public bool? EncryptionEnabled
        {
            get
            {
                return _encryptionEnabled;
            }
        }

        public bool? EraseDiskBeforeUse
        {
            get
            {
                return _eraseDiskBeforeUse;
            }
        }

        public string ClientCertificate
        {
            get 
            {
                return _clientCertificate;
            }
        }

        public string ClientKey
        {
            get 
            {
                return _clientKey;
            }
        }

        public long? DekGenerationId
        {
            get
            {
                return _dekGenerationId;
            }
        }

        public string KekId
        {
            get
            {
                return _kekId;
            }
        }

        public KeyManagementServer[] KeyManagementServer
        {
            get
            {
                return _keyManagementServer;
            }
        }

        public string CoreDumpEncryptionKeyId
        {
            get
            {
                return _coreDumpEncryptionKeyId;
            }
        }

        public VsanDiskHealthResult[] DiskResult
        {
            get
            {
                return _diskResult;
            }
        }

        public string OverallKmsHealth
        {
            get
            {
                return _overallKmsHealth;
            }
        }

        public VsanKeyManagementServerHealth[] KeyManagementServerHealth
        {
            get
            {
                return _keyManagementServerHealth;
            }
        }

        #endregion
    }
}
