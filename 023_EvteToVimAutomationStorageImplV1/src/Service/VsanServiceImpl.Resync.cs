/*
 * Gathers vSAN resync information: per-cluster resyncing overviews, gated on a vSAN API version
 * check, and per-component resync details for a cluster, read through one connected host.
 * Components come either from JSON text returned by the host's internal vSAN system or from the
 * typed sync query result of its extended vSAN system. Both component paths resolve object UUIDs
 * to inventory entities through the caller's dictionary and disk UUIDs to vSAN disks through a map
 * built from the given hosts. They convert bytes to GB and the ETA to whole minutes, rounded up,
 * and yield results lazily. Query failures are converted and passed to the core error service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using EvteTo.Vim;
using EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.Storage.Impl.V1.Spbm;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanServiceImpl : VsanService
   {
      /// <summary>
      /// Yields one overview per vSAN-enabled cluster among those given, skipping clusters whose
      /// overview is null; as an iterator, the version check and its error happen only when
      /// enumeration begins, not when the method is called.
      /// </summary>
      public IEnumerable<VsanResyncingOverviewInterop> GetAllResyncingOverview(ClusterInterop[] clusters)
      {
         // The feature needs vSAN API 6.8.7; the error message shows users the matching product
         // release instead.
         if (!_client.VsanViewService.IsVsanApiVersionSupported("6.8.7"))
         {
            throw new ViError("Storage_Impl_VsanServiceImpl_FeatureNotSupported", ErrorCategory.InvalidOperation,
               string.Format(Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
                  "Get Resyncing Overview", "vSAN 6.7U3"),
               VimExceptionSeverity.Error,
               null, null, null, _client.VIClient.ConnectionId);
         }
         foreach (var cluster in GetAllVsanEnableClusterViews(clusters))
         {
            var result = GetResyncingOverview(cluster);
            if (result != null)
            {
               yield return result;
            }
         }
      }

      /// <summary>
      /// Walks the JSON as dom_objects, then each object's config content, then each content
      /// entry's children, yielding one component for every child of type Component that carries
      /// attributes.bytesToSync.
      /// </summary>
      public IEnumerable<VsanResyncingComponentInterop> GetResyncingComponentsFromInternalSystem(HostSystem connectedHost, VMHostInterop[] vmHosts, Dictionary<string, VIObjectInterop> uuidToEntityMap, ClusterComputeResource clusterView)
      {
         string resyncingComponents = null;
         try
         {
            resyncingComponents = GetHostVsanInternalSystem(connectedHost)
               .QuerySyncingVsanObjects(null);
         }
         catch (Exception e)
         {
            var error = _client.VIClient.ErrorService.ConvertRawServerException("Error querying resyncing components", e);
            CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
         }
         // The query result is JSON text; an object without values or without dom_objects yields
         // nothing.
         var parsedResult = JObject.Parse(resyncingComponents);
         if (parsedResult.HasValues && parsedResult["dom_objects"] != null)
         {
            // Built only when there are objects to walk, mapping disk UUIDs to disks across the
            // given hosts.
            var uuidToDiskMap = GetVsanUuidToVsanDiskMap(vmHosts);
            foreach (var objects in parsedResult["dom_objects"].Children())
            {
               // Each dom_objects child is a property keyed by object UUID; taking its first child
               // gives the object's value.
               var storageObjectProps = objects.Children().First();
               SpbmStoragePolicy spbmProfile = null;
               if (storageObjectProps["policy"] != null)
               {
                  // A policy object exists only when the JSON has a policy node; otherwise
                  // components get a null policy.
                  var spbmProfileId = storageObjectProps["policy"]["spbmProfileId"].Value<string>();
                  spbmProfile = new SpbmStoragePolicyImpl(spbmProfileId, _client.VIClient.ConnectionId);
               }
               var entityUuid = storageObjectProps["config"]["uuid"].Value<string>();
               VIObjectInterop viEntity = null;
               if (entityUuid != null)
               {
                  // The entity stays null when the UUID is not in the caller's map.
                  uuidToEntityMap.TryGetValue(entityUuid, out viEntity);
               }
               
               foreach (var objContentDetails in storageObjectProps["config"]["content"].Children())
               {
                  var contentProperties = objContentDetails.Children().First();
                  // Empty entries, entries without a type, and Witness entries produce no
                  // components.
                  if (!contentProperties.HasValues || contentProperties["type"] == null || contentProperties["type"].Value<string>() == "Witness")
                  {
                     continue;
                  }

                  foreach (var attr in contentProperties.Children())
                  {
                     // Each child is a JSON property; its first child is the value whose type and
                     // attributes are checked.
                     var attrProps = attr.First();
                     if (attrProps.HasValues && attrProps["type"] != null && attrProps["type"].Value<string>() == "Component" && attrProps["attributes"] != null && attrProps["attributes"].HasValues &&
                         attrProps["attributes"]["bytesToSync"] != null)
                     {
                        VsanDisk vsanDisk = null;
                        if (attrProps["diskUuid"] != null)
                        {
                           string vsanDiskUuid = attrProps["diskUuid"].Value<string>();
                           uuidToDiskMap.TryGetValue(vsanDiskUuid, out vsanDisk);
                        }
                        // Decimal division keeps fractions, so 536870912 bytes gives 0.5 GB and
                        // 3221225472 gives 3.
                        var numGBToSync = (decimal)attrProps["attributes"]["bytesToSync"].Value<long>() / 1073741824;

                        var recoveryEtaMilliseconds = 0L;
                        if (attrProps["attributes"]["recoveryETA"] != null)
                        {
                           recoveryEtaMilliseconds = attrProps["attributes"]["recoveryETA"].Value<int>();
                        }

                        // Convert to minutes and round up
                        var etaToRecoverInMinutes = recoveryEtaMilliseconds / 60;
                        // The value is divided by 60 and any remainder adds one, so 125 gives 2
                        // plus 1, which is 3, and 0 or a missing ETA gives 0.
                        if (recoveryEtaMilliseconds % 60 > 0)
                        {
                           etaToRecoverInMinutes += 1;
                        }
                        // The entity UUID from the config is passed through even when no entity
                        // matched it.
                        yield return new VsanResyncingComponentImpl(GetLazyInitClusterFromView(clusterView), viEntity, vsanDisk, spbmProfile, numGBToSync, etaToRecoverInMinutes, entityUuid);
                     }
                  }
               }
            }
         }
      }
      
      /// <summary>
      /// Gets the host's extended vSAN system view by an ID derived from the host's managed object
      /// reference, then yields one component for each component of each syncing object.
      /// </summary>
      public IEnumerable<VsanResyncingComponentInterop> GetResyncingComponents(HostSystem connectedHost, VMHostInterop[] vmHosts, Dictionary<string, VIObjectInterop> uuidToEntityMap, ClusterComputeResource clusterView)
      {
         var vsanTransferSystem = (VsanSystemEx)_client
            .VsanViewService.GetVsanViewById(GetHostVsanSystemExId(Utilities.ConvertToStringId(connectedHost.MoRef)));

         VsanHostVsanObjectSyncQueryResult syncQueryResult = null;
         try
         {
            syncQueryResult = vsanTransferSystem.VsanQuerySyncingVsanObjects(null, null, null, true);
         }
         catch ( Exception e)
         {
            var error = _client.VIClient.ErrorService.ConvertRawServerException("Error querying resyncing components", e);
            CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
         }

         // Nothing is yielded when the query produced no result or no objects; the disk map is
         // built only after these checks.
         if (syncQueryResult == null)
            yield break;

         if (syncQueryResult.Objects == null || syncQueryResult.Objects.Length == 0)
            yield break;

         var uuidToDiskMap = GetVsanUuidToVsanDiskMap(vmHosts);

         foreach (VsanHostVsanObjectSyncState obj in syncQueryResult.Objects)
         {
            VIObjectInterop viEntity;
            uuidToEntityMap.TryGetValue(obj.Uuid, out viEntity);
            // Looked up once per object from its matched entity and shared by all of that object's
            // components.
            var spbmProfile = _client.SpbmProfileService.GetAssociatedStoragePolicy(viEntity);
            foreach (VsanHostComponentSyncState comp in obj.Components)
            {
               VsanDisk vsanDisk = null;
               uuidToDiskMap.TryGetValue(comp.DiskUuid, out vsanDisk);

               // Same conversion as the JSON path: 1073741824 bytes per GB, with fractions kept.
               var numGBToSync = (decimal)comp.BytesToSync / 1073741824;

               // Convert to minutes and round up
               var recoveryEtaSeconds = comp.RecoveryETA.GetValueOrDefault();
               var etaToRecoverInMinutes = recoveryEtaSeconds / 60;
               // For example, 61 seconds gives 1 minute plus 1 for the remainder, so 2.
               if (recoveryEtaSeconds % 60 > 0)
               {
                  etaToRecoverInMinutes += 1;
               }
               yield return new VsanResyncingComponentImpl(GetLazyInitClusterFromView(clusterView), viEntity, vsanDisk,
                  spbmProfile, numGBToSync, etaToRecoverInMinutes, obj.Uuid);
            }
         }
      }
   }
}
