using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Certificates;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    /// <summary>
    /// Contract for reading, requesting, adding, replacing and removing machine and trusted
    /// certificates on the server and its hosts.
    /// </summary>
    public interface CertificatesService : ComponentServiceInterop
    {
        #region Get VC Machine Cert

        /// <summary>
        /// Gets the VC machine certificates using the current client.
        /// </summary>
        IEnumerable<ViMachineCertificateInfoInterop> GetVcMachineCertificates();

        #endregion
        #region Get Hosts Machine Cert

        /// <summary>
        /// Gets the machine certificates of the hosts using the current client.
        /// </summary>
        IEnumerable<ViMachineCertificateInfoInterop> GetHostsMachineCertificates(IEnumerable<VMHostInterop> hosts);

        #endregion
        /// <summary>
        /// Looks machine certificates up by their ids instead of by owner.
        /// </summary>
        IEnumerable<ViMachineCertificateInfoInterop> GetMachineCertificates(string[] id);
        
        #region Create VC Cert Signing Req

        /// <summary>
        /// Creates a new signing request for the VC machine certificate using the current client.
        /// </summary>
        ViMachineCertificateRequestInfoInterop NewVcCertificateSigningRequest(string country, string email, string locality,
                                                                              string org, string orgUnit, string stateOrProvince,
                                                                              string commonName, uint? keySize, string[] altName);
        #endregion
        #region Create Host Cert Signing Req

        /// <summary>
        /// Creates a new signing request for the host machine certificate using the current client.
        /// </summary>
        ViMachineCertificateRequestInfoInterop NewHostCertificateSigningRequest(VMHostInterop host);

        /// <summary>
        /// Creates a new signing request for the host machine certificate using the current client.
        /// </summary>
        ViMachineCertificateRequestInfoInterop NewHostCertificateSigningRequest(VMHostInterop host, string country, string locality,
                                                                                string org, string orgUnit, string stateOrProvince,
                                                                                string commonName);
        #endregion
        /// <summary>
        /// Gets the VC trusted certificates with the current client.
        /// </summary>
        IEnumerable<TrustedCertificateInfoInterop> GetVcTrustedCertificates();

        /// <summary>
        /// Gets the trusted certificates of the hosts using the current client.
        /// </summary>
        IEnumerable<TrustedCertificateInfoInterop> GetHostsTrustedCertificates(IEnumerable<VMHostInterop> hosts);
        /// <summary>
        /// Looks trusted certificates up by their ids.
        /// </summary>
        IEnumerable<TrustedCertificateInfoInterop> GetTrustedCertificates(string[] ids);

        /// <summary>
        /// Adds a new trusted certificate to the hosts using the current client.
        /// </summary>
        IEnumerable<TrustedCertificateInfoInterop> AddHostsTrustedCertificate(IEnumerable<VMHostInterop> hosts,
                                                                              string[] pemCertificateOrChain,
                                                                              X509Certificate2[] x509Certificate,
                                                                              X509Chain[] x509Chains);

        /// <summary>
        /// Adds a new trusted certificate to the current VC using the current client.
        /// </summary>
        IEnumerable<TrustedCertificateInfoInterop> AddVcTrustedCertificate(string[] pemCertificateOrChain,
                                                                           X509Certificate2[] x509Certificate,
                                                                           X509Chain[] x509Chains);

        /// <summary>
        /// Removes the given trusted certificate from wherever it is installed.
        /// </summary>
        void RemoveTrustedCertificate(TrustedCertificateInfoInterop trustedCertificateInfo);
       
        #region Set VC Machine Cert

        /// <summary>
        /// Replaces the server machine certificate. The certificate and key can be passed either as
        /// PEM text or as .NET objects.
        /// </summary>
        ViMachineCertificateInfoInterop SetVcMachineCertificate(string pemCertificate, string pemKey,
                                                                X509Certificate2 x509Certificate,
                                                                System.Security.Cryptography.AsymmetricAlgorithm key);
        #endregion

        #region Set Host Machine Cert

        /// <summary>
        /// Replaces the machine certificate of the given host. It takes the same two input forms as
        /// the server overload.
        /// </summary>
        ViMachineCertificateInfoInterop SetHostMachineCertificate(VMHostInterop host,
                                                                  string pemCertificate, string pemKey,
                                                                  X509Certificate2 x509Certificate,
                                                                  System.Security.Cryptography.AsymmetricAlgorithm key);
        #endregion
        /// <summary>
        /// Merges the three certificate input forms into one sequence of PEM strings.
        /// </summary>
        IEnumerable<string> AccumulatePems(string[] pemCertificateOrChain, X509Certificate2[] x509Certificate, X509Chain[] x509Chains);

        /// <summary>
        /// Merges the same three input forms into one sequence of X509Certificate2 objects.
        /// </summary>
        IEnumerable<X509Certificate2> AccumulateX509Certificate2(string[] pemCertificateOrChain,
                                                                 X509Certificate2[] x509Certificate, X509Chain[] x509Chains);
    }
}
