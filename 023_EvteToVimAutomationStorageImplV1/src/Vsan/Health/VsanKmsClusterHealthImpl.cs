/*
 * Holds the health result for one KMS cluster as an immutable record. The constructor stores the
 * cluster, overall health text, error text, client certificate health, certificate expiry and the
 * per-server health array, and each property returns its value unchanged. One class implements
 * both the interop and the public types interface with the same members, so either view reads the
 * same data.
 */
using System;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    using Interop = EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
    using Types = EvteTo.VimAutomation.Storage.Types.V1.Vsan;

    #region  VsanKmsClusterHealthImpl 
    internal class VsanKmsClusterHealthImpl :
     Interop.Health.VsanKmsClusterHealthInterop,
     Types.Health.VsanKmsClusterHealth
    {
        #region Fields

        /// <summary>
        /// Every field is readonly and set only in the constructor, so an instance never changes
        /// after creation, apart from the array's elements.
        /// </summary>
        private readonly KmsCluster _kmsCluster;
        private readonly string _overalllHealth;
        private readonly string _error;
        private readonly string _clientCertificateHealth;
        private readonly DateTime? _clientCertificateExpiryDate;

        /// <summary>
        /// Only the array reference is stored, not a copy, so later changes the caller makes to its
        /// elements show up through KeyManagementServerHealth.
        /// </summary>
        private readonly Types.Health.VsanKeyManagementServerHealth[] _keyManagementServerHealth;

        #endregion

        #region Constructors

        /// <summary>
        /// No argument is checked, so any null passed in is stored and later returned as null by
        /// its property.
        /// </summary>
        public VsanKmsClusterHealthImpl(KmsCluster kmsCluster,
            string overallHealth,
            string error,
            string clientCertificateHealth,
            DateTime? clientCertificateExpiryDate,
            Types.Health.VsanKeyManagementServerHealth[] keyManagementServerHealth)
        {
            _kmsCluster = kmsCluster;
            _overalllHealth = overallHealth;
            _error = error;
            _clientCertificateHealth = clientCertificateHealth;
            _clientCertificateExpiryDate = clientCertificateExpiryDate;

            _keyManagementServerHealth = keyManagementServerHealth;
        }

        #endregion

        #region VsanKmsClusterHealthImpl Members



        /// <summary>
        ///  KmsCluster KMS client cluster.
        /// </summary>

        public KmsCluster KmsCluster
        {
            get
            {
                return _kmsCluster;
            }
        }

        public string Error
        {
            get
            {
                return _error;
            }
        }

        public string ClientCertificateHealth
        {
            get
            {
                return _clientCertificateHealth;
            }

        }

        /// <summary>
        /// This expiry is passed in on its own rather than read from
        /// KmsCluster.ClientCertificateExpiryDate, so the two can differ. Being nullable, a missing
        /// date stays null instead of becoming a default DateTime.
        /// </summary>
        public DateTime? ClientCertificateExpiryDate
        {
            get
            {
                return _clientCertificateExpiryDate;
            }
        }

        public string OverallHealth
        {
            get
            {
                return _overalllHealth;
            }
        }

        /// <summary>
        /// This returns the stored array instance itself, so a caller that replaces an element
        /// changes what every later reader of this object sees.
        /// </summary>
        public Types.Health.VsanKeyManagementServerHealth[] KeyManagementServerHealth
        {
            get
            {
                return _keyManagementServerHealth;
            }
        }



        #endregion

    }
    #endregion

}
