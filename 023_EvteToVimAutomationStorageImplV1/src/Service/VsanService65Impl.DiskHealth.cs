/*
 * Converts the physical-disk health data returned by the vSAN 6.5 API proxy into the service's
 * per-host and per-disk health result objects. GetHostPhysicalDisksHealthFromProxy walks each
 * per-host summary and resolves its host by name from a dictionary the caller supplies. It hands
 * each disk entry to GetDisksHealthResultFromProxy, which resolves the disk by its vSAN UUID from
 * a second dictionary. Optional proxy values are copied only when their matching "Specified" flag
 * is set, so absent values stay null instead of turning into zero. Encryption fields are filled
 * only when the connection reports vSAN API 6.6 support.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Interop.V1.Encryption;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Types.V1.Encryption;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.Vim;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health;
using System.Linq;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Types.V1.Service;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanService65Impl : VsanService
   {
      #region Health

      /// <summary>
      /// Builds one disk result from a single proxy entry, using the entry's uuid as the key into
      /// the UUID-to-disk map.
      /// </summary>
      private VsanDiskHealthResultInterop GetDisksHealthResultFromProxy(VsanApi_650.VsanPhysicalDiskHealth vsanPhysicalDiskHealthProxy, Dictionary<string, VsanDisk> vsanUuidToDiskMap)
      {
         // The proxy carries all-flash as an integer, so only a specified value of 1 gives true;
         // 0, any other number or an unspecified flag all leave null, never false.
         bool? isAllFlash = null;
         if (vsanPhysicalDiskHealthProxy.isAllFlashSpecified && vsanPhysicalDiskHealthProxy.isAllFlash == 1)
             isAllFlash = true;
         // Only the total capacity is converted to GB here; reserved and used capacity below are
         // passed through unconverted.
         decimal? capacity = null;
         if (vsanPhysicalDiskHealthProxy.capacitySpecified)
            capacity = VsanProxyObjectHelper.GetGBFromBytes(vsanPhysicalDiskHealthProxy.capacity);
         int? congestionValue = null;
         if (vsanPhysicalDiskHealthProxy.congestionValueSpecified)
            congestionValue = vsanPhysicalDiskHealthProxy.congestionValue;
         VsanDedupScope? dedupScope = null;
         if (vsanPhysicalDiskHealthProxy.dedupScopeSpecified)
            dedupScope = VsanProxyObjectHelper.GetVsanDedupScope(vsanPhysicalDiskHealthProxy.dedupScope);
         int? formatVersion = null;
         if (vsanPhysicalDiskHealthProxy.formatVersionSpecified)
            formatVersion = vsanPhysicalDiskHealthProxy.formatVersion;
         long? maxComponents = null;
         if (vsanPhysicalDiskHealthProxy.maxComponentsSpecified)
            maxComponents = vsanPhysicalDiskHealthProxy.maxComponents;
         long? reservedCapacity = null;
         if (vsanPhysicalDiskHealthProxy.reservedCapacitySpecified)
            reservedCapacity = vsanPhysicalDiskHealthProxy.reservedCapacity;
         long? usedCapacity = null;
         if (vsanPhysicalDiskHealthProxy.usedCapacitySpecified)
            usedCapacity = vsanPhysicalDiskHealthProxy.usedCapacity;
         long? usedComponents = null;
         if (vsanPhysicalDiskHealthProxy.usedComponentsSpecified)
            usedComponents = vsanPhysicalDiskHealthProxy.usedComponents;

         // These start as null so that results from an API older than 6.6 carry no encryption data
         // at all.
         string kekId = null;
         long? dekGenerationId = null;
         bool? encryptedUnlocked = null;
         bool? encryptionEnabled = null;
         KmsCluster kmsCluster = null;

         if (_client.VsanViewService.IsVsanApiVersionSupported(6, 6, null, false))
         {
            // kekId has no "Specified" flag and is copied as is, so it may be null.
            kekId = vsanPhysicalDiskHealthProxy.kekId;

            if (vsanPhysicalDiskHealthProxy.dekGenerationIdSpecified)
               dekGenerationId = vsanPhysicalDiskHealthProxy.dekGenerationId;

            if (vsanPhysicalDiskHealthProxy.encryptedUnlockedSpecified)
               encryptedUnlocked = vsanPhysicalDiskHealthProxy.encryptedUnlocked;

            if (vsanPhysicalDiskHealthProxy.encryptionEnabledSpecified)
               encryptionEnabled = vsanPhysicalDiskHealthProxy.encryptionEnabled;

            // Only the first cluster the lookup returns is kept; if none matches, FirstOrDefault
            // leaves kmsCluster null.
            if (vsanPhysicalDiskHealthProxy.kmsProviderId != null)
               kmsCluster = _client.EncryptionService.GetKmsClusterById(new string[] { vsanPhysicalDiskHealthProxy.kmsProviderId }).FirstOrDefault();
         }

         VsanDisk vsanDisk = null;
         // An unknown UUID leaves vsanDisk null, and the result is still built with the health
         // values but no disk object.
         vsanUuidToDiskMap.TryGetValue(vsanPhysicalDiskHealthProxy.uuid, out vsanDisk);

         var diskHealth = new VsanDiskHealthResultImpl(vsanDisk,
            capacity,
            vsanPhysicalDiskHealthProxy.capacityHealth,
            vsanPhysicalDiskHealthProxy.compLimitHealth,
            vsanPhysicalDiskHealthProxy.congestionArea,
            vsanPhysicalDiskHealthProxy.congestionHealth,
            congestionValue,
            dedupScope,
            vsanPhysicalDiskHealthProxy.dedupUsageHealth,
            formatVersion,
            vsanPhysicalDiskHealthProxy.inCmmds,
            vsanPhysicalDiskHealthProxy.inVsi,
            isAllFlash,
            maxComponents,
            vsanPhysicalDiskHealthProxy.metadataHealth,
            vsanPhysicalDiskHealthProxy.operationalHealth,
            vsanPhysicalDiskHealthProxy.operationalHealthDescription,
            reservedCapacity,
            usedCapacity,
            usedComponents,
            kekId,
            dekGenerationId,
            encryptedUnlocked,
            encryptionEnabled,
            kmsCluster,
            null);

         return diskHealth;
      }

      /// <summary>
      /// Produces exactly one host result per summary, in input order; summaries are not filtered
      /// or merged.
      /// </summary>
      private VsanHostDiskHealthResultInterop[] GetHostPhysicalDisksHealthFromProxy(
         VsanApi_650.VsanPhysicalDiskHealthSummary[] vsanPhysicalDiskHealthSummaryProxy,
         Cluster cluster,
         Dictionary<string, VMHost> hostDictionary,
         Dictionary<string, VsanDisk> vsanUuidToDiskMap)
      {
         List<VsanHostDiskHealthResultInterop> hostDiskHealthResults = new List<VsanHostDiskHealthResultInterop>();
         foreach (var vsanPhysicalDiskHealthSummary in vsanPhysicalDiskHealthSummaryProxy)
         {
            VMHost vmHost = null;
            // The null check matters because Dictionary.TryGetValue throws on a null key; a
            // missing or unknown host name leaves vmHost null.
            if (vsanPhysicalDiskHealthSummary.hostname != null)
               hostDictionary.TryGetValue(vsanPhysicalDiskHealthSummary.hostname, out vmHost);
            
            List<VsanDiskHealthResultInterop> diskHealthResults = new List<VsanDiskHealthResultInterop>();
            // A summary with no disk list yields an empty disk array rather than a null one.
            if (vsanPhysicalDiskHealthSummary.disks != null)
            {
               foreach (var heatlthForDisk in vsanPhysicalDiskHealthSummary.disks)
               {
                  VsanDiskHealthResultInterop diskHealth = GetDisksHealthResultFromProxy(heatlthForDisk, vsanUuidToDiskMap);
                  diskHealthResults.Add(diskHealth);
               }
            }

            string error = null;            
            // Only the localized message of the proxy's error is kept, and it stays null when the
            // summary reports no error.
            if (vsanPhysicalDiskHealthSummary.error != null)
               error = vsanPhysicalDiskHealthSummary.error.localizedMessage;

            // The host-level dedup scope is converted with the same helper as the per-disk scope
            // and is likewise null when not specified.
            VsanDedupScope? hostDedupScope = null;
            if (vsanPhysicalDiskHealthSummary.hostDedupScopeSpecified)
               hostDedupScope = VsanProxyObjectHelper.GetVsanDedupScope(vsanPhysicalDiskHealthSummary.hostDedupScope);

            VsanHostDiskHealthResultImpl diskHostHealthResult = new VsanHostDiskHealthResultImpl(vmHost,
               diskHealthResults.ToArray(),
               error,
               hostDedupScope,
               vsanPhysicalDiskHealthSummary.overallHealth);

            hostDiskHealthResults.Add(diskHostHealthResult);
         }

         return hostDiskHealthResults.ToArray();
      }

      #endregion

      internal delegate bool MappingPredicate(string vmhostId, VsanHostDiskMapping mapping);
   }
}
