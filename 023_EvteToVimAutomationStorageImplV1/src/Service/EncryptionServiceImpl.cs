/*
 * Registers, lists, edits and removes key management servers and manages the key providers
 * (clusters) that hold them, through one crypto manager view fetched in the constructor and kept
 * in _cryptoManagerKmip. Listing goes through GetKeyManagementServer and GetKeyProviderInt, which
 * choose between older and newer crypto manager calls by API version and wrap the server data in
 * KeyManagementServerImpl, KeyProviderImpl, NativeKeyProviderImpl or KmsClusterImpl objects.
 * Lookups by id, edits and the KMS cluster wrappers all build on those listings, so after a change
 * the result is read again from the server. The key id of a native provider is read and updated
 * through a CIS client instead. Failures are either converted and rethrown, or converted and
 * passed to the shared error service so that a batch goes on with the next item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using EvteTo.Vim;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Impl.V1.Encryption;
using EvteTo.VimAutomation.Storage.Interop.V1.Encryption;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Types.V1.Encryption;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Security;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using MoHelper = EvteTo.VimAutomation.ViCore.Util10.MoHelper;
using PsCommonUtil = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil;
using ProvidersTypes = evteto.vcenter.crypto_manager.kms.ProvidersTypes;
using Providers = evteto.vcenter.crypto_manager.kms.Providers;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   /// <summary>
   /// Implements EncryptionService for one StorageClientImpl and caches no listings, so every query
   /// goes to the server again.
   /// </summary>
   internal class EncryptionServiceImpl : EncryptionService
   {
      /// <summary>
      /// Supplies the vim client, the API version checks, error conversion and the connection id
      /// placed in errors.
      /// </summary>
      private readonly StorageClientImpl _client;
      /// <summary>
      /// Crypto manager view used by every server operation except the CIS calls for native
      /// providers.
      /// </summary>
      private readonly CryptoManagerKmip _cryptoManagerKmip;

      public EncryptionServiceImpl(StorageClientImpl client)
      {
         _client = client;
         var cryptoManagerId = _client.StorageVimClient.ServiceContent.CryptoManager;
         // The as cast leaves the field null when the view returned for the service content's
         // crypto manager is of another type.
         _cryptoManagerKmip = _client.StorageVimClient.GetView(cryptoManagerId, null) as CryptoManagerKmip;
      }

      #region EncryptionService Members

      #region Encryption Management Server

      /// <summary>
      /// Runs in two stages with different error ids: registration first, then a fresh read of the
      /// provider to build the result. The not-found ViError raised in the second stage is caught
      /// by that stage's own catch and passed through ConvertRawServerException too.
      /// </summary>
      public KeyManagementServerInterop AddKeyManagementServer(string name, string keyProvider, string address, int port, bool trustKMServer, string proxyAddress, int? proxyPort, string username, SecureString password)
      {
         // The key provider is addressed only by this id string, and the same id selects the
         // cluster in the listing below.
         var keyProviderId = new KeyProviderId
         {
            Id = keyProvider
         };

         // Register KM Server.
         try
         {
            // The SecureString is turned into a plain string only when one is given; a null
            // password stays null in the spec.
            var kmServerSpec = new KmipServerSpec
            {
               ClusterId = keyProviderId,
               Password = password == null ? null : CommonUtil.ConvertSecureStringToString(password),
               Info = new KmipServerInfo
               {
                  Name = name,
                  Address = address,
                  Port = port,
                  ProxyAddress = proxyAddress,
                  ProxyPort = proxyPort,
                  UserName = username
               }
            };
            _cryptoManagerKmip.RegisterKmipServer(kmServerSpec);
         }
         catch (Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("Encryption_Registering_KMServer_Failed", ex);
         }

         // Retrieve the added KM Server.
         try
         {
            // FirstOrDefault gives null when no cluster has this id. Then the trust step throws on
            // the dereference, which the catch converts, or, without trust, the lookup yields
            // nothing and the not-found error below is raised.
            var kmipClusterInfo = _cryptoManagerKmip.ListKmipServers().FirstOrDefault(p => p.ClusterId.Id == keyProvider);
            // Trusting runs before the status is read in
            // GetKeyManagementServerFromKmipClusterInfo, so the trust flags on the returned object
            // are read after any certificate upload.
            if (trustKMServer)
            {
               TrustKeyManagementServer(kmipClusterInfo.ClusterId.Id, name);
            }

            // Passing the new server's name keeps only that server, even when the provider already
            // holds others; FirstOrDefault also forces the lazy iterator to run inside this try.
            var kmsServer = GetKeyManagementServerFromKmipClusterInfo(kmipClusterInfo, new[] { name })
               .FirstOrDefault();
            if (kmsServer == null)
            {
               throw new ViError(
                  "Storage_Impl_EncryptionServiceImpl_CouldNotFindKMServer",
                  ErrorCategory.ObjectNotFound, string.Format(
                  Strings.Storage_Impl_EncryptionServiceImpl_CouldNotFindKMServer,
                  name, keyProvider), connectionId: _client.VIClient.ConnectionId);
            }
            return kmsServer;
         }
         catch (Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("Encryption_Fetching_Registered_KMServerInfo_Failed", ex);
         }
      }

      /// <summary>
      /// A null argument means no filtering on that field. Provider ids are matched before any
      /// status calls, while names and addresses are matched afterwards on the built objects, and
      /// all given filters must hold together.
      /// </summary>
      public IEnumerable<KeyManagementServerInterop> GetKeyManagementServer(string[] name, string[] address,
          KeyProvider[] keyProvider)
      {
         var ret = new List<KeyManagementServerInterop>();
         try
         {
            KmipClusterInfo[] providers = null;
            // On API version 7.0.0 or later the clusters come from ListKmsClusters(true); on older
            // servers they come from ListKmipServers.
            if (_client.VIClient.ConnectivityService.IsApiVersionSupported(7, 0, 0))
            {
                providers = _cryptoManagerKmip.ListKmsClusters(true);
            }
            else
            {
                providers = _cryptoManagerKmip.ListKmipServers();
            }
            if (providers != null)
            {
               if (keyProvider != null)
               {
                  // Keeps the clusters whose id equals the id of any given provider; an empty
                  // array therefore keeps none.
                  providers = Array.FindAll(providers, p => keyProvider.Any(q => q.Id == p.ClusterId.Id));
               }

               foreach (var p in providers)
               {
                  // Clusters with a null or empty server list are skipped, so they add nothing and
                  // cost no status call.
                  if(p.Servers != null && p.Servers.Length != 0)
                  {
                     // AddRange enumerates the lazy iterator right here, so its server calls and
                     // their failures happen inside this try.
                     ret.AddRange(GetKeyManagementServerFromKmipClusterInfo(p, null));
                  }
               }
            }
            IEnumerable<KeyManagementServerInterop> result = ret;
            if (name != null)
               result = PsCommonUtil.FilterStream(result, "Name", new List<string>(name), true);
            if (address != null)
               result = PsCommonUtil.FilterStream(result, "Address", new List<string>(address), true);
            return result;
         }
         catch (Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("Encryption_Fetching_KMServerInfo_Failed", ex);
         }
      }

      /// <summary>
      /// Only null is rejected. Every server of every provider is listed and then filtered on the
      /// Id property.
      /// </summary>
      public IEnumerable<KeyManagementServerInterop> GetKeyManagementServerById(string[] id)
      {
         if(id == null)
         {
            throw new ArgumentNullException(nameof(id));
         }

         return PsCommonUtil.FilterStream(GetKeyManagementServer(null, null, null), "Id", new List<string>(id), true);
      }

      /// <summary>
      /// Iterator method: no server call runs until the caller enumerates it, and a failure
      /// surfaces at that point instead of at the call.
      /// </summary>
      private IEnumerable<KeyManagementServerInterop> GetKeyManagementServerFromKmipClusterInfo(KmipClusterInfo kmipClusterInfo, string[] kmipServerName)
      {
         if (kmipClusterInfo == null)
         {
            yield break;
         }

         // First throws when the status call returns an empty array for this cluster.
         var kmipClusterStatus = _cryptoManagerKmip.RetrieveKmipServersStatus(new[] { kmipClusterInfo }).First();

         string certificate = null;
         bool? defaultProvider = null;
         bool? trusted = null;
         if (GetKeyProviderType(kmipClusterStatus.ManagementType) == KeyProviderType.Standard)
         {
             // Only Standard providers get a default flag: true when this cluster's id is in the
             // ListKmsClusters(false, 2) result, false otherwise. Every other type keeps null.
             var getDefaultProvidersClusterInfo = _cryptoManagerKmip.ListKmsClusters(false, 2);
             defaultProvider = getDefaultProvidersClusterInfo.Any(c => c.ClusterId.Id == kmipClusterStatus.ClusterId.Id);
         }
         // The client certificate is fetched only for the KeyProviderType.vCenter type;
         // GetKeyProviderType maps unknown management types to it too.
         if (GetKeyProviderType(kmipClusterStatus.ManagementType) == KeyProviderType.vCenter)
         {
             certificate = _cryptoManagerKmip.RetrieveClientCert(kmipClusterStatus.ClusterId);
         }
         // The active flag is asked only on 7.0 or later and otherwise stays null.
         if (_client.VIClient.ConnectivityService.IsApiVersionSupported(7, 0))
         {
            trusted = _cryptoManagerKmip.IsKmsClusterActive(kmipClusterStatus.ClusterId);
         }
         // One KeyProviderImpl is built per cluster and shared by every server object yielded
         // below.
         var keyProvider = new KeyProviderImpl(_client, kmipClusterInfo, trusted, defaultProvider,
             certificate,
             new KmipCertificateInfoImpl(kmipClusterStatus.ClientCertInfo));
         var servers = kmipClusterInfo.Servers;
         if (kmipServerName != null)
         {
            // Name matching is exact and case-sensitive; a null name list keeps every server.
            servers = Array.FindAll(kmipClusterInfo.Servers, p => kmipServerName.Any(n => n == p.Name));
         }

         // Null entries in the cluster's server array are skipped.
         foreach (var serverInfo in servers.Where(s => s != null))
         {
            // Each server is paired with its status entry by name; First throws
            // InvalidOperationException when the status list has no entry of that name.
            var kmipServerStatus =
               kmipClusterStatus.Servers.First(s => s.Name == serverInfo.Name);
            var status = ConvertToInventoryItemStatus(kmipServerStatus.Status);
            KmipCertificateInfo certInfo = null;
            if (kmipServerStatus.CertInfo != null)
            {
               certInfo = new KmipCertificateInfoImpl(kmipServerStatus.CertInfo);
            }
            string clientTrustServer = null;
            // For KeyProviderType.vCenter providers, the server's own certificate is also fetched
            // and passed on separately from the two trust flags in the status.
            if (GetKeyProviderType(kmipClusterStatus.ManagementType) == KeyProviderType.vCenter)
            {
                var clientCertificateInfo = _cryptoManagerKmip.RetrieveKmipServerCert(kmipClusterInfo.ClusterId, serverInfo);
                clientTrustServer = clientCertificateInfo.Certificate;
            }
            yield return new KeyManagementServerImpl(_client, keyProvider, kmipServerStatus.ClientTrustServer,
                kmipServerStatus.ServerTrustClient, clientTrustServer, status, certInfo, serverInfo);
         }
      }

      #region Private Method
      /// <summary>
      /// Maps green, yellow and red to the matching InventoryItemStatus; any other value becomes
      /// null, so callers must allow a missing status.
      /// </summary>
      private InventoryItemStatus? ConvertToInventoryItemStatus(ManagedEntityStatus status)
      {
         switch (status)
         {
            case ManagedEntityStatus.green:
               return InventoryItemStatus.Green;
            case ManagedEntityStatus.yellow:
               return InventoryItemStatus.Yellow;
            case ManagedEntityStatus.red:
               return InventoryItemStatus.Red;
            default:
               return null;
         }
      }
      #endregion

      /// <summary>
      /// Iterator method: no edit happens until the result is enumerated. Each server is handled on
      /// its own. A failure is reported to the error service, and that server is left out of the
      /// returned list, which holds only the servers that went through.
      /// </summary>
      public IEnumerable<KeyManagementServerInterop> SetKeyManagementServer(KeyManagementServer[] kmServers, string address, int? port, bool? trustKMServer, string proxyAddress, int? proxyPort, string username, SecureString password)
      {
         if(kmServers == null)
         {
            yield break;
         }

         var kmServerIds = new List<string>();
         foreach (var kmServer in kmServers)
         {
            try
            {
               var keyProviderId = new KeyProviderId {Id = kmServer.KeyProvider.Id};
               // A null trust flag counts as false. Trusting runs even when no connection or
               // credential value is given.
               if (trustKMServer.GetValueOrDefault())
               {
                  TrustKeyManagementServer(kmServer.KeyProvider.Id, kmServer.Name);
               }

               // The server is updated only if at least one connection or credential value is
               // given. Address, port, proxy and user name fall back to the current values.
               if (address != null || port != null || proxyAddress != null || proxyPort != null ||
                   username != null || password != null)
               {
                  // Example: with only port given, the spec sends the new port with the current
                  // address, proxy address, proxy port and user name. The password is sent only
                  // when given and is otherwise null.
                  var kmServerSpec = new KmipServerSpec
                  {
                     ClusterId = keyProviderId,
                     Password = password == null ? null : CommonUtil.ConvertSecureStringToString(password),
                     Info = new KmipServerInfo
                     {
                        Name = kmServer.Name,
                        Address = address ?? kmServer.Address,
                        Port = port ?? kmServer.Port,
                        ProxyAddress = proxyAddress ?? kmServer.ProxyAddress,
                        ProxyPort = proxyPort ?? kmServer.ProxyPort,
                        UserName = username ?? kmServer.Username
                     }
                  };
                  _cryptoManagerKmip.UpdateKmipServer(kmServerSpec);
               }
               // The id is recorded only after the trust and update steps succeed, so a failed
               // server never reaches the re-read below.
               kmServerIds.Add(kmServer.Id);
            }
            catch (Exception ex)
            {
               // Reported instead of thrown, so the loop goes on with the next server.
               var error = _client.VIClient.ErrorService.ConvertRawServerException("Encryption_Editing_KeyManagementServer_Failed", ex);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
            }
         }

         // Re-reads the servers by id so the returned objects hold the state on the server after
         // the edits.
         var result = GetKeyManagementServerById(kmServerIds.ToArray());

         foreach (var kms in result)
         {
            yield return kms;
         }
      }

      /// <summary>
      /// Null or empty input returns at once. Each server is removed by its provider id and its
      /// name, and a failed removal is reported without stopping the rest.
      /// </summary>
      public void RemoveKeyManagementServer(KeyManagementServer[] kmServers)
      {
         if (CommonUtil.IsEmpty(kmServers))
         {
            return;
         }

         foreach (var kmsServer in kmServers)
         {
            try
            {
               _cryptoManagerKmip.RemoveKmipServer(new KeyProviderId { Id = kmsServer.KeyProvider.Id }, kmsServer.Name);
            }
            catch (Exception ex)
            {
               var error = _client.VIClient.ErrorService.ConvertRawServerException("Encryption_Removing_KeyManagementServer_Failed", ex);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
            }
         }
      }

      /// <summary>
      /// Finds the server through ListKmipServers whatever the API version; either First throws
      /// when the provider id or the server name is absent. The server certificate is uploaded only
      /// when the client does not already trust the server.
      /// </summary>
      private void TrustKeyManagementServer(string keyProviderId, string kmServer)
      {
         var clusterId = new KeyProviderId {Id = keyProviderId};

         var kmipServerInfo = _cryptoManagerKmip.ListKmipServers().First(p => p.ClusterId.Id == keyProviderId)
            .Servers.First(p => p.Name == kmServer);
         var serverCertInfo = _cryptoManagerKmip.RetrieveKmipServerCert(clusterId, kmipServerInfo);
         // A null or empty certificate ends the step with a not-found VimException that names the
         // server, provider, address and port.
         if (string.IsNullOrEmpty(serverCertInfo.Certificate))
         {
            throw new VimException(
               "EncryptionServiceImpl_TrustKeyManagementServer_CertificateIsNotFound",
               ErrorCategory.ObjectNotFound, string.Format(
                  Strings.EncryptionServiceImpl_TrustKeyManagementServer_CertificateIsNotFound,
                  kmServer, keyProviderId, kmipServerInfo.Address, kmipServerInfo.Port),
               connectionId: _client.VIClient.ConnectionId);
         }

         // A null ClientTrustServer counts as not trusted, so the certificate is uploaded in that
         // case too.
         if (!serverCertInfo.ClientTrustServer.GetValueOrDefault())
         {
            _cryptoManagerKmip.UploadKmipServerCert(clusterId, serverCertInfo.Certificate);
         }
      }

        #endregion Encryption Management Server

        #region Encryption Key Provider

        /// <summary>
        /// Maps the server's management type string to a KeyProviderType. Null or any unknown
        /// value, including a differently cased name, falls through to KeyProviderType.vCenter.
        /// </summary>
        internal static KeyProviderType GetKeyProviderType(string managementType)
        {
           switch (managementType)
           {
              case "vCenter":
                 return KeyProviderType.vCenter;
              case "trustAuthority":
                 return KeyProviderType.Standard;
              case "nativeProvider":
                 return KeyProviderType.Native;
              default:
                 return KeyProviderType.vCenter;
           }
        }

        /// <summary>
        /// Has the server make a new CSR or a new self-signed client certificate and returns its
        /// text. The text is also written to the path when both path and text are non-empty;
        /// File.WriteAllText replaces an existing file, and a failed write is converted with the
        /// same error id as a failed server call.
        /// </summary>
        public string NewKmipClientCertificate(KeyProvider keyProvider, bool isCsr, string certificateFilePath)
        {
            var clusterId = new KeyProviderId { Id = keyProvider.Id };
            try
            {
                string certificate = null;
                if (isCsr)
                {
                    certificate = _cryptoManagerKmip.GenerateClientCsr(clusterId);
                }
                else
                {
                    certificate = _cryptoManagerKmip.GenerateSelfSignedClientCert(clusterId);
                }
                if (!string.IsNullOrEmpty(certificateFilePath) && !string.IsNullOrEmpty(certificate))
                    File.WriteAllText(certificateFilePath, certificate);
                return certificate;
            }
            catch (Exception e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException("Encryption_Generating_SelfSignedCertificate_Failed", e);
            }
        }

        /// <summary>
        /// Same flow as NewKmipClientCertificate, but it fetches the CSR or self-signed certificate
        /// that already exists instead of generating one.
        /// </summary>
        public string GetKmipClientCertificate(KeyProvider keyProvider, bool isCsr, string certificateFilePath)
        {
            var clusterId = new KeyProviderId { Id = keyProvider.Id };
            try
            {
                string certificate = null;
                if (isCsr)
                {
                    certificate = _cryptoManagerKmip.RetrieveClientCsr(clusterId);
                }
                else
                {
                    certificate = _cryptoManagerKmip.RetrieveSelfSignedClientCert(clusterId);
                }
                if (!string.IsNullOrEmpty(certificateFilePath) && !string.IsNullOrEmpty(certificate))
                    File.WriteAllText(certificateFilePath, certificate);
                return certificate;
            }
            catch (Exception e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException("Encryption_Retrieving_SelfSignedCertificate_Failed", e);
            }
        }

        /// <summary>
        /// Builds a local BaseNativeKeyProviderImpl from the given values without calling the
        /// crypto manager. A null tpmRequired gives no constraint object; true or false gives a
        /// KeyProviderConstraintImpl holding it.
        /// </summary>
        public EvteTo.VimAutomation.ViCore.Interop.V1.Security.BaseNativeKeyProviderInterop NewKeyProviderForDryRun(Guid keyId, 
            string providerName, bool? tpmRequired, KeyProviderType type)
        {
            return new BaseNativeKeyProviderImpl(_client, providerName, type,
               tpmRequired == null ? null : new KeyProviderConstraintImpl((bool)tpmRequired), keyId);
        }

        /// <summary>
        /// Type filtering is passed to GetKeyProviderInt and applied by the server query; name
        /// filtering is done afterwards on the built providers.
        /// </summary>
        public IEnumerable<ViCore.Interop.V1.Security.KeyProviderInterop> GetKeyProviderEx(string[] name, KeyProviderType[] type)
        {
           IEnumerable<ViCore.Interop.V1.Security.KeyProviderInterop> result = GetKeyProviderInt(type);
           if (name != null)
           {
              result = PsCommonUtil.FilterStream(result, "Name", new List<string>(name), true);
           }

            return result;
        }

        /// <summary>
        /// Passes null types, so GetKeyProviderInt sends no type value and every kind the server
        /// lists is returned.
        /// </summary>
        public IEnumerable<ViCore.Interop.V1.Security.KeyProviderInterop> GetKeyProvider(string[] name)
        {
           return GetKeyProviderEx(name, null);
        }

        /// <summary>
        /// Both a null and an empty array throw ArgumentNullException; otherwise all providers are
        /// listed and filtered on the Id property.
        /// </summary>
        public IEnumerable<ViCore.Interop.V1.Security.KeyProviderInterop> GetKeyProviderById(string[] id)
        {
           if(CommonUtil.IsEmpty(id))
           {
              throw new ArgumentNullException(nameof(id));
           }
           return PsCommonUtil.FilterStream(GetKeyProvider(null), "Id", new List<string>(id), true);
        }

        /// <summary>
        /// No KMS-signed flag and no private key, so a given certificate goes to
        /// UpdateSelfSignedClientCert.
        /// </summary>
        public EvteTo.VimAutomation.ViCore.Interop.V1.Security.KeyProviderInterop SetKeyProvider(KeyProvider keyProvider, bool? markDefault, string selfSignedClientCertificate)
        {
           return SetKeyProvider(keyProvider, markDefault, false, selfSignedClientCertificate, (SecureString)null);
        }

        /// <summary>
        /// The key id is updated through the CIS Providers service, keyed by the provider's name,
        /// not its id.
        /// </summary>
        public EvteTo.VimAutomation.ViCore.Interop.V1.Security.NativeKeyProviderInterop SetNativeKeyProvider(KeyProvider keyProvider, System.Guid keyId)
        {
            // Our current API-s do not support editing existing native key provider key, so we are obliged to use the cis client
            var client = GetCisClient();
            var providersService = ((CisConnectionServiceBase) client.ConnectionService).GetService<Providers>();
            var updateSpec = new ProvidersTypes.UpdateSpec();
            var nativeProviderSpec = new ProvidersTypes.NativeProviderUpdateSpec();
            // Guid.ToString gives the default hyphenated form.
            nativeProviderSpec.SetKeyId(keyId.ToString());
            updateSpec.SetNativeSpec(nativeProviderSpec);
            try
            {
                providersService.Update(keyProvider.Name, updateSpec);
            }
            catch (Exception ex)
            {
                // CIS failures become CisException with a category taken from the message; see
                // ToCisException.
                throw ToCisException(ex, "Storage_Impl_CisException_error");
            }

           // No exception is thrown - return the updated provider.
           return CommonUtil.DowncastList<EvteTo.VimAutomation.ViCore.Interop.V1.Security.KeyProviderInterop, EvteTo.VimAutomation.ViCore.Interop.V1.Security.NativeKeyProviderInterop>(
              _client.EncryptionService.GetKeyProvider(new[]{keyProvider.Name})).FirstOrDefault();
        }

        /// <summary>
        /// Sets the KMS-signed flag, so a given certificate goes to UpdateKmsSignedCsrClientCert.
        /// </summary>
        public EvteTo.VimAutomation.ViCore.Interop.V1.Security.KeyProviderInterop SetKeyProviderKmsSignedCert(KeyProvider keyProvider, bool? markDefault, string kmsSignedClientCertificate)
        {
            return SetKeyProvider(keyProvider, markDefault, true, kmsSignedClientCertificate, (SecureString)null);
        }

        /// <summary>
        /// With a private key given, SetKeyProvider uploads the certificate and key together
        /// through UploadClientCert.
        /// </summary>
        public EvteTo.VimAutomation.ViCore.Interop.V1.Security.KeyProviderInterop SetKeyProvider(KeyProvider keyProvider, bool? markDefault, string kmsProvidedClientCertificate, SecureString clientCertificatePrivateKey)
        {
           return SetKeyProvider(keyProvider, markDefault, false, kmsProvidedClientCertificate, clientCertificatePrivateKey);
        }

        /// <summary>
        /// Makes the provider the default for each entity in turn. The provider is re-read when at
        /// least one entity succeeded; when all fail, for example on any server older than 7.0
        /// where each entity raises the not-supported error, the method returns null.
        /// </summary>
        public EvteTo.VimAutomation.ViCore.Interop.V1.Security.KeyProviderInterop AddEntityDefaultKeyProvider(KeyProvider keyProvider, VIObject[] entities)
        {
            var keyProviderId = new KeyProviderId { Id = keyProvider.Id };
            bool success = false;
            foreach (var item in entities)
            {
                try
                {
                    // Turns the object's Id into a managed object reference for the crypto manager
                    // call.
                    var moRef = MoHelper.ConvertToViNetMoRef(item.Id);
                    if (_client.VIClient.ConnectivityService.IsApiVersionSupported(7, 0))
                    {
                        _cryptoManagerKmip.SetDefaultKmsCluster(moRef, keyProviderId);
                    }
                    else
                    {
                       throw new VimException("EncryptionSeviceImpl_KeyProviderOperation_NotSupported",
                          ErrorCategory.InvalidArgument,
                          string.Format(Strings.EncryptionSeviceImpl_KeyProviderOperation_NotSupported, "Add Entity Default Key Provider"));
                    }

                    success = true;
                }
                catch (VimException ex)
                {
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
                }
                catch (Exception ex)
                {
                    var error = _client.VIClient.ErrorService.ConvertRawServerException("Encryption_AddEntityDefaultKeyProvider_Failed", ex);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
                }
            }

            // Single throws unless exactly one provider has this id.
            if (success)
               return GetKeyProviderById(new[] { keyProvider.Id }).Single();

            return null;
        }

        /// <summary>
        /// Null or empty input returns at once. The whole loop is in one try, so the first failure
        /// is reported and the remaining entities are not processed.
        /// </summary>
        public void RemoveEntityDefaultKeyProvider(VIObject[] entities)
        {
            if (CommonUtil.IsEmpty(entities))
            {
                return;
            }

            try
            {
               foreach (var entity in entities)
               {
                  var moRef = MoHelper.ConvertToViNetMoRef(entity.Id);
                  if (_client.VIClient.ConnectivityService.IsApiVersionSupported(7, 0))
                  {
                     // A null provider id clears the entity's default provider.
                     _cryptoManagerKmip.SetDefaultKmsCluster(moRef, (KeyProviderId)null);
                  }
                  else
                  {
                     throw new VimException("EncryptionSeviceImpl_KeyProviderOperation_NotSupported",
                        ErrorCategory.InvalidArgument,
                        string.Format(Strings.EncryptionSeviceImpl_KeyProviderOperation_NotSupported, "Remove Entity Default Key Provider"));
                  }
               }
            }
            catch (VimException exception)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
            }
            catch (Exception ex)
            {
                var error = _client.VIClient.ErrorService.ConvertRawServerException("Encryption_RemoveEntityDefaultKeyProvider_Failed", ex);
                CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
            }
        }

        /// <summary>
        /// A KMS cluster is built from each key provider found by name, through ToKmsCluster.
        /// </summary>
        public IEnumerable<KmsClusterInterop> GetKmsCluster(string[] name)
        {
            return GetKeyProvider(name).Select(ToKmsCluster);
        }

        public IEnumerable<KmsClusterInterop> GetKmsClusterById(string[] id)
        {
            return GetKeyProviderById(id).Select(ToKmsCluster);
        }

        /// <summary>
        /// Self-signed certificate variant with no private key.
        /// </summary>
        public IEnumerable<KmsClusterInterop> SetKmsCluster(ViCore.Types.V1.Security.KmsCluster[] kmsClusters, bool markDefault, string selfSignedClientCertificate)
        {
            return SetKmsCluster(kmsClusters, markDefault, false, selfSignedClientCertificate, null);
        }

        /// <summary>
        /// KMS-signed certificate variant with no private key.
        /// </summary>
        public IEnumerable<KmsClusterInterop> SetKmsClusterKmsSignedCert(ViCore.Types.V1.Security.KmsCluster[] kmsClusters, bool markDefault, string kmsSignedClientCertificate)
        {
            return SetKmsCluster(kmsClusters, markDefault, true, kmsSignedClientCertificate, null);
        }

        /// <summary>
        /// Variant that uploads a KMS-provided certificate together with its private key.
        /// </summary>
        public IEnumerable<KmsClusterInterop> SetKmsCluster(ViCore.Types.V1.Security.KmsCluster[] kmsClusters, bool markDefault, string kmsProvidedClientCertificate, SecureString clientCertificatePrivateKey)
        {
            return SetKmsCluster(kmsClusters, markDefault, false, kmsProvidedClientCertificate, clientCertificatePrivateKey);
        }

        /// <summary>
        /// A KMS cluster is the key provider of the same id; markDefault false leaves the default unchanged.
        /// </summary>
        private IEnumerable<KmsClusterInterop> SetKmsCluster(ViCore.Types.V1.Security.KmsCluster[] kmsClusters, bool markDefault, bool isKmsSignedCertificate, string clientCertificate, SecureString privateKey)
        {
            // Each cluster id is looked up first, and First throws when no provider has it. Failed
            // edits return null and are dropped. ToList runs all edits at call time instead of
            // leaving them to later enumeration.
            return kmsClusters.Select(c => SetKeyProvider(GetKeyProviderById(new[] { c.Id }).First(), markDefault ? true : null,
                isKmsSignedCertificate, clientCertificate, privateKey)).Where(p => p != null).Select(ToKmsCluster).ToList();
        }

        private KmsClusterInterop ToKmsCluster(KeyProviderInterop keyProvider)
        {
            // The cast assumes ExtensionData holds a KmipClusterInfo and throws
            // InvalidCastException otherwise.
            return new KmsClusterImpl(_client, (KmipClusterInfo)keyProvider.ExtensionData, keyProvider.ClientCertificate, keyProvider.ClientCertificateInfo);
        }

        #endregion Encryption Key Provider

        #region Private Method

        private CisClient GetCisClient()
        {
            // Takes the CIS client for the https scheme from the VIClient viewed as VIAutomation2.
            return (_client.VIClient as ViCore.Interop.V1.VIAutomation2).CisService.GetCisClient("https");
        }

        /// <summary>
        /// Reads one native provider's info, including its key id, through the CIS Providers
        /// service; the argument is the cluster id, which GetKeyProviderInt passes as the provider
        /// name.
        /// </summary>
        private ProvidersTypes.Info GetNativeKeyProviderInfo(string provider)
        {
            // Our current API-s do not support getting the key id of existing native key provider, so we are obliged to use the cis client
            var client = GetCisClient();
            var providersService = ((CisConnectionServiceBase)client.ConnectionService).GetService<Providers>();
            try
            {
                return providersService.Get(provider);
            }
            catch (Exception ex)
            {
                throw ToCisException(ex, "Storage_Impl_CisException_error");
            }
        }

        /// <summary>
        /// Picks the error category from substrings of the message; for an AggregateException the
        /// innermost base exception's message is used. The checks are case-sensitive and later
        /// matches win: a message holding both UNAUTHORIZED and NOT_FOUND ends as ObjectNotFound.
        /// </summary>
        private CisException ToCisException(Exception apiException, string errorId)
        {
            var message = apiException.Message;
            var aggrEx = apiException as AggregateException;
            if (aggrEx != null)
            {
                message = aggrEx.GetBaseException().Message;
            }

            var cat = ErrorCategory.NotSpecified;
            if (message.Contains("UNAUTHORIZED"))
            {
                cat = ErrorCategory.SecurityError;
            }

            if (message.Contains("invalid_argument"))
            {
                cat = ErrorCategory.InvalidArgument;
            }

            if (message.Contains("NOT_FOUND"))
            {
                cat = ErrorCategory.ObjectNotFound;
            }

            return new CisException(errorId, cat, message, innerException: apiException);
        }

        /// <summary>
        ///  Filter the key provider by type
        /// </summary>
        /// <param name="types">The key provioder types.</param>
        /// <returns>KeyProviderInterop</returns>
        private IEnumerable<KeyProviderInterop> GetKeyProviderInt(KeyProviderType[] types)
        {
            // Stays null when types is null or empty and is then passed to ListKmsClusters as it
            // is; otherwise it is the OR of one bit value per requested type.
            int? typeIn = null;
            bool isTrustedClusterProvider = false;
            bool isNativeProvider = false;

            if (types != null)
            {
                foreach (var keyProviderType in types)
                {
                    // Starts at 0 on the first type because a lifted OR with null stays null.
                    // Example: vCenter and Native give 0|1|8 = 9; adding Standard gives 15.
                    typeIn = typeIn == null ? 0 : typeIn;
                    switch (keyProviderType)
                    {
                        case (KeyProviderType.vCenter):
                            typeIn |= 1;
                            break;

                        case (KeyProviderType.Standard):
                            isTrustedClusterProvider = true;
                            typeIn |= 6;
                            break;

                        case (KeyProviderType.Native):
                            isNativeProvider = true;
                            typeIn |= 8;
                            break;
                    }
                }
            }

            // The version checks run before any listing call.
            if (isNativeProvider)
            {
               _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(7, 0, 2, "NativeKeyProvider");
            }

            if (isTrustedClusterProvider)
            {
                _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(7, 0, 0, "TrustedKeyProvider");
            }
            var result = new List<ViCore.Interop.V1.Security.KeyProviderInterop>();
            try
            {
                // Cryptomanager has two APIs for retrieving CryptoClusters (KeyProviders)
                // ListKmipServers and ListKmsClusters. The later has a second parameter 
                // which specifies which kind of providers to be queried - Native, TrustAuthority or Standard
                // For backwards compatibility only Standard and vSphere_TPM KMS is queried by the first one.
                KmipClusterInfo[] kmipServers = null;
                KmipClusterInfo[] kmsClusters = null;
                // Declared outside the loop; on servers older than 7.0.0 it stays null for every
                // provider.
                bool? active = default(bool?);

                if (_client.VIClient.ConnectivityService.IsApiVersionSupported(7, 0, 0))
                {
                    // The first list is filtered by typeIn; the second list is used only to set
                    // the default flag of Standard providers.
                    kmipServers = _cryptoManagerKmip.ListKmsClusters(true, typeIn);
                    kmsClusters = _cryptoManagerKmip.ListKmsClusters(false, 2);
                }
                else
                {
                    kmipServers = _cryptoManagerKmip.ListKmipServers();
                }

                // A null listing counts as empty.
                foreach (var kmipClusterInfo in kmipServers ?? new KmipClusterInfo[0])
                {
                    string certificate = null;
                    bool? defaultProvider = default(bool?);
                    var keyProviderType = GetKeyProviderType(kmipClusterInfo.ManagementType);
                    if (keyProviderType == KeyProviderType.Standard)
                    {
                        // On older servers kmsClusters is null, so Standard providers get false
                        // instead of null.
                        defaultProvider = kmsClusters != null &&
                                          kmsClusters.Any(
                                              c => c.ClusterId.Id == kmipClusterInfo.ClusterId.Id);
                    }
                    if (keyProviderType == KeyProviderType.vCenter)
                    {
                        certificate = _cryptoManagerKmip.RetrieveClientCert(kmipClusterInfo.ClusterId);
                    }
                    if (_client.VIClient.ConnectivityService.IsApiVersionSupported(7, 0, 0))
                    {
                        active = _cryptoManagerKmip.IsKmsClusterActive(kmipClusterInfo.ClusterId);
                    }

                    // FirstOrDefault tolerates a missing status here, which leaves the client
                    // certificate info null, unlike GetKeyManagementServerFromKmipClusterInfo,
                    // which uses First.
                    var kmipClusterStatus = _cryptoManagerKmip.RetrieveKmipServersStatus(
                        new[] { kmipClusterInfo }).FirstOrDefault();
                    var clientCertInfo = kmipClusterStatus?.ClientCertInfo;
                    if (keyProviderType == KeyProviderType.Native)
                    {
                        // Native providers cost one extra CIS call each. new Guid throws
                        // FormatException when the returned key id is not a GUID, and the catch
                        // below converts it.
                        var nativeInfo = GetNativeKeyProviderInfo(kmipClusterInfo.ClusterId.Id);
                        var nativeProvider = new NativeKeyProviderImpl(new Guid(nativeInfo.GetNativeInfo().GetKeyId()), _client, kmipClusterInfo, active, defaultProvider,
                           certificate,
                           new KmipCertificateInfoImpl(clientCertInfo), nativeInfo);
                        result.Add(nativeProvider);
                    }
                    else
                    {
                        var keyProvider = new KeyProviderImpl(_client, kmipClusterInfo, active, defaultProvider,
                            certificate,
                            new KmipCertificateInfoImpl(clientCertInfo));
                        result.Add(keyProvider);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure discards the whole list, so callers get an exception and never a
                // partial result.
                throw _client.VIClient.ErrorService.ConvertRawServerException("Encryption_Fetching_KeyProvider_Failed", ex);
            }

            return result;
        }

        /// <summary>
        /// Set the key provider attribute such as default, client's certificate.
        /// </summary>
        /// <param name="keyProvider">The key provider.</param>
        /// <param name="markDefault">True to mark, False to unmark</param>
        /// <param name="certificate">The client certificate.</param>
        private KeyProviderInterop SetKeyProvider(KeyProvider keyProvider, bool? markDefault, bool isKmsSignedCertificate,
           string clientCertificate, SecureString privateKey)
        {
            // A null provider gives null without any server call.
            KeyProviderInterop result = null;
            if (keyProvider == null)
                return null;

            try
            {
                KeyProviderId clusterId = new KeyProviderId { Id = keyProvider.Id };
                // On 7.0 or later, true makes this cluster the system default and false clears it,
                // both with a null entity. On older servers true uses MarkDefault, and false
                // raises the not-supported error, which is reported so the method returns null.
                if (markDefault.HasValue)
                {
                    if (_client.VIClient.ConnectivityService.IsApiVersionSupported(7, 0))
                    {
                        if (markDefault.Value)
                        {
                           _cryptoManagerKmip.SetDefaultKmsCluster(null, clusterId);
                        }
                        else
                        {
                           _cryptoManagerKmip.SetDefaultKmsCluster(null, null);
                        }
                    }
                    else if (markDefault.Value)
                    {
                        _cryptoManagerKmip.MarkDefault(clusterId);
                    }
                    else
                    {
                       throw new VimException("EncryptionSeviceImpl_KeyProviderOperation_NotSupported",
                          ErrorCategory.InvalidArgument,
                          string.Format(Strings.EncryptionSeviceImpl_KeyProviderOperation_NotSupported, "Clear System Default Key Provider"));
                    }
                }
                // A private key takes precedence over the KMS-signed flag; a null certificate
                // skips the upload whatever the other arguments are.
                if ((clientCertificate != null))
                {
                    if ((privateKey != null))
                    {
                        _cryptoManagerKmip.UploadClientCert(clusterId, clientCertificate, CommonUtil.ConvertSecureStringToString(privateKey));
                    }
                    else if (isKmsSignedCertificate)
                    {
                        _cryptoManagerKmip.UpdateKmsSignedCsrClientCert(clusterId, clientCertificate);
                    }
                    else
                    {
                        _cryptoManagerKmip.UpdateSelfSignedClientCert(clusterId, clientCertificate);
                    }
                }

                // Re-reads the provider so the result shows the default flag and certificate after
                // the changes.
                result = GetKeyProviderById(new[] { keyProvider.Id }).First();
            }
            catch (VimException e)
            {
                // Errors are reported instead of thrown, so the method returns null; SetKmsCluster
                // drops such nulls.
                CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
            }
            catch (Exception e)
            {
                var error = _client.VIClient.ErrorService.ConvertRawServerException("Encryption_Editing_KeyProvider_Failed", e);
                CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
            }

            return result;
        }

        #endregion Private Method

        #endregion EncryptionService Members
   }
}
