/*
 * Wraps the server's IoFilter manager to install, uninstall, upgrade and list VAIO filters on
 * clusters. The constructor resolves the manager view once, and every operation that touches a
 * given cluster first fetches that cluster's view to prove it exists, turning a failure into an
 * InvalidArgument VimException. Install and uninstall throw on failure, while upgrade and the
 * multi-cluster query report each failed item to the ErrorService and carry on with the rest.
 * Results are built as VAIOFilterImpl objects from the server's filter info, with the release date
 * read through DateTime.Parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vim = EvteTo.Vim;
using InventoryTypes = EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using StorageInterop = EvteTo.VimAutomation.Storage.Interop;
using StorageTypes = EvteTo.VimAutomation.Storage.Types.V1;
using StorageImpl = EvteTo.VimAutomation.Storage.Impl.V1;
using Error = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
using ErrorHandling = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Impl.V1.IoFilter;
using InventoryTypesInterop = EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   /// <summary>
   /// Operations here depend on the manager view resolved at construction, so the connection behind
   /// the client must already be open.
   /// </summary>
   internal class VAIOFilterServiceImpl : StorageInterop.V1.Service.VAIOFilterService
   {
      #region Constructor

      /// <summary>
      /// Kept so that results and errors can reference the connection and the inventory service.
      /// </summary>
      private readonly StorageClientImpl _client;
      /// <summary>
      /// Fetched once and shared by every operation.
      /// </summary>
      private readonly Vim.IoFilterManager _ioFilterManager;

      /// <summary>
      /// Initializes a new instance of the VAIOFilterServiceImpl class
      /// </summary>
      /// <param name="client">vSphere client used to get the 
      /// StorageVimClient from and all other needed services</param>
      public VAIOFilterServiceImpl(StorageClientImpl client)
      {
         _client = client;

         // The manager's reference comes from the service content of the storage connection, not
         // from a lookup by name.
         Vim.ManagedObjectReference moRef = _client.StorageVimClient.ServiceContent.IoFilterManager;
         _ioFilterManager = _client.StorageVimClient.GetView(moRef, null) as Vim.IoFilterManager;
      }

      #endregion

      /// <summary>
      /// Installs a new VAIO filter
      /// </summary>
      /// <param name="vibUrl">URL to the VIB containing the filter</param>
      /// <param name="cluster">Cluster to install the filter on</param>
      /// <returns>The installed VAIO filter</returns>
      public StorageInterop.V1.IoFilter.VAIOFilterInterop InstallIOFilter(string vibUrl,
         InventoryTypes.Cluster cluster)
      {
         // Runs before any server call, so a malformed URL fails without touching the cluster or
         // the manager.
         ValidateVibUrl(vibUrl);

         Vim.ManagedObjectReference clusterMoRef = null;

         try
         {
            // The view itself is discarded; the fetch only serves to raise an exception when the
            // id does not resolve to a cluster.
            clusterMoRef = new Vim.ManagedObjectReference(cluster.Id);
            var clusterView = (Vim.ClusterComputeResource)_client.StorageVimClient.GetView(clusterMoRef, null);
         }
         catch (Exception)
         {
            // The message format takes the cluster name as its single argument.
            var ClusterDoesNotExist = Strings.Spbm_Impl_ComplianceServiceImpl_ClusterDoesNotExist;
            throw new Error("IOFilter_Impl_IOFilterServiceImpl_ClusterDoesNotExist",
               ErrorHandling.ErrorCategory.InvalidArgument, string.Format(ClusterDoesNotExist, cluster.Name),
               ErrorHandling.VimExceptionSeverity.Critical, null, null, null, null);
         }

         Vim.ClusterIoFilterInfo ioFilterResult;

         try
         {
            // The returned info supplies the name, id, vendor, version, release date and summary
            // used to build the result.
            ioFilterResult = _ioFilterManager.InstallIoFilter(vibUrl, clusterMoRef);
         }
         catch (Exception ex)
         {
            var exceptionMessage = ex.Message;
            // Only a server message containing the host-installation-failure text gets the extra
            // hint, joined by a space, as in "server text hint"; other messages pass through
            // unchanged.
            if (exceptionMessage.Contains(Strings.IOFilter_Impl_IOFilterServiceImpl_HostInstallationFailure))
            {
               exceptionMessage = string.Format("{0} {1}", exceptionMessage,
                  Strings.IOFilter_Impl_IOFilterServiceImpl_ErrorInstallingIOFilter);
            }

            throw new Error("IOFilter_Impl_IOFilterServiceImpl_ErrorInstallingIOFilter",
               ErrorHandling.ErrorCategory.InvalidOperation, exceptionMessage,
               ErrorHandling.VimExceptionSeverity.Critical, null, null, null, null);
         }

         // A release date that DateTime.Parse cannot read makes this method throw a
         // FormatException after the filter has already been installed.
         return new StorageImpl.IoFilter.VAIOFilterImpl(_client, ioFilterResult.Name, ioFilterResult.Id,
             ioFilterResult.Vendor, ioFilterResult.Version, DateTime.Parse(ioFilterResult.ReleaseDate),
             ioFilterResult.Summary, cluster);
      }

      /// <summary>
      /// Uninstalls the VAIO filter
      /// </summary>
      /// <param name="ioFilter">VAIO filter to remove</param>
      public void UninstallIOFilter(StorageTypes.IoFilter.VAIOFilter ioFilter)
      {
         // Checks the filter's own cluster, so the caller passes only the filter.
         Vim.ManagedObjectReference clusterMoRef = null;

         try
         {
            clusterMoRef = new Vim.ManagedObjectReference(ioFilter.Cluster.Id);
            var clusterView = (Vim.ClusterComputeResource)_client.StorageVimClient.GetView(clusterMoRef, null);
         }
         catch (Exception)
         {
            // This message format takes two arguments: the cluster name, then the filter name.
            var ClusterDoesNotExist = Strings.IOFilter_Impl_IOFilterServiceImpl_ClusterForThisIOFilterDoesNotExist;
            throw new Error("IOFilter_Impl_IOFilterServiceImpl_ClusterDoesNotExist",
               ErrorHandling.ErrorCategory.InvalidArgument,
               string.Format(ClusterDoesNotExist, ioFilter.Cluster.Name, ioFilter.Name),
               ErrorHandling.VimExceptionSeverity.Critical, null, null, null, null);
         }

         try
         {
            // The filter is removed by id from the cluster, not by name.
            _ioFilterManager.UninstallIoFilter(ioFilter.Id, clusterMoRef);
         }
         catch (Exception ex)
         {
            var exceptionMessage = ex.Message;

            // After a failed uninstall, the issues for the same filter and cluster are queried,
            // and each fault message is appended on its own line. A null list at host or issue
            // level is skipped. For example, "Task failed" with messages "A" and "B" becomes "Task
            // failed\nA\nB".
            var issueResult = _ioFilterManager.QueryIoFilterIssues(ioFilter.Id, clusterMoRef);
            if (issueResult.HostIssue != null)
            {
               foreach (var issue in issueResult.HostIssue)
               {
                  if (issue.Issue != null)
                  {
                     foreach (var fault in issue.Issue)
                     {
                        if (fault.Fault.FaultMessage != null)
                        {
                           foreach (var message in fault.Fault.FaultMessage)
                           {
                              exceptionMessage = string.Format("{0}\n{1}", exceptionMessage, message.Message);
                           }
                        }
                     }
                  }
               }
            }

            // Unlike the cluster check, this error carries the filter as its target, the original
            // exception and the connection id.
            throw new Error("IOFilter_Impl_IOFilterServiceImpl_ErrorUninstallingIOFilter",
                  ErrorHandling.ErrorCategory.InvalidOperation, exceptionMessage,
                  ErrorHandling.VimExceptionSeverity.Critical, ioFilter, ex, null, _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      /// Upgrades the VAIO filter with the VIB located at the specified URL
      /// </summary>
      /// <param name="vibUrl">URL to the VIB containing the filter</param>
      /// <param name="ioFilter">VAIO filter to upgrade</param>
      /// <returns>Iterator to the upgraded VAIO filter</returns>
      public IEnumerable<StorageInterop.V1.IoFilter.VAIOFilterInterop> UpgradeIOFilter(string vibUrl,
         StorageTypes.IoFilter.VAIOFilter[] ioFilter)
      {
         // Because this is an iterator, nothing runs until the caller enumerates it. A null array
         // yields nothing without checking the URL, and for a non-null array the URL check happens
         // on the first MoveNext.
         if (ioFilter == null) yield break;
         ValidateVibUrl(vibUrl);

         // Each filter is handled on its own; a failure is reported and skipped, so the sequence
         // holds only the filters that upgraded.
         foreach (StorageTypes.IoFilter.VAIOFilter filter in ioFilter)
         {
            Vim.ManagedObjectReference clusterMoRef = null;

            try
            {
               clusterMoRef = new Vim.ManagedObjectReference(filter.Cluster.Id);
               var clusterView = (Vim.ClusterComputeResource)_client.StorageVimClient.GetView(clusterMoRef, null);
            }
            catch (Exception)
            {
               var ClusterDoesNotExist = Strings.IOFilter_Impl_IOFilterServiceImpl_ClusterForThisIOFilterDoesNotExist;
               Error exception = new Error("IOFilter_Impl_IOFilterServiceImpl_ClusterDoesNotExist",
                  ErrorHandling.ErrorCategory.InvalidArgument,
                  string.Format(ClusterDoesNotExist, filter.Cluster.Name, filter.Name),
                  ErrorHandling.VimExceptionSeverity.Critical, null, null, null, null);

               // Reporting instead of throwing lets the remaining filters still be processed.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
               continue;
            }

            Vim.ClusterIoFilterInfo ioFilterResult;

            try
            {
               // The upgrade targets the existing filter by id and supplies the new VIB URL.
               ioFilterResult = _ioFilterManager.UpgradeIoFilter(filter.Id, clusterMoRef, vibUrl);
            }
            catch (Exception ex)
            {
               var exceptionMessage = ex.Message;

               // Collects host issue messages the same way as a failed uninstall.
               var issueResult = _ioFilterManager.QueryIoFilterIssues(filter.Id, clusterMoRef);
               if (issueResult.HostIssue != null)
               {
                  foreach (var issue in issueResult.HostIssue)
                  {
                     if (issue.Issue != null)
                     {
                        foreach (var fault in issue.Issue)
                        {
                           if (fault.Fault.FaultMessage != null)
                           {
                              foreach (var message in fault.Fault.FaultMessage)
                              {
                                 exceptionMessage = string.Format("{0}\n{1}", exceptionMessage, message.Message);
                              }
                           }
                        }
                     }
                  }
               }

               Error exception = new Error("IOFilter_Impl_IOFilterServiceImpl_ErrorUpgradingIOFilter",
                  ErrorHandling.ErrorCategory.InvalidOperation, exceptionMessage,
                  ErrorHandling.VimExceptionSeverity.Critical, filter, ex, null, _client.VIClient.ConnectionId);

               CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
               // Skips the yield, so a failed filter contributes nothing to the output.
               continue;
            }

            // The result keeps the cluster object passed in with the original filter.
            yield return new StorageImpl.IoFilter.VAIOFilterImpl(_client, ioFilterResult.Name, ioFilterResult.Id,
                ioFilterResult.Vendor, ioFilterResult.Version, DateTime.Parse(ioFilterResult.ReleaseDate),
                ioFilterResult.Summary, filter.Cluster);
         }
      }

      /// <summary>
      /// Gets all installed IO filters on a cluster
      /// </summary>
      /// <param name="cluster">Cluster containing the IO filters</param>
      /// <returns>Iterator to all installed IO filters on this cluster</returns>
      public IEnumerable<StorageInterop.V1.IoFilter.VAIOFilterInterop> GetIOFilter(
         InventoryTypes.Cluster cluster)
      {
         // No existence check is made here; an unknown id surfaces as whatever exception the
         // manager query raises.
         Vim.ManagedObjectReference clusterMoRef = new Vim.ManagedObjectReference(cluster.Id);
         var ioFilters = _ioFilterManager.QueryIoFilterInfo(clusterMoRef);
         // A null answer from the manager yields an empty sequence.
         if (ioFilters == null) yield break;

         foreach (var ioFilter in ioFilters)
         {
            // Each yielded filter carries the cluster argument itself, not a fresh lookup.
            yield return new StorageImpl.IoFilter.VAIOFilterImpl(_client, ioFilter.Name, ioFilter.Id,
               ioFilter.Vendor, ioFilter.Version, DateTime.Parse(ioFilter.ReleaseDate),
               ioFilter.Summary, cluster);
         }
      }

      /// <summary>
      /// Gets all installed IO filters on a list of clusters
      /// </summary>
      /// <param name="clusterList">List of clusters</param>
      /// <param name="nameList">List of IO filter names to filter by</param>
      /// <param name="idList">List of IO filter ids to filter by</param>
      /// <returns>Iterator to all installed IO filters on this cluster</returns>
      public IEnumerable<StorageInterop.V1.IoFilter.VAIOFilterInterop> GetIOFilter(
         InventoryTypes.Cluster[] clusterList, string[] nameList, string[] idList)
      {
         List<InventoryTypesInterop.ClusterInterop> clusterInterop;
         // A null list means every cluster returned by the inventory service is queried.
         if (clusterList == null)
         {
            clusterInterop = _client.VIClient.InventoryService.GetCluster(null, null,
                  null, true, null, null);
         }
         else
         {
            clusterInterop = new List<InventoryTypesInterop.ClusterInterop>();
            foreach (var cluster in clusterList)
            {
               // Clusters that fail the check are reported and left out, so one bad entry does not
               // stop the others.
               try
               {
                  var clusterMoRef = new Vim.ManagedObjectReference(cluster.Id);
                  var clusterView = (Vim.ClusterComputeResource)_client.StorageVimClient.GetView(clusterMoRef, null);
               }
               catch (Exception)
               {
                  var ClusterDoesNotExist = Strings.Spbm_Impl_ComplianceServiceImpl_ClusterDoesNotExist;
                  var exception = new Error("IOFilter_Impl_IOFilterServiceImpl_ClusterDoesNotExist",
                      ErrorHandling.ErrorCategory.InvalidArgument,
                      string.Format(ClusterDoesNotExist, cluster.Name),
                      ErrorHandling.VimExceptionSeverity.Critical, null, null, null, null);

                  CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
                  continue;
               }

               // Only clusters whose view was fetched reach this list.
               clusterInterop.Add(cluster as InventoryTypesInterop.ClusterInterop);
            }
         }

         List<StorageInterop.V1.IoFilter.VAIOFilterInterop> ioFiltersInterop =
            new List<StorageInterop.V1.IoFilter.VAIOFilterInterop>();
         // AddRange enumerates each lazy per-cluster query at once, so all server calls happen
         // before this method returns, unlike the upgrade iterator.
         foreach (var cluster in clusterInterop)
         {
            var ioFilters = GetIOFilter((InventoryTypes.Cluster)cluster);
            ioFiltersInterop.AddRange(ioFilters);
         }

         // Filtering starts from the combined list of all clusters' filters.
         IEnumerable<StorageInterop.V1.IoFilter.VAIOFilterInterop> ioFiltersReturn = ioFiltersInterop;
         // A name filter and then an id filter are applied in turn, so a filter must match both
         // lists when both are given. The boolean argument differs between the two calls.
         if (nameList != null)
         {
            ioFiltersReturn = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(ioFiltersReturn,
               "Name", nameList, true);
         }
         if (idList != null)
         {
            ioFiltersReturn = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(ioFiltersReturn,
               "Id", idList, false);
         }

         // With both lists null, every filter found is returned.
         return ioFiltersReturn;
      }

      private void ValidateVibUrl(string vibUrl)
      {
         Uri vibUri;
         if (!Uri.TryCreate(vibUrl, UriKind.Absolute, out vibUri)
            || !Uri.IsWellFormedUriString(vibUrl, UriKind.Absolute)
            || !(string.Equals(vibUri.Scheme, "http", StringComparison.OrdinalIgnoreCase)
            || string.Equals(vibUri.Scheme, "https", StringComparison.OrdinalIgnoreCase)))
         {
            var UrlIsNotWellFormedMessage = Strings.IOFilter_Impl_IOFilterServiceImpl_UrlIsNotWellFormed;

            // The message format takes the rejected URL as its argument, and the error is thrown
            // instead of reported, so the caller stops.
            throw new Error("IOFilter_Impl_IOFilterServiceImpl_UrlIsNotWellFormed",
                ErrorHandling.ErrorCategory.InvalidArgument,
                string.Format(UrlIsNotWellFormedMessage, vibUrl),
                ErrorHandling.VimExceptionSeverity.Critical, null, null, null, null);
         }
      }
   }
}
