/*
 * Represents a file service domain as a storage object. The base class receives the id, the name,
 * the fixed type name "VsanFileServiceDomain" and the client's connection id. This class keeps the
 * server IP configs, cluster and DNS settings it was built with.
 */
using EvteTo.VimAutomation.Storage.Interop.V1;
using View = EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.FileService
{
   internal class VsanFileServiceDomainImpl : StorageObjectImpl, VsanFileServiceDomainInterop
   {
      /// <summary>
      /// client must be non-null because the base call reads its connection id before the body
      /// runs. The arrays are stored by reference, so later writes to the caller's arrays show
      /// through these getters.
      /// </summary>
      public VsanFileServiceDomainImpl(StorageClient client, string id, string name, VsanFileServerIPConfig[] fileServerIPConfig, Cluster cluster, string[] dnsServerAddress, string[] dnsSuffix)
         : base(id, name, "VsanFileServiceDomain", client.VIClient.ConnectionId)
      {
         this.FileServerIPConfig = fileServerIPConfig;
         this.Cluster = cluster;
         this.DnsServerAddress = dnsServerAddress;
         this.DnsSuffix = dnsSuffix;
      }
      #region IVsanFileServiceDomain members
      public VsanFileServerIPConfig[] FileServerIPConfig { get; private set; }
      public Cluster Cluster { get; private set; }
      public string[] DnsServerAddress { get; private set; }
      public string[] DnsSuffix { get; private set; }
      #endregion
   }
}
