/*
 * Wraps one KMIP cluster description as a read-only storage object tied to the client's
 * connection. The constructor copies the default-provider flag and the client certificate data
 * once, hands the cluster id to the base class twice along with the type name and connection id,
 * and keeps the whole description object. Every property then just returns a stored value.
 */
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Security;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Encryption
{
   internal class KmsClusterImpl : StorageObjectImpl, KmsClusterInterop
   {
      private readonly StorageClientImpl _client;
      private readonly bool _useAsDefaultKeyProvider;
      private readonly string _clientCertificate;
      private readonly KmipCertificateInfo _clientCertificateInfo;
      private readonly object _extensionData;

      /// <summary>
      /// The base call reads kmipClusterInfo.ClusterId.Id and client.VIClient before the body runs,
      /// so a null description, cluster id or client throws a NullReferenceException at
      /// construction.
      /// </summary>
      internal KmsClusterImpl(StorageClientImpl client, KmipClusterInfo kmipClusterInfo, string clientCertificate, KmipCertificateInfo clientCertificateInfo) 
         : base(kmipClusterInfo.ClusterId.Id, kmipClusterInfo.ClusterId.Id, nameof(KmsCluster), client.VIClient.ConnectionId)
      {
         _client = client;
         _useAsDefaultKeyProvider = kmipClusterInfo.UseAsDefault;
         _clientCertificate = clientCertificate;
         _clientCertificateInfo = clientCertificateInfo;
         // The full description is kept here, so callers can reach cluster fields that no typed
         // property copies out.
         _extensionData = kmipClusterInfo;
      }

      #region KmsClusterInterop Members

      public bool UseAsDefaultKeyProvider
      {
         get { return _useAsDefaultKeyProvider; }
      }

      public string ClientCertificate
      {
         get { return _clientCertificate; }
      }

      public System.DateTime? ClientCertificateExpiryDate
      {
         // The null-conditional operator yields null when no certificate info was supplied,
         // instead of throwing.
         get { return ClientCertificateInfo?.ExpiryDate; }
      }

      public KmipCertificateInfo ClientCertificateInfo
      {
         get { return _clientCertificateInfo; }
      }

      public object ExtensionData
      {
         get { return _extensionData; }
      }
      #endregion
      public void LockUpdates()
      {
      }

      public void UnlockUpdates()
      {
      }
   }
}
