/*
 * Obtains encryption key ids through the server's KMIP crypto manager. The constructor fetches the
 * crypto manager view once and keeps it for the helper's lifetime. GenerateKey first checks that
 * the key provider belongs to the same connection and is among the server's key clusters, then
 * asks that manager for a new key. GetCryptoKey picks by provider type: Standard providers get a
 * freshly generated key, and other types get a key id that only names the provider. Static helpers
 * classify providers by type and validate them against a client.
 */
namespace EvteTo.VimAutomation.ViCore.Util10.Security
{
   using System;
   using System.Linq;
   using EvteTo.VimAutomation.ViCore.Interop.V1;
   using EvteTo.VimAutomation.ViCore.Interop.V1.Security;
   using EvteTo.VimAutomation.ViCore.Types.V1.Security;
   using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
   using Vim = global::EvteTo.Vim;

   public class CryptoKeyHelper
   {
      private readonly VIAutomation _client;
      /// <summary>
      /// Holds null when the server exposes no crypto manager, or one that is not a
      /// CryptoManagerKmip; GenerateKey refuses to run in that case.
      /// </summary>
      private readonly global::EvteTo.Vim.CryptoManagerKmip _cryptoManagerKmip;

      public CryptoKeyHelper(VIAutomation client)
      {
         if (client == null)
         {
            throw new ArgumentNullException("VimClient");
         }

         this._client = client;
         this._cryptoManagerKmip = GetCryptoManager(this._client);
      }

      public global::EvteTo.Vim.CryptoKeyResult GenerateKey(KeyProviderInterop kp)
      {
         if (this._cryptoManagerKmip == null)
         {
            throw new ArgumentException("CryptoManager is not available", "VimClient");
         }

         // Validation runs before the id is built, so a provider from another connection or an
         // unknown cluster throws without reaching the server's key generation.
         ValidateKeyProvider(kp, this._client);

         // A null provider passes validation and is sent as a null provider id; otherwise the
         // provider's Name, not its Id, becomes the id.
         var keyProviderId = kp == null ? null : new Vim.KeyProviderId() { Id = kp.Name };
         var keyResult = this._cryptoManagerKmip.GenerateKey(keyProviderId);

         return keyResult;
      }

      public Vim.CryptoKeyId GetCryptoKey(KeyProviderInterop keyProvider)
      {
         // Only Standard providers cause a server round trip that creates a key; for any other
         // type the returned id carries an empty KeyId and just the provider name.
         if (IsStandardKeyProvider(keyProvider))
         {
            return this.GetLegacyCryptoKey(keyProvider);
         }

         return GetThsCryptoKey(keyProvider);
      }

      public static bool IsTrustedKeyProvider(KeyProviderInterop keyProvider)
      {
         return keyProvider != null && keyProvider.Type == KeyProviderType.TPM;
      }

      public static bool IsStandardKeyProvider(KeyProviderInterop keyProvider)
      {
         return keyProvider != null && keyProvider.Type == KeyProviderType.Standard;
      }

      private static Vim.CryptoManagerKmip GetCryptoManager(VIAutomation client)
      {
         // When the service content has no crypto manager reference, no view is requested and null
         // comes back; server faults while fetching the view are turned into client errors.
         var cryptoManagerMoref = client.ConnectivityService.ViNetClient.ServiceContent.CryptoManager;
         if (cryptoManagerMoref != null)
         {
            try
            {
               return client.ConnectivityService.ViNetClient.GetView(cryptoManagerMoref, null) as Vim.CryptoManagerKmip;
            }
            catch (Vim.VimException e)
            {
               throw client.ErrorService.ConvertRawServerException("ViCore_CryptoKeyHelper_GetCryptoManager", e);
            }
         }

         return null;
      }

      public static void ValidateKeyProvider(KeyProviderInterop kp, VIAutomation client)
      {
         // Throws when the provider has no client, when its connection id differs from the given
         // client's, or when no key cluster matches it. For example, a provider obtained on
         // connection A and checked with client B fails. A null provider skips every check.
         if (kp != null
            && (!(kp.GetClient()?.ConnectionId.Equals(client.ConnectionId) ?? false) || !IsKeyProviderExistent(kp, client)))
         {
            throw ExceptionHelper.CreateClientSideException(
               "ViCore_CryptoKeyHelper_InvalidKeyProvider",
               global::EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.Resource,
               kp.Id,
               null,
               typeof(global::EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ViError),
               ResourceHelper.ResourceService,
               client.ConnectionId,
               kp.Name,
               client.ConnectionId
            );
         }
      }

      private static bool IsKeyProviderExistent(KeyProviderInterop kp, VIAutomation client)
      {
         Vim.KmipClusterInfo[] list = null;
         var cryptoManager = GetCryptoManager(client);
         // Servers at API 7.0.0 or later are asked with ListKmsClusters, older ones with
         // ListKmipServers; in both cases the cluster id is compared with the provider's Name.
         if (client.ConnectivityService.IsApiVersionSupported(7, 0, 0))
         {
            list = cryptoManager.ListKmsClusters(true, null, null);
         }
         else
         {
            list = cryptoManager.ListKmipServers(null);
         }

         return list.Any(p => p.ClusterId.Id == kp.Name);
      }

      private static Vim.CryptoKeyId GetThsCryptoKey(KeyProviderInterop keyProvider)
      {
         return new Vim.CryptoKeyId
         {
            KeyId = string.Empty,
            ProviderId =
               new Vim.KeyProviderId
               {
                  Id = keyProvider.Name
               }
         };
      }

      private Vim.CryptoKeyId GetLegacyCryptoKey(KeyProviderInterop keyProvider)
      {
         // Each call generates a new key on the server and keeps only its KeyId.
         return this.GenerateKey(keyProvider).KeyId;
      }

      public bool ValidateThsRegistration(KeyProviderInterop keyProvider)
      {
         // Providers that are not TPM pass at once; TPM providers must appear in the cluster list
         // of the held crypto manager, matched by the provider's Id.
         return (!IsTrustedKeyProvider(keyProvider) || IsThsKeyProviderRegistered(keyProvider));
      }

      private bool IsThsKeyProviderRegistered(KeyProviderInterop keyProvider)
      {
         return this._cryptoManagerKmip.ListKmsClusters(false, 2, null)
            .Any(c => c.ClusterId.Id == keyProvider.Id);
      }
   }
}
