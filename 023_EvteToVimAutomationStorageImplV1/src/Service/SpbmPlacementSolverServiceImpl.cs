/*
 * Answers storage-policy placement questions by asking a placement solver proxy which hubs match a
 * policy id or an ad-hoc rule spec, and which replication groups compatible datastores offer. Each
 * method converts the given hubs or datastores to placement hub proxies through the helper, makes
 * one solver query, and maps the results back into storage resources or replication group values.
 * Any exception from the query is rethrown after conversion by the client's error service, tagged
 * with a per-method message key. The client and solver are set once in the constructor and shared
 * by every call.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Sdk.Util10;
using Core = EvteTo.VimAutomation.ViCore.Impl.V1;
using Interop = EvteTo.VimAutomation.Storage.Interop;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   using Vim = EvteTo.Vim;
   using StorageUtils = EvteTo.VimAutomation.Storage.Impl.V1.Utils;
   using System.Collections.Generic;
   using System.Linq;
   using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
   using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
   using EvteTo.Spbm.Views;
   using StorageInterop = EvteTo.VimAutomation.Storage.Interop;
   using ViCore.Interop.V1.Inventory;
   internal class SpbmPlacementSolverServiceImpl : StorageInterop.V1.Service.SpbmPlacementSolverService
   {
      /// <summary>
      /// Supplies the error service for converting failures and is handed to the helper when solver
      /// hubs are turned back into storage resources.
      /// </summary>
      private readonly StorageClientImpl _client;
      private readonly EvteTo.Spbm.Views.PbmPlacementSolver _placementSolver;

      public SpbmPlacementSolverServiceImpl(StorageClientImpl client,
                                            EvteTo.Spbm.Views.PbmPlacementSolver placementSolver)
      {
         _client = client;
         _placementSolver = placementSolver;
      }

      public IEnumerable<StorageResourceInterop> GetMatchingHub(
         StorageResourceInterop[] hubsToSearch,
         string profileId)
      {
         // When hubsToSearch is null, pbmHub stays null and is passed to the solver as null, so no
         // hubs are filtered out before the query.
         PbmPlacementHub[] pbmHub = null;

         if (hubsToSearch != null)
         {
            pbmHub = StorageUtils.PbmProxyObjectHelper.GetProxyFromStorageHubs(hubsToSearch).ToArray();
         }

         var profileIdProxy = new PbmProfileId
         {
            UniqueId = profileId
         };

         PbmPlacementHub[] rawArray;
         try
         {
            // This is an iterator method, so the query, and any converted exception, happens only
            // when the caller starts enumerating, not when the method is called.
            rawArray = _placementSolver.PbmQueryMatchingHub(pbmHub, profileIdProxy);
         }
         catch (System.Exception serverException)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "Storage_SpbmPlacementSolverServiceImpl_GetMatchingHub_ViError", serverException);
         }

         // A null answer from the solver gives an empty sequence instead of an error.
         if (rawArray == null) yield break;
         foreach (PbmPlacementHub hub in rawArray)
         {
            yield return StorageUtils.PbmProxyObjectHelper.GetStorageHubFromProxy(_client, hub);
         }
      }

      public IEnumerable<StorageResourceInterop> GetMatchingHubWithSpec(
         StorageResourceInterop[] hubsToSearch,
         SpbmRuleSet[] ruleSets,
         SpbmRule[] commonRule)
      {
         // The name and description are fixed values; only the rule sets and common rules change
         // what the query matches.
         PbmCapabilityProfileCreateSpec dummySpec =
            StorageUtils.PbmProxyObjectHelper.GetCreateSpecProxy("DummyName", "Empty", ruleSets, commonRule);

         PbmPlacementHub[] pbmHub = null;
         if (hubsToSearch != null)
         {
            pbmHub = StorageUtils.PbmProxyObjectHelper.GetProxyFromStorageHubs(hubsToSearch).ToArray();
         }

         PbmPlacementHub[] rawArray;
         try
         {
            rawArray = _placementSolver.PbmQueryMatchingHubWithSpec(pbmHub, dummySpec);
         }
         catch (System.Exception serverException)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "Storage_SpbmPlacementSolverServiceImpl_GetMatchingHubWithSpec_ViError", serverException);
         }

         if (rawArray == null) yield break;
         foreach (PbmPlacementHub hub in rawArray)
         {
            yield return StorageUtils.PbmProxyObjectHelper.GetStorageHubFromProxy(_client, hub);
         }
      }

      /// <summary>
      /// Yields the id of every replication group offered by the compatible datastores, in the
      /// solver's result order; like the hub queries, it runs lazily on enumeration.
      /// </summary>
      internal IEnumerable<string> GetReplicationGroupId(DatastoreInterop[] datastore,
                                                         string profileId)
      {
         PbmPlacementHub[] pbmHub = null;

         if (datastore != null)
         {
            pbmHub = StorageUtils.PbmProxyObjectHelper.GetProxyFromStorageHubs(datastore).ToArray();
         }

         var profileIdProxy = new PbmProfileId
         {
            UniqueId = profileId
         };

         PbmPlacementCompatibilityResult[] rawArray;
         try
         {
            rawArray = _placementSolver.PbmCheckCompatibility(pbmHub, profileIdProxy);
         }
         catch (System.Exception serverException)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "Storage_SpbmPlacementSolverServiceImpl_GetReplicationGroupId_ViError", serverException);
         }
         // An empty result ends the sequence before any result is examined.
         if (CommonUtil.IsEmpty(rawArray)) yield break;
         foreach (PbmPlacementCompatibilityResult result in rawArray)
         {
            if (result.MatchingResources == null)
            {
               continue;
            }

            foreach (PbmPlacementMatchingResources item in result.MatchingResources)
            {
               // Only replication-type matching resources carry replication groups, so other kinds
               // of matching resources are skipped.
               if (!(item is PbmPlacementMatchingReplicationResources)) continue;

               var res = (PbmPlacementMatchingReplicationResources)item;

               foreach (Vim.ReplicationGroupId replicationGroup in res.ReplicationGroup)
               {
                  yield return StorageUtils.PbmProxyObjectHelper.GetReplicationGroupIdFromProxy(replicationGroup);
               }
            }
         }
      }

      /// <summary>
      /// Names the first replication group that a datastore compatible with the policy offers,
      /// or returns null when none offers one.
      /// </summary>
      internal Vim.ReplicationSpec GetAutoReplicationGroupSpec(SpbmEntityConfiguration configuration,
                                                              SpbmStoragePolicy policy,
                                                              DatastoreInterop[] allDatastores)
      {
         PbmPlacementCompatibilityResult[] rawArray;
         try
         {
            // This method is not an iterator, so the query runs as soon as it is called and any
            // failure surfaces at the call site.
            rawArray = _placementSolver.PbmCheckCompatibility(
               StorageUtils.PbmProxyObjectHelper.GetProxyFromStorageHubs(allDatastores).ToArray(),
               new PbmProfileId { UniqueId = policy.Id });
         }
         catch (System.Exception serverException)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "Storage_SpbmPlacementSolverServiceImpl_GetAutoReplicationGroupSpec_ViError", serverException);
         }
         // A null array at any level is replaced by an empty one, so missing data gives no group
         // instead of an exception; for example, if the first result has no matching resources and
         // the second lists groups g1 then g2, g1 is chosen.
         var replicationGroup = (rawArray ?? new PbmPlacementCompatibilityResult[0])
            .SelectMany(r => r.MatchingResources ?? new PbmPlacementMatchingResources[0])
            .OfType<PbmPlacementMatchingReplicationResources>()
            .SelectMany(r => r.ReplicationGroup ?? new Vim.ReplicationGroupId[0])
            .FirstOrDefault();
         // The chosen group id is wrapped in a new replication spec, and no spec is created when
         // nothing matched.
         return replicationGroup == null ? null : new Vim.ReplicationSpec { ReplicationGroupId = replicationGroup };
      }
   }
}
