/*
 * Provides three vSAN operations: effective capacity per cluster, what-if evacuation plans per
 * entity, and the list of deployable file service OVFs. Each is an iterator that first checks
 * server support and throws a critical ViError if it is missing. Because of deferred execution,
 * that check runs on the first MoveNext, not when the method is called. It then queries the server
 * item by item. Failures for one item are converted and handed to the shared error service, and
 * enumeration moves on instead of stopping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using VsanInterop = EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using VsanTypes = EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using VsanFileServiceInterop = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;

using EvteTo.Vim;
using EvteTo.Vsan.Views;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.FileService;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
    internal partial class VsanServiceImpl : VsanService
    {
        #region private members
        /// <summary>
        /// Yields one effective-capacity record per vSAN ESA cluster. A cluster is skipped when
        /// vSAN is not enabled, ESA is not enabled, the space query faults, or the query returns no
        /// data. Every skip except the null-data case reports an error.
        /// </summary>
        private IEnumerable<VsanInterop.VsanEffectiveCapacityInterop> _GetAllClusterEffectiveCapacity(
            EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster[] clusters)
        {
            // The version gate comes before any view lookup, so an unsupported server fails before
            // any cluster is touched.
            if (!_client.VsanViewService.IsVsanApiVersionSupported("9.1.0.0"))
                throw new ViError("Storage_Impl_VsanServiceImpl_FeatureNotSupported", ErrorCategory.ResourceUnavailable,
                    string.Format(Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
                        "vSAN Effective Capacity", "9.1.0.0"), VimExceptionSeverity.Critical,
                    null, null, null, _client.VIClient.ConnectionId);

            IEnumerable<ClusterComputeResource> clusterViews = null;

            // No clusters given means every cluster in the inventory is examined instead of a
            // filtered set.
            if (CommonUtil.IsEmpty(clusters))
            {
                // Only configurationEx and name are fetched. configurationEx drives the
                // vSAN-enabled check, and name fills the error messages.
                clusterViews = ViewUtils.GetAllClusterViews(_client.StorageVimClient, _client.VIClient,
                    new[] { "configurationEx", "name" }, null);
            }
            else
            {
                clusterViews = ViewUtils.GetClusterViewsById(_client.StorageVimClient, _client.VIClient,
                    clusters.Select(v => v.Id).ToList(), new[] { "configurationEx", "name" }, null);
            }

            foreach (var clusterView in clusterViews)
            {
                // The lazy cluster object supplies the Id used for the config query and is the
                // owner of the yielded capacity record.
                var cluster = GetLazyInitClusterFromView(clusterView);
                // Comparing with != true means any value other than true is rejected. The error is
                // reported rather than thrown, so the remaining clusters are still processed.
                if (((ClusterConfigInfoEx)(clusterView.ConfigurationEx)).VsanConfigInfo.Enabled != true)
                {
                    VimException vimException = new VimException(
                        "Storage_Impl_VsanServiceImpl_VsanNotEnabled",
                        ErrorCategory.InvalidResult,
                        String.Format(Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_EffectiveCapacityVsanNotEnabled,
                        clusterView.Name));
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                    continue;
                }

                // The cluster config service takes a managed object reference, so the cluster Id
                // is converted first.
                EvteTo.Vim.ManagedObjectReference moRefId = Utilities.ConvertToMoRef(cluster.Id);
                // Effective capacity also needs ESA, which is read from the cluster config service
                // rather than from the view fetched above.
                if (((EvteTo.Vim.VsanClusterConfigInfo)_clusterConfigService.VsanClusterGetConfig(moRefId)).VsanEsaEnabled != true)
                {
                    VimException vimException = new VimException(
                        "Storage_Impl_VsanServiceImpl_VsanEsaNotEnabled",
                        ErrorCategory.InvalidResult,
                        String.Format(Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_EffectiveCapacityVsanEsaNotEnabled,
                        clusterView.Name));
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                    continue;
                }

                VsanSpaceUsage usageData = null;
                try
                {
                    // A fault here is converted to a ViError with no target object, reported, and
                    // that cluster is skipped.
                    usageData = _spaceReportSystem.VsanQuerySpaceUsage(clusterView.MoRef);
                }
                catch (FaultException exception)
                {
                    ViError vimError = VsanProxyObjectHelper.ConvertFaultExceptionToViError(exception, null,
                    "Storage_Impl_VsanServiceImpl_ErrorFetchingSpaceUsage", _client.VIClient.ConnectionId);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vimError);
                    continue;
                }
                // A null result is skipped without any error being reported.
                if (usageData ==  null)
                    continue;
                yield return VsanProxyObjectHelper.GetVsanEffectiveCapacityFromProxy(cluster, usageData,
                    _client.VIClient.ConnectionId);
            }
        }

        /// <summary>
        /// Yields evacuation plan rows for each entity, expanded by GetObjectMigrationResult for
        /// the requested migration modes.
        /// </summary>
        private IEnumerable<VsanInterop.VsanEvacuationPlanInterop> _GetEvacuationPlanForMultipleEntities(EvteTo.VimAutomation.Sdk.Types.V1.VIObjectCore[] entity,
            EvteTo.VimAutomation.ViCore.Types.V1.Vsan.VsanDataMigrationMode[] dataEvacuationMode)
        {
            // This gate checks 6.6 for all entity types. Storage pool disks also need the ESA
            // check below.
            if (!_client.VsanViewService.IsVsanApiVersionSupported(6, 6))
                throw new ViError("Storage_Impl_VsanServiceImpl_FeatureNotSupported", ErrorCategory.ResourceUnavailable,
                        string.Format(Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
                            "Get vSAN evacuation plan", "6.6"), VimExceptionSeverity.Critical,
                        null, null, null, _client.VIClient.ConnectionId);

            foreach (EvteTo.VimAutomation.Sdk.Types.V1.VIObjectCore eachEntity in entity)
            {
                // Each entity is cast to VIObject. An element that is not a VIObject throws
                // InvalidCastException and ends the enumeration.
                EvteTo.VimAutomation.Sdk.Types.V1.VIObject entityToProcess = (EvteTo.VimAutomation.Sdk.Types.V1.VIObject)eachEntity;

                if (entityToProcess is VsanTypes.VsanStoragePoolDisk)
                {
                    // The ESA check runs per entity during enumeration, so rows already yielded
                    // for earlier entities remain with the caller if it throws.
                    ValidateVsanEsaApiSupport();
                }

                string vsanUUID = null, vsanSystemExId = null;
                // Resolves the vSAN UUID to query and the id of the VsanSystemEx view that answers
                // the what-if query.
                GetVsanSystemAndObjectUuid(entityToProcess, out vsanUUID, out vsanSystemExId);

                VsanWhatIfEvacResult whatIfResult = null;
                // Unlike the capacity method, a fault does not skip the entity. It is reported,
                // and whatIfResult stays null when passed on below.
                try
                {
                    whatIfResult = ((VsanSystemEx)_client.VsanViewService.GetVsanViewById(vsanSystemExId)).VsanQueryWhatIfEvacuationResult(vsanUUID);
                }
                catch (FaultException exception)
                {
                    ViError vimError = VsanProxyObjectHelper.ConvertFaultExceptionToViError(exception, entityToProcess,
                    "Storage_Impl_VsanServiceImpl_VsanQueryWhatIfEvacuationResult", _client.VIClient.ConnectionId);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vimError);
                }
                // Flattens the per-object results of each entity into one sequence.
                foreach (VsanInterop.VsanEvacuationPlanInterop vsanDataMigrationPerObject in GetObjectMigrationResult(
                    entityToProcess, whatIfResult, dataEvacuationMode))
                {
                    yield return vsanDataMigrationPerObject;
                }
            }
        }
        #endregion

        #region vSAN: Hci Appliance APIs

        /// <summary>
        /// Gets a list of objects that represent the available file service OVF information.
        /// </summary>
        /// <returns>List of file service OVFs information that can be deployed</returns>
        public IEnumerable<VsanFileServiceInterop.VsanFileServiceOvfInfoInterop> QueryFileServiceOvfSpec()
        {
            // Support is verified only when enumeration starts, because of deferred execution.
            VerifyFileServiceSupported();
            VsanFileServiceOvfSpec[] fileServiceOvfSpec = null;
            try
            {
                fileServiceOvfSpec = _vsanFileServiceSystem.VsanQueryFileServiceOvfs();
            }
            catch (FaultException exception)
            {
                // The fault is reported and not rethrown, so the method falls through to the null
                // check below.
                ViError vimError = VsanProxyObjectHelper.ConvertFaultExceptionToViError(exception, null,
                    "Storage_Impl_VsanServiceImpl_ErrorFetchingFileServiceOvf", _client.VIClient.ConnectionId);
                CoreServiceFactory.CoreService.ErrorService.ProcessError(vimError);
            }
            // Both a fault and a null response produce an empty sequence rather than an exception.
            if (fileServiceOvfSpec is null)
            {
                yield break;
            }

            // Only UpdateTime and Version from each spec are carried into the returned info
            // objects.
            foreach (var each in fileServiceOvfSpec)
                yield return new VsanFileServiceOvfInfoImpl(each.UpdateTime, each.Version);
        }

        #endregion
    }
}
