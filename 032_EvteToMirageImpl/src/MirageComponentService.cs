using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Security;
using System.ServiceModel;

using EvteTo.Mirage.Interop;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.Mirage.Types;
using EvteTo.Mirage.Types.Utils;

namespace EvteTo.Mirage.Impl
{
   public class MirageComponentService : IMirageComponentServiceInterop
   {
      #region IComponentServiceInterop members

      public string Name
      {
         get
         {
            return "MirageComponentService";
         }
      }
      private const string Space = " ";
      private bool AddCertificateCallBack { get; set; }
      #endregion
      #region MirageComponentServiceInterop members
      public MirageServer Connect(Uri serviceUri, string username, System.Security.SecureString password)
      {
         // basic HTTP is used for now
         BasicHttpBinding basicBinding = BuildBinding(serviceUri);
         basicBinding.SendTimeout = new TimeSpan(0, 5, 0);

         EndpointAddress endpoint = new EndpointAddress(serviceUri.AbsoluteUri);

         MitServiceClient client = new MitServiceClient(basicBinding, endpoint);
         if (!AddCertificateCallBack)
         {
            ServicePointManager.ServerCertificateValidationCallback = Delegate.Combine(ServicePointManager.ServerCertificateValidationCallback,
                  new RemoteCertificateValidationCallback(ValidateRemoteCertificate)) as RemoteCertificateValidationCallback;
            AddCertificateCallBack = true;
         }
         var serverInfo = client.Login(username, CommonUtil.ConvertSecureStringToString(password));

         // setup power cli version compare to server version
         var powercliVersion = this.GetType().Assembly.GetName().Version;
         int powercliCompareToServer;
         var message = GetPromptMessage(powercliVersion, serverInfo, out powercliCompareToServer);
         if (message != null)
         {
            Console.ForegroundColor = ConsoleColor.Yellow;
            Console.WriteLine(message);
            Console.ResetColor();
         }

         // version and batch operation maximum
         var v = serverInfo == null || serverInfo.Version == null ? null : string.Format("{0}.{1}.{2}", serverInfo.Version.Major, serverInfo.Version.Minor, serverInfo.Version.Build);
         var batchOperationMaximum = serverInfo == null ? -1 : serverInfo.BatchOperationMaximum;

         var returnValue = new MirageServer() { Id = string.Format("/server={0}/", serviceUri.Host), ServiceUri = serviceUri, Name = username, Version = v, Client = client };
         returnValue.SetBatchOperationMaximum(batchOperationMaximum);
         returnValue.SetPowerCliVersionCompareToServerVersion(powercliCompareToServer);
         return returnValue;
      }

      /// <summary>
      /// <para>return the prompt message when powercli version does not equal to server version.</para>
      /// <para>return null if powercli version equals to server version.</para>
      /// </summary>
      private static string GetPromptMessage(Version powercliVersion, evteto.mirage.mit.types.ServerInformation info, out int powercliCompareToServer)
      {
         if (info == null || info.Version == null)
         {
            powercliCompareToServer = 1;
            return string.Format(EvteTo.Mirage.Types.Strings.Downgrade_PowerCLI_Version_Pre53,
               VersionStringWithoutBuild(powercliVersion));
         }

         var serverVersion = info.Version;
         var normalizedServerVersion = new Version(string.Format("{0}.{1}.{2}.{3}", serverVersion.Major, serverVersion.Minor, serverVersion.Build, powercliVersion.Revision));

         var compareResult = powercliVersion.CompareTo(normalizedServerVersion);
         powercliCompareToServer = compareResult;
         if (compareResult == 0)
         {
            return null;
         }
         else if (compareResult < 0)
         {
            return string.Format(EvteTo.Mirage.Types.Strings.Upgrade_PowerCLI_Version,
               VersionStringWithoutBuild(powercliVersion),
               VersionStringWithoutBuild(normalizedServerVersion));
         }
         else
         {
            return string.Format(EvteTo.Mirage.Types.Strings.Downgrade_PowerCLI_Version,
               VersionStringWithoutBuild(powercliVersion),
               VersionStringWithoutBuild(normalizedServerVersion));
         }
      }

      private static string VersionStringWithoutBuild(Version version)
      {
         return string.Format("{0}.{1}.{2}",
               version.Major, version.Minor, version.Build);
      }

      public IEnumerable<VolumeInfo> QueryVolume(MirageServer mirageServer, evteto.mirage.mit.query.QueryFilter queryFilter)
      {
         var client = mirageServer.Client;
         return Query<evteto.mirage.mit.types.VolumeDetails, VolumeInfo>(queryFilter, client.Volume_Query, (volumeDetails) => { return new VolumeInfo(volumeDetails); });
      }

      public IEnumerable<DeviceInfo> QueryPendingDevice(EvteTo.Mirage.Interop.MirageServer mirageServer, evteto.mirage.mit.query.QueryFilter queryFilter)
      {
         var client = mirageServer.Client;
         return Query<evteto.mirage.mit.types.DeviceDetails, DeviceInfo>(queryFilter, client.PendingDevice_Query, (deviceDetail) => { return new DeviceInfo(deviceDetail); });
      }

      public IEnumerable<DeviceInfo> QueryPendingDevice(EvteTo.Mirage.Interop.MirageServer mirageServer,
            evteto.mirage.mit.types.Id[] deviceId,
            evteto.mirage.mit.query.QueryFilter otherFilter)
      {
         var client = mirageServer.Client;
         foreach (var ids in deviceId)
         {
            var queryFilter = CreateIdQueryFilter(new evteto.mirage.mit.types.Id[] {ids}, evteto.mirage.mit.query.FilterField.DEVICE_ID, otherFilter);
            var queryResult = Query<evteto.mirage.mit.types.DeviceDetails, DeviceInfo>(queryFilter, client.PendingDevice_Query, (deviceDetail) => { return new DeviceInfo(deviceDetail); });
            foreach (var deviceInfo in queryResult)
            {
               yield return deviceInfo;
            }
         }
      }

      private static evteto.mirage.mit.query.QueryFilter CreateIdQueryFilter(IEnumerable<evteto.mirage.mit.types.Id> ids, evteto.mirage.mit.query.FilterField idFilterField, evteto.mirage.mit.query.QueryFilter others)
      {
         evteto.mirage.mit.query.QueryFilter q = new evteto.mirage.mit.query.QueryFilterOr()
         {
            Filters = (from evteto.mirage.mit.types.Id id in ids select new evteto.mirage.mit.query.QueryFilterEquals { Field = idFilterField, Value = id }).Cast<evteto.mirage.mit.query.QueryFilter>().ToArray()
         };

         if (others == null)
            return q;
         else
            return new evteto.mirage.mit.query.QueryFilterAnd()
            {
               Filters = new evteto.mirage.mit.query.QueryFilter[] { q, others }
            };
      }

      private IEnumerable<EvteTo.Mirage.Types.CvdInfo> QueryCvdSplitIds(EvteTo.Mirage.Interop.MirageServer mirageServer,
            evteto.mirage.mit.types.Id[] ids,
            evteto.mirage.mit.query.FilterField idFilterField, evteto.mirage.mit.query.QueryFilter others)
      {
         var client = mirageServer.Client;
         while (ids.Any())
         {
            var idsInDevice = ids.Take(MirageServer.MaxIdQueryNum).ToArray();
            ids = ids.Skip(MirageServer.MaxIdQueryNum).ToArray();

            var queryFilter = CreateIdQueryFilter(idsInDevice, idFilterField, others);
            var queryResult = Query<evteto.mirage.mit.types.CvdDetails, CvdInfo>(queryFilter, client.Cvd_Query, (cvdDetail) => { return new CvdInfo(cvdDetail); });
            foreach (var cvdInfo in queryResult)
            {
               yield return cvdInfo;
            }
         }
      }

      private IEnumerable<EvteTo.Mirage.Types.CvdInfo> QueryCvdSplitIdsWithinCollections(EvteTo.Mirage.Interop.MirageServer mirageServer,
            evteto.mirage.mit.types.Id[] ids,
            evteto.mirage.mit.query.FilterField idFilterField,
            evteto.mirage.mit.query.QueryFilter others,
            IEnumerable<evteto.mirage.mit.types.Id> collectionIds)
      {
         var client = mirageServer.Client;
         foreach (var id in collectionIds)
         {
            var remainingIds = ids;
            while (remainingIds.Any())
            {
               var cvds = remainingIds.Take(MirageServer.MaxIdQueryNum);
               remainingIds = remainingIds.Skip(MirageServer.MaxIdQueryNum).ToArray();

               var queryFilter = CreateIdQueryFilter(cvds, idFilterField, others);
               var cvdIds = Query<evteto.mirage.mit.types.CvdDetails, CvdInfo>(queryFilter,
                                        (q) => client.CollectionCvd_Query(id, q),
                                        (cvdDetail) => { return new CvdInfo(cvdDetail); });
               foreach (CvdInfo cvdInfo in cvdIds)
               {
                  yield return cvdInfo;
               }
            }
         }
      }

      private IEnumerable<EvteTo.Mirage.Types.CvdInfo> QueryCvdWithSingleFilter(EvteTo.Mirage.Interop.MirageServer mirageServer,
         evteto.mirage.mit.query.QueryFilter queryFilter)
      {
         var client = mirageServer.Client;
         return Query<evteto.mirage.mit.types.CvdDetails, CvdInfo>(queryFilter,
                                  client.Cvd_Query,
                                  (cvdDetail) => { return new CvdInfo(cvdDetail); });
      }

      private IEnumerable<EvteTo.Mirage.Types.CvdInfo> QueryCvdWithinCollections(EvteTo.Mirage.Interop.MirageServer mirageServer, evteto.mirage.mit.query.QueryFilter queryFilter, IEnumerable<evteto.mirage.mit.types.Id> collectionIds)
      {
         var client = mirageServer.Client;
         return collectionIds.SelectMany(id => Query<evteto.mirage.mit.types.CvdDetails, CvdInfo>(queryFilter,
                                                      (q) => client.CollectionCvd_Query(id, q),
                                                      (cvdDetail) => { return new CvdInfo(cvdDetail); }));
      }

      public IEnumerable<CvdInfo> QueryCvd(MirageServer mirageServer, evteto.mirage.mit.query.QueryFilter queryFilter, evteto.mirage.mit.types.Id[] collectionIds)
      {
         if (collectionIds == null || !collectionIds.Any())
            return QueryCvdWithSingleFilter(mirageServer, queryFilter);
         else
            return QueryCvdWithinCollections(mirageServer, queryFilter, collectionIds).Distinct();
      }

      public IEnumerable<CvdInfo> QueryCvd(EvteTo.Mirage.Interop.MirageServer mirageServer,
            evteto.mirage.mit.types.Id[] collectionIds,
            evteto.mirage.mit.types.Id[] ids,
            evteto.mirage.mit.query.FilterField idFilterField, evteto.mirage.mit.query.QueryFilter others)
      {
         if (collectionIds == null || !collectionIds.Any())
            return QueryCvdSplitIds(mirageServer, ids, idFilterField, others);
         else
            return QueryCvdSplitIdsWithinCollections(mirageServer, ids, idFilterField, others, collectionIds).Distinct();
      }

      public IEnumerable<AppLayerInfo> QueryAppLayer(EvteTo.Mirage.Interop.MirageServer mirageServer, evteto.mirage.mit.query.QueryFilter queryFilter)
      {
         var client = mirageServer.Client;
         return Query<evteto.mirage.mit.types.LayerDetails, AppLayerInfo>(queryFilter, client.AppLayer_Query, (appLayer) => { return new AppLayerInfo(appLayer); });
      }

      public IEnumerable<BaseLayerInfo> QueryBaseLayer(EvteTo.Mirage.Interop.MirageServer mirageServer, evteto.mirage.mit.query.QueryFilter queryFilter)
      {
         var client = mirageServer.Client;
         return Query<evteto.mirage.mit.types.LayerDetails, BaseLayerInfo>(queryFilter, client.BaseLayer_Query, (baseLayer) => { return new BaseLayerInfo(baseLayer); });
      }

      private IEnumerable<CvdInfo> CreateAndQueryRoutine(MirageServer mirageServer, evteto.mirage.mit.types.Id[] deviceIds,
         Func<evteto.mirage.mit.types.Id[], evteto.mirage.mit.types.BatchResult> createFunc, string failureType)
      {
         int maxCount = mirageServer.GetBatchOperationMaximum();
         if (maxCount == -1)
            maxCount = deviceIds.Length;

         var ids = deviceIds;
         var cvdIds = new List<evteto.mirage.mit.types.Id>();
         while (ids.Any())
         {
            var cvds = ids.Take(maxCount).ToArray();
            ids = ids.Skip(maxCount).ToArray();

            var batchResult = createFunc(cvds);

            UpdateSuccessIdWithBatchResult(batchResult, cvdIds, failureType);
         }

         return QueryCvdSplitIds(mirageServer, cvdIds.ToArray(), evteto.mirage.mit.query.FilterField.CVD_ID, null);
      }

      public IEnumerable<CvdInfo> CreateNewCvd(EvteTo.Mirage.Interop.MirageServer mirageServer,
            evteto.mirage.mit.types.Id[] deviceIds, evteto.mirage.mit.types.ImageId policyId, evteto.mirage.mit.types.Id volumeId)
      {
         var client = mirageServer.Client;
         return CreateAndQueryRoutine(mirageServer, deviceIds,
            (ids) => client.PendingDevice_CreateNewCvd(ids, policyId, volumeId),
            Types.Utils.ConstantStrings.FailedToCreateCvd);
      }

      public IEnumerable<CvdInfo> ProvisionDevice(EvteTo.Mirage.Interop.MirageServer mirageServer,
                                                        evteto.mirage.mit.types.ProvisionTarget[] devices,
                                                        evteto.mirage.mit.types.ImageId policyId,
                                                        evteto.mirage.mit.types.Id volumeId,
                                                        evteto.mirage.mit.types.ImageId baseLayer,
                                                        evteto.mirage.mit.types.ImageId[] appLayer,
                                                        bool ignoreWarnings)
      {
         var client = mirageServer.Client;
         var deviceIds = devices.Select(d => d.PendingDeviceId).ToArray();
         return CreateAndQueryRoutine(mirageServer, deviceIds,
            (ids) => client.PendingDevice_ProvisionWithProvisionTarget(devices.Where(d => ids.Contains(d.PendingDeviceId)).ToArray(), policyId, baseLayer, appLayer, volumeId, ignoreWarnings),
            Types.Utils.ConstantStrings.FailedToProvision);
      }

      public IEnumerable<CvdInfo> ProvisionDeviceDownloadOnly(EvteTo.Mirage.Interop.MirageServer mirageServer,
                                                              evteto.mirage.mit.types.ProvisionTarget[] devices,
                                                              evteto.mirage.mit.types.ImageId policyId,
                                                              evteto.mirage.mit.types.Id volumeId,
                                                              evteto.mirage.mit.types.ImageId baseLayer,
                                                              evteto.mirage.mit.types.ImageId[] appLayer,
                                                              bool ignoreWarnings)
      {
         var client = mirageServer.Client;
         var deviceIds = devices.Select(d => d.PendingDeviceId).ToArray();
         return CreateAndQueryRoutine(mirageServer, deviceIds,
            (ids) => client.PendingDevice_ProvisionWithProvisionTargetDownloadOnly(devices.Where(d => ids.Contains(d.PendingDeviceId)).ToArray(), policyId, baseLayer, appLayer, volumeId, ignoreWarnings),
            Types.Utils.ConstantStrings.FailedToProvision);
      }

      public IEnumerable<CvdInfo> StartFullOsMigration(EvteTo.Mirage.Interop.MirageServer mirageServer,
                                                       IDictionary<long, Types.CvdInfo> cvdMap,
                                                       evteto.mirage.mit.types.MigrationTarget[] migrationTargets,
                                                       BaseLayerInfo baseLayer,
                                                       AppLayerInfo[] appLayers,
                                                       bool ignoreWarnings)
      {
         var client = mirageServer.Client;
         //copy parameter to OsMigration_Begin
         var baseLayerId = Types.Utils.IdParser.GetImageId(baseLayer.ImageId, Constants.Base);
         var appLayerIds = appLayers == null ? null : appLayers.Select(layer => Types.Utils.IdParser.GetImageId(layer.ImageId, Constants.App)).ToArray();

         //Auto migration support empty migration target, when migration target is empty, break the migration
         int batchOperationMaximum = mirageServer.GetBatchOperationMaximum();
         if (batchOperationMaximum == -1)
            batchOperationMaximum = migrationTargets.Length;

         IList<CvdInfo> returnValues = new List<CvdInfo>();
         while (migrationTargets.Any())
         {
            var migrationTargetsInDevice = migrationTargets.Take(batchOperationMaximum).ToArray();

            var batchResult = client.OsMigration_Begin(migrationTargetsInDevice, baseLayerId, appLayerIds, ignoreWarnings);

            if (batchResult == null || batchResult.results == null)
               throw new Types.Utils.NullMigrationResultException(Types.Strings.MigrationResultIsNullException);

            for (int i = 0; i < batchResult.results.Length; i++)
            {
               var result = batchResult.results[i];
               if (result == null || !result.Success)
               {
                  string errorMessage = "";
                  if (result != null && result.Fault != null && !string.IsNullOrEmpty(result.Fault.Message))
                     errorMessage = result.Fault.Message;

                  VimException exception = new VimException(
                                                Types.Utils.ConstantStrings.FailedToMigrateCvd,
                                                ErrorCategory.BackendError,
                                                errorMessage,
                                                VimExceptionSeverity.CRITICAL);

                  CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
               }
               else
               {
                  if (i < migrationTargets.Length && migrationTargets[i] != null && migrationTargets[i].CvdId != null)
                  {
                     var id = migrationTargets[i].CvdId.IdValue;
                     returnValues.Add(cvdMap[id]);
                  }
               }
            }
            migrationTargets = migrationTargets.Skip(batchOperationMaximum).ToArray();
         }
         return returnValues;
      }

      public IEnumerable<Types.MirageOsMigration> StartDownloadOnlyOsMigration(EvteTo.Mirage.Interop.MirageServer mirageServer,
                                                                              IDictionary<long, Types.CvdInfo> cvdMap,
                                                                              evteto.mirage.mit.types.MigrationTarget[] migrationTargets,
                                                                              BaseLayerInfo baseLayer,
                                                                              AppLayerInfo[] appLayers,
                                                                              bool ignoreWarnings)
      {
         var client = mirageServer.Client;
         //copy parameter to OsMigration_Begin
         var baseLayerId = Types.Utils.IdParser.GetImageId(baseLayer.ImageId, Constants.Base);
         var appLayerIds = appLayers == null ? null : appLayers.Select(layer => Types.Utils.IdParser.GetImageId(layer.ImageId, Constants.App)).ToArray();

         //Auto migration support empty migration target, when migration target is empty, break the migration
         int batchOperationMaximum = mirageServer.GetBatchOperationMaximum();
         if (batchOperationMaximum == -1)
            batchOperationMaximum = migrationTargets.Length;

         IList<Types.MirageOsMigration> returnValues = new List<Types.MirageOsMigration>();
         while (migrationTargets.Any())
         {
            var migrationTargetsInDevice = migrationTargets.Take(batchOperationMaximum).ToArray();

            var batchResult = client.OsMigration_BeginDownloadOnly(migrationTargetsInDevice, baseLayerId, appLayerIds, ignoreWarnings);

            if (batchResult == null || batchResult.results == null)
               throw new Types.Utils.NullMigrationResultException(Types.Strings.MigrationResultIsNullException);

            for (int i = 0; i < batchResult.results.Length; i++)
            {
               var result = batchResult.results[i];
               if (result == null || !result.Success)
               {
                  string errorMessage = "";
                  if (result != null && result.Fault != null && !string.IsNullOrEmpty(result.Fault.Message))
                     errorMessage = result.Fault.Message;

                  VimException exception = new VimException(
                                                Types.Utils.ConstantStrings.FailedDownloadOnlyMigration,
                                                ErrorCategory.BackendError,
                                                errorMessage,
                                                VimExceptionSeverity.CRITICAL);

                  CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
               }
               else
               {
                  if (i < migrationTargets.Length && migrationTargets[i] != null && migrationTargets[i].CvdId != null)
                  {
                     var id = migrationTargets[i].CvdId.IdValue;
                     var migration = new Types.MirageOsMigration
                     {
                        Cvd = cvdMap[id],
                        Status = MigrationStatus.Downloading
                     };

                     returnValues.Add(migration);
                  }
               }
            }
            migrationTargets = migrationTargets.Skip(batchOperationMaximum).ToArray();
         }
         return returnValues;
      }

      public IEnumerable<CvdInfo> ApplyOsMigration(EvteTo.Mirage.Interop.MirageServer mirageServer, Types.MirageOsMigration[] migrations)
      {
         var client = mirageServer.Client;

         var validMigrations = migrations.Where(migration => migration.Cvd != null && migration.Cvd.Id != null).ToArray();

         //any invalid migrations (cvd is null or cvd id is null) will be ignored.
         var targetCvdIds = validMigrations.Select(migration => migration.Cvd.Id).ToArray();
         if (!targetCvdIds.Any())
            return new List<Types.CvdInfo>();

         // determine batch operation maximum i
         int batchOperationMaximum = mirageServer.GetBatchOperationMaximum();
         if (batchOperationMaximum == -1)
            batchOperationMaximum = migrations.Length;

         IDictionary<string, evteto.mirage.mit.types.OperationResult> result = new Dictionary<string, evteto.mirage.mit.types.OperationResult>();
         List<evteto.mirage.mit.types.Id> cvdIds = targetCvdIds.Select(id => Types.Utils.IdParser.GetId(id, Constants.Cvd)).ToList();

         var returnCvdIds = new List<evteto.mirage.mit.types.Id>();
         while (cvdIds.Any())
         {
            var cvdIdsInDevice = cvdIds.Take(batchOperationMaximum).ToArray();
            cvdIds = cvdIds.Skip(batchOperationMaximum).ToList();

            // apply download only migration
            var batchResult = client.OsMigration_ApplyDownloadOnlyMigration(cvdIdsInDevice);
            if (batchResult == null || batchResult.results == null)
               throw new Types.Utils.NullMigrationResultException(Types.Strings.MigrationResultIsNullException);

            // process operational result
            foreach (var operationResult in batchResult.results)
            {
               if (operationResult == null || operationResult.Result == null)
                  continue;

               string idValue = Types.Utils.IdParser.GetIdString(new evteto.mirage.mit.types.Id { IdValue = (long)operationResult.Result }, Constants.Cvd);
               if (!result.ContainsKey(idValue))
                  result[idValue] = operationResult;
            }
            foreach (var targetCvdId in cvdIdsInDevice)
            {
               var idValue = targetCvdId == null ? null : Types.Utils.IdParser.GetIdString(targetCvdId, Types.Utils.ConstantStrings.Cvd);
               if (idValue == null || !targetCvdIds.Contains(idValue) || !result.ContainsKey(idValue))
               {
                  var exception = new VimException(
                                                Types.Utils.ConstantStrings.FailedApplyMigration,
                                                ErrorCategory.WrongArguments,
                                                Types.Strings.InvalidMigrationParameterException,
                                                VimExceptionSeverity.CRITICAL);

                  CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
               }
               else if (result[idValue].Success == false)
               {
                  var exception = result[idValue].Fault == null ? new VimException(
                                                Types.Utils.ConstantStrings.FailedApplyMigration,
                                                ErrorCategory.BackendError,
                                                Types.Strings.UnknownError,
                                                VimExceptionSeverity.CRITICAL) : new VimException(
                                                Types.Utils.ConstantStrings.FailedApplyMigration,
                                                ErrorCategory.BackendError,
                                                result[idValue].Fault.Message,
                                                VimExceptionSeverity.CRITICAL);

                  CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
               }
               else
               {
                  returnCvdIds.Add(targetCvdId);
               }
            }
         }

         if (returnCvdIds.Any())
         {
            return this.QueryCvdSplitIds(mirageServer,
                                         returnCvdIds.ToArray(),
                                         evteto.mirage.mit.query.FilterField.CVD_ID,
                                         null);
         }
         return new List<Types.CvdInfo>();
      }

      public void DeleteCvd(EvteTo.Mirage.Interop.MirageServer mirageServer, evteto.mirage.mit.types.Id[] cvdIds)
      {
         var client = mirageServer.Client;

         int batchOperationMaximum = mirageServer.GetBatchOperationMaximum();
         if (batchOperationMaximum == -1)
            batchOperationMaximum = cvdIds.Length;
         while (cvdIds.Any())
         {
            var cvdIdsInDevice = cvdIds.Take(batchOperationMaximum).ToArray();
            cvdIds = cvdIds.Skip(batchOperationMaximum).ToArray();
            var batchResult = client.Cvd_Delete(cvdIdsInDevice);
            if (batchResult == null || batchResult.results == null)
            {
               var exception = new VimException(
                                             Types.Utils.ConstantStrings.FailedToRemoveCvd,
                                              ErrorCategory.BackendError,
                                              Types.Strings.MirageAPIError,
                                             VimExceptionSeverity.CRITICAL);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
            }
            else
            {
               foreach (var result in batchResult.results)
               {
                  if (result == null || !result.Success)
                  {
                     var errorMessage = "";
                     if (result != null && result.Fault != null && !string.IsNullOrEmpty(result.Fault.Message))
                        errorMessage = result.Fault.Message;

                     var exception = new VimException(
                                                Types.Utils.ConstantStrings.FailedToRemoveCvd,
                                                ErrorCategory.BackendError,
                                                errorMessage,
                                                VimExceptionSeverity.CRITICAL);

                     CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
                  }
               }
            }
         }
      }

      public IEnumerable<CvdInfo> ApplyCvdPolicy(EvteTo.Mirage.Interop.MirageServer mirageServer,
         evteto.mirage.mit.types.Id[] cvdIds, evteto.mirage.mit.types.ImageId policy)
      {
         var client = mirageServer.Client;

         int batchOperationMaximum = mirageServer.GetBatchOperationMaximum();
         if (batchOperationMaximum == -1)
            batchOperationMaximum = cvdIds.Length;

         var idCollection = new List<evteto.mirage.mit.types.Id>();
         while (cvdIds.Any())
         {
            var cvdIdsInDevice = cvdIds.Take(batchOperationMaximum).ToArray();
            cvdIds = cvdIds.Skip(batchOperationMaximum).ToArray();
            var batchResult = client.Cvd_ApplyPolicy(cvdIdsInDevice, policy);
            UpdateSuccessIdWithBatchResult(batchResult, idCollection, Types.Utils.ConstantStrings.FailedToSetCvd);
         }
         return this.QueryCvdSplitIds(mirageServer, idCollection.ToArray(), evteto.mirage.mit.query.FilterField.CVD_ID, null);
      }

      public IEnumerable<PolicyInfo> QueryPolicy(EvteTo.Mirage.Interop.MirageServer mirageServer, evteto.mirage.mit.query.QueryFilter queryFilter)
      {
         var client = mirageServer.Client;
         return Query<evteto.mirage.mit.types.PolicyDetails, PolicyInfo>(queryFilter, client.Policy_Query, (policyDetail) => { return new PolicyInfo(policyDetail); });
      }

      public IEnumerable<CvdInfo> ArchiveCvd(EvteTo.Mirage.Interop.MirageServer mirageServer, evteto.mirage.mit.types.Id[] cvdIds)
      {
         var client = mirageServer.Client;
         int batchOperationMaximum = mirageServer.GetBatchOperationMaximum();
         if (batchOperationMaximum == -1)
            batchOperationMaximum = cvdIds.Length;

         var idCollection = new List<evteto.mirage.mit.types.Id>();
         while (cvdIds.Any())
         {
            var cvdIdsInDevice = cvdIds.Take(batchOperationMaximum).ToArray();
            cvdIds = cvdIds.Skip(batchOperationMaximum).ToArray();
            var batchResult = client.Cvd_Archive(cvdIdsInDevice);
            UpdateSuccessIdWithBatchResult(batchResult, idCollection, Types.Utils.ConstantStrings.FailedToArchiveCvd);
         }
         return this.QueryCvdSplitIds(mirageServer, idCollection.ToArray(), evteto.mirage.mit.query.FilterField.CVD_ID, null);
      }

      public IEnumerable<CvdInfo> SyncCvd(EvteTo.Mirage.Interop.MirageServer mirageServer, evteto.mirage.mit.types.Id[] cvdIds)
      {
         var client = mirageServer.Client;
         var batchOperationMaximum = mirageServer.GetBatchOperationMaximum();
         if (batchOperationMaximum == -1)
            batchOperationMaximum = cvdIds.Length;

         var idCollection = new List<evteto.mirage.mit.types.Id>();
         while (cvdIds.Any())
         {
            var cvdIdsInDevice = cvdIds.Take(batchOperationMaximum).ToArray();
            cvdIds = cvdIds.Skip(batchOperationMaximum).ToArray();
            var batchResult = client.Cvd_Sync(cvdIdsInDevice);
            UpdateSuccessIdWithBatchResult(batchResult, idCollection, Types.Utils.ConstantStrings.FailedToSyncCvd);
         }
         return this.QueryCvdSplitIds(mirageServer, idCollection.ToArray(), evteto.mirage.mit.query.FilterField.CVD_ID, null);
      }

      public IEnumerable<CvdCollectionInfo> QueryCvdCollection(EvteTo.Mirage.Interop.MirageServer mirageServer,
                                                               evteto.mirage.mit.query.QueryFilter queryFilter)
      {
         var client = mirageServer.Client;
         return Query<evteto.mirage.mit.types.CollectionDetails, CvdCollectionInfo>(queryFilter,
                                                                             client.Collection_Query,
                                                                             collection => new CvdCollectionInfo(collection));
      }

      public IEnumerable<MirageOsMigration> QueryMigrationCvds(MirageServer mirageServer,
                                                               evteto.mirage.mit.types.Id[] ids,
                                                               evteto.mirage.mit.query.QueryFilter statusFilter)
      {
         var client = mirageServer.Client;
         if (ids == null || !ids.Any())
         {
            //retrieve all cvd ids in download only status migration
            foreach (var migration in QueryMigrationCvds(mirageServer, statusFilter))
            {
               yield return migration;
            }

            yield break;
         }

         while (ids.Any())
         {
            var cvdId = ids.Take(MirageServer.MaxIdQueryNum).ToArray();
            ids = ids.Skip(MirageServer.MaxIdQueryNum).ToArray();

            var queryFilter = CreateIdQueryFilter(cvdId, evteto.mirage.mit.query.FilterField.CVD_ID, statusFilter);

            var queryResult = QueryMigrationCvds(mirageServer, queryFilter);
            foreach (var migrationInfo in queryResult)
            {
               yield return migrationInfo;
            }
         }
      }

      public IEnumerable<CvdInfo> AssignBaseLayer(MirageServer mirageServer,
                                                   evteto.mirage.mit.types.Id[] cvdIds,
                                                   evteto.mirage.mit.types.ImageId baseLayerId,
                                                   bool ignoreWarnings)
      {
         var client = mirageServer.Client;

         return this.AssignBaseLayerAndQueryRoutine(mirageServer, cvdIds, baseLayerId, ignoreWarnings, client.Cvd_AssignBaseLayer);
      }

      /// <summary>
      ///
      /// AssignBaseLayerAndQueryRoutine:
      ///
      /// Assign base layer splits into batches and query CVD for all entities but possibly partial
      ///
      /// </summary>
      private IEnumerable<CvdInfo> AssignBaseLayerAndQueryRoutine(MirageServer mirageServer,
                                                                  evteto.mirage.mit.types.Id[] cvdIds,
                                                                  evteto.mirage.mit.types.ImageId baseLayerId,
                                                                  bool ignoreWarnings,
                                                                  Func<evteto.mirage.mit.types.Id[], evteto.mirage.mit.types.ImageId, bool, evteto.mirage.mit.types.BatchResult> assignFunc)
      {
         int batchOperationMaximum = mirageServer.GetBatchOperationMaximum();
         if (batchOperationMaximum == -1)
         {
            batchOperationMaximum = cvdIds.Length;
         }

         var successIds = new List<evteto.mirage.mit.types.Id>();
         var processedCount = 0;
         while (cvdIds.Any())
         {
            var cvdIdsInDevice = cvdIds.Take(batchOperationMaximum).ToArray();
            cvdIds = cvdIds.Skip(batchOperationMaximum).ToArray();

            evteto.mirage.mit.types.BatchResult batchResult;
            try
            {
               batchResult = assignFunc(cvdIdsInDevice, baseLayerId, ignoreWarnings);
            }
            catch(Exception error)
            {
               throw new Types.Utils.BatchOperationFailedException(
                  string.Format(
                        Types.Strings.BatchOperationFailed,
                        processedCount,
                        cvdIdsInDevice[0].IdValue,
                        error.Message));
            }

            UpdateSuccessIdWithBatchResult(batchResult, successIds, Types.Utils.ConstantStrings.FailedToSetCvd);

            processedCount += batchOperationMaximum;
         }
         return this.QueryCvdSplitIds(mirageServer, successIds.ToArray(), evteto.mirage.mit.query.FilterField.CVD_ID, null);
      }

      public IEnumerable<CvdInfo> AssignBaseLayerDownloadOnly(MirageServer mirageServer,
                                                               evteto.mirage.mit.types.Id[] cvdIds,
                                                               evteto.mirage.mit.types.ImageId baseLayerId,
                                                               bool ignoreWarnings)
      {
         var client = mirageServer.Client;

         return this.AssignBaseLayerAndQueryRoutine(mirageServer, cvdIds, baseLayerId, ignoreWarnings, client.Cvd_AssignBaseLayerDownloadOnly);
      }

      public IEnumerable<AssignmentInfo> QueryAssignment(MirageServer mirageServer, evteto.mirage.mit.query.QueryFilter queryFilter)
      {
         var client = mirageServer.Client;
         return this.Query<evteto.mirage.mit.types.AssignmentDetails, AssignmentInfo>(queryFilter, client.Assignment_Query, (appLayer) => { return new AssignmentInfo(appLayer); });
      }

      /// <summary>
      /// 
      /// ApplyAssignment
      /// 1. Assignment are applied using download-only migration
      /// 2. Migration result should be determined and wrapped properly into user friendly behavior in cmdlet
      /// 3. Each base layer assignment will be following with CVD update status
      /// 
      /// </summary>
      public IEnumerable<CvdInfo> ApplyAssignment(EvteTo.Mirage.Interop.MirageServer mirageServer, AssignmentInfo[] assignments)
      {
         var client = mirageServer.Client;

         var validAssignment = this.ValidateAssignmentToApply(assignments).ToArray();
         if (!validAssignment.Any())
         {
            return new List<Types.CvdInfo>();
         }

         // Target assignments to download-only migrations
         IList<evteto.mirage.mit.types.Id> assignmentIds = validAssignment.Select(a => Types.Utils.IdParser.GetId(a.Id, Constants.Assignment)).ToArray();
         var assignmentCvdMap = this.InitAssignmentCvdDict(validAssignment);

         IDictionary<long, evteto.mirage.mit.types.OperationResult> migrationResultMap = new Dictionary<long, evteto.mirage.mit.types.OperationResult>();
         ISet<long> returnCvdIds = new HashSet<long>();

         int batchOperationMaximum = mirageServer.GetBatchOperationMaximum();
         if (batchOperationMaximum == -1)
            batchOperationMaximum = assignments.Length;

         int startIndex = 0;
         while (assignmentIds.Any())
         {
            var assignmentIdsInBatch = assignmentIds.Take(batchOperationMaximum).ToArray();
            assignmentIds = assignmentIds.Skip(batchOperationMaximum).ToList();

            // apply assignment as download-only migrations
            evteto.mirage.mit.types.BatchResult batchResult;
            try
            {
               batchResult = client.Assignment_ApplyDownloadOnly(assignmentIdsInBatch, false);
            }
            catch (Exception error)
            {
               throw new EvteTo.Mirage.Types.Utils.BatchOperationFailedException(
                  string.Format(
                        EvteTo.Mirage.Types.Strings.AssignmentBatchOperationFailed,
                        startIndex,
                        assignmentCvdMap[assignmentIdsInBatch[0].IdValue],
                        error.Message));
            }

            if (batchResult == null || batchResult.results == null)
               throw new EvteTo.Mirage.Types.Utils.NullMigrationResultException(EvteTo.Mirage.Types.Strings.MigrationResultIsNullException);

            // collect download-only migration result
            foreach (var operationResult in batchResult.results)
            {
               if(null != operationResult && null != operationResult.Result)
               {
                  var assignmentId = (long)operationResult.Result;
                  if (!migrationResultMap.ContainsKey(assignmentId))
                  {
                     migrationResultMap[assignmentId] = operationResult;
                  }
               }
            }

            // determine result for each assignment
            foreach (var assignmentId in assignmentIdsInBatch)
            {
               var assignmentIdValue = assignmentId.IdValue;
               ProcessAssignmentResult(assignmentId.IdValue, assignmentCvdMap[assignmentIdValue], migrationResultMap, returnCvdIds);
            }

            startIndex += batchOperationMaximum;
         }

         if (returnCvdIds.Any())
         {
            return this.QueryCvdSplitIds(mirageServer,
                                         returnCvdIds.Select(id => new evteto.mirage.mit.types.Id { IdValue = id }).ToArray(),
                                         evteto.mirage.mit.query.FilterField.CVD_ID,
                                         null);
         }
         return new List<Types.CvdInfo>();
      }

      public IEnumerable<CvdInfo> UpdateAppLayer(MirageServer mirageServer, evteto.mirage.mit.types.Id[] cvdIds, evteto.mirage.mit.types.ImageId[] addLayerIds,
         evteto.mirage.mit.types.ImageId[] removeLayerIds, bool ignoreWarnings)
      {
         var client = mirageServer.Client;
         return this.UpdateAppLayerAndQueryRoutine(mirageServer, cvdIds, addLayerIds, removeLayerIds, ignoreWarnings, client.Cvd_UpdateAppLayer);
      }


      public IEnumerable<CvdInfo> UpdateAppLayerDownloadOnly(MirageServer mirageServer, evteto.mirage.mit.types.Id[] cvdIds, evteto.mirage.mit.types.ImageId[] addLayerIds,
         evteto.mirage.mit.types.ImageId[] removeLayerIds, bool ignoreWarnings)
      {
         var client = mirageServer.Client;
         return this.UpdateAppLayerAndQueryRoutine(mirageServer, cvdIds, addLayerIds, removeLayerIds, ignoreWarnings, client.Cvd_UpdateAppLayerDownloadOnly);
      }

      public IEnumerable<CvdInfo> EnforceAllLayers(MirageServer mirageServer, evteto.mirage.mit.types.Id[] cvdIds, bool cleanUserData, bool ignoreWarnings)
      {
         return this.EnforceAllLayersAndQueryRoutine(mirageServer, cvdIds, cleanUserData, ignoreWarnings);
      }

      public IEnumerable<CvdInfo> AllowNetworkOperations(MirageServer mirageServer, evteto.mirage.mit.types.Id[] cvdIds, bool allow)
      {
         return this.AllowNetworkOperationsAndQueryRoutine(mirageServer, cvdIds, allow);
      }

      public IEnumerable<CvdInfo> RestartContainers(MirageServer mirageServer, evteto.mirage.mit.types.Id[] cvdIds)
      {
         return this.RestartContainersAndQueryRoutine(mirageServer, cvdIds);
      }

      private IEnumerable<CvdInfo> RestartContainersAndQueryRoutine(MirageServer mirageServer,
         evteto.mirage.mit.types.Id[] cvdIds)
      {
         var client = mirageServer.Client;
         int batchOperationMaximum = mirageServer.GetBatchOperationMaximum();
         if (batchOperationMaximum == -1)
            batchOperationMaximum = cvdIds.Length;

         var successIds = new List<evteto.mirage.mit.types.Id>();
         int processedCount = 0;
         while (cvdIds.Any())
         {
            var cvdIdsInDevice = cvdIds.Take(batchOperationMaximum).ToArray();
            cvdIds = cvdIds.Skip(batchOperationMaximum).ToArray();
            evteto.mirage.mit.types.BatchResult batchResult;
            try
            {
               batchResult = client.Cvd_Restart(cvdIdsInDevice);
            }
            catch (Exception exception)
            {
               throw new Types.Utils.BatchOperationFailedException(string.Format(Strings.BatchOperationFailed,
                     processedCount, cvdIdsInDevice[0].IdValue, exception.Message));
            }
            UpdateSuccessIdWithBatchResult(
                  batchResult, successIds, Types.Utils.ConstantStrings.FailedToRestartCvd);
            processedCount += batchOperationMaximum;
         }
         return this.QueryCvdSplitIds(mirageServer, successIds.ToArray(), evteto.mirage.mit.query.FilterField.CVD_ID, null);
      }

      private IEnumerable<CvdInfo> AllowNetworkOperationsAndQueryRoutine(MirageServer mirageServer,
         evteto.mirage.mit.types.Id[] cvdIds, bool allow)
      {
         var client = mirageServer.Client;
         int batchOperationMaximum = mirageServer.GetBatchOperationMaximum();
         if (batchOperationMaximum == -1)
            batchOperationMaximum = cvdIds.Length;

         var successIds = new List<evteto.mirage.mit.types.Id>();
         int processedCount = 0;
         while (cvdIds.Any())
         {
            var cvdIdsInDevice = cvdIds.Take(batchOperationMaximum).ToArray();
            cvdIds = cvdIds.Skip(batchOperationMaximum).ToArray();
            evteto.mirage.mit.types.BatchResult batchResult;
            try
            {
               batchResult = client.Cvd_AllowNetworkOperations(cvdIdsInDevice, allow);
            }
            catch (Exception exception)
            {
               throw new Types.Utils.BatchOperationFailedException(string.Format(Strings.BatchOperationFailed,
                     processedCount, cvdIdsInDevice[0].IdValue, exception.Message));
            }
            UpdateSuccessIdWithBatchResult(
                  batchResult, successIds, Types.Utils.ConstantStrings.FailedToSetCvd);
            processedCount += batchOperationMaximum;
         }
         return this.QueryCvdSplitIds(mirageServer, successIds.ToArray(), evteto.mirage.mit.query.FilterField.CVD_ID, null);
      }

      private IEnumerable<CvdInfo> EnforceAllLayersAndQueryRoutine(MirageServer mirageServer,
         evteto.mirage.mit.types.Id[] cvdIds, bool cleanUserData, bool ignoreWarnings)
      {
         var client = mirageServer.Client;
         int batchOperationMaximum = mirageServer.GetBatchOperationMaximum();
         if (batchOperationMaximum == -1)
            batchOperationMaximum = cvdIds.Length;

         var successIds = new List<evteto.mirage.mit.types.Id>();
         int processedCount = 0;
         while (cvdIds.Any())
         {
            var cvdIdsInDevice = cvdIds.Take(batchOperationMaximum).ToArray();
            cvdIds = cvdIds.Skip(batchOperationMaximum).ToArray();
            evteto.mirage.mit.types.BatchResult batchResult;
            try
            {
               batchResult = client.Cvd_EnforceAllLayers(cvdIdsInDevice, cleanUserData, ignoreWarnings);
            }
            catch (Exception exception)
            {
               throw new Types.Utils.BatchOperationFailedException(string.Format(Strings.BatchOperationFailed,
                     processedCount, cvdIdsInDevice[0].IdValue, exception.Message));
            }
            UpdateSuccessIdWithBatchResult(
                  batchResult, successIds, Types.Utils.ConstantStrings.FailedToResetCvd);
            processedCount += batchOperationMaximum;
         }
         return this.QueryCvdSplitIds(mirageServer, successIds.ToArray(), evteto.mirage.mit.query.FilterField.CVD_ID, null);
      }

      private IEnumerable<CvdInfo> UpdateAppLayerAndQueryRoutine(MirageServer mirageServer, evteto.mirage.mit.types.Id[] cvdIds, evteto.mirage.mit.types.ImageId[] addLayerIds,
         evteto.mirage.mit.types.ImageId[] removeLayerIds, bool ignoreWarnings, Func<evteto.mirage.mit.types.Id[], evteto.mirage.mit.types.ImageId[], evteto.mirage.mit.types.ImageId[], bool, evteto.mirage.mit.types.BatchResult> assignFunc)
      {
         int batchOperationMaximum = mirageServer.GetBatchOperationMaximum();
         if (batchOperationMaximum == -1)
         {
            batchOperationMaximum = cvdIds.Length;
         }

         var successIds = new List<evteto.mirage.mit.types.Id>();
         var processedCount = 0;
         while (cvdIds.Any())
         {
            var cvdIdsInDevice = cvdIds.Take(batchOperationMaximum).ToArray();
            cvdIds = cvdIds.Skip(batchOperationMaximum).ToArray();

            evteto.mirage.mit.types.BatchResult batchResult;
            try
            {
               batchResult = assignFunc(cvdIdsInDevice, addLayerIds, removeLayerIds, ignoreWarnings);
            }
            catch (Exception e)
            {
               throw new Types.Utils.BatchOperationFailedException(
                  string.Format(Strings.BatchOperationFailed,
                                processedCount,
                                cvdIdsInDevice[0].IdValue,
                                e.Message));
            }
            UpdateSuccessIdWithBatchResult(batchResult, successIds, Types.Utils.ConstantStrings.FailedToEditCvdAppLayer);

            processedCount += batchOperationMaximum;
         }
         return this.QueryCvdSplitIds(mirageServer, successIds.ToArray(), evteto.mirage.mit.query.FilterField.CVD_ID, null);
      }


      private static void UpdateSuccessIdWithBatchResult(evteto.mirage.mit.types.BatchResult batchResult,
                                                          List<evteto.mirage.mit.types.Id> successIds,
                                                          string errorType)
      {
         if (batchResult == null || batchResult.results == null)
         {
            var exception = new VimException(
                                          errorType,
                                         ErrorCategory.BackendError,
                                         Types.Strings.MirageAPIError,
                                         VimExceptionSeverity.CRITICAL);
            CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
            return;
         }

         foreach (var result in batchResult.results)
         {
            if (result == null || !result.Success)
            {
               string errorMessage = "";
               if (result != null && result.Fault != null && !string.IsNullOrEmpty(result.Fault.Message))
                  errorMessage = result.Fault.Message;

               VimException exception = new VimException(
                                             errorType,
                                             ErrorCategory.BackendError,
                                             errorMessage,
                                             VimExceptionSeverity.CRITICAL);

               CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
            }
            else
            {
               successIds.Add(new evteto.mirage.mit.types.Id { IdValue = (long)result.Result });
            }
         }
      }

      /// <summary>
      /// Process the operational result of assignment for each target CVD
      /// throws exception if assignment not found, or failed, and collection the success CVD-ID to successIds
      /// </summary>
      private static void ProcessAssignmentResult(long assignmentId, long cvdId,
         IDictionary<long, evteto.mirage.mit.types.OperationResult> resultDictionary, ISet<long> successIds)
      {
         if (!resultDictionary.ContainsKey(assignmentId))
         {
            // should not happen
            var exception = new VimException(
                                          Types.Utils.ConstantStrings.FailedToApplyAssignment,
                                          ErrorCategory.WrongArguments,
                                          string.Format(Types.Strings.InvalidAssignmentParameterException, assignmentId),
                                          VimExceptionSeverity.CRITICAL);

            CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
            return;
         }

         // determine whether Operational Result is success or not, throw exception if not
         if (!resultDictionary[assignmentId].Success)
         {
            var exception = resultDictionary[assignmentId].Fault == null ? new VimException(
                                          Types.Utils.ConstantStrings.FailedToApplyAssignment,
                                          ErrorCategory.BackendError,
                                          Types.Strings.UnknownError,
                                          VimExceptionSeverity.CRITICAL) : new VimException(
                                          Types.Utils.ConstantStrings.FailedToApplyAssignment,
                                          ErrorCategory.BackendError,
                                          resultDictionary[assignmentId].Fault.Message,
                                          VimExceptionSeverity.CRITICAL);

            CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
            return;
         }

         if (!successIds.Contains(cvdId))
         {
            successIds.Add(cvdId);
         }
      }

      /// <summary>
      /// Filters the input assignments, returns transformed assignment which can be applied
      /// returns new assignments contains filtered content (here copy&amp;paste)
      ///
      /// 1. return new assignments, do not edit input content
      /// 2. throws exception if invalid assignment detected
      /// 3. filter all assignments without base-layer
      /// </summary>
      private IEnumerable<AssignmentInfo> ValidateAssignmentToApply(AssignmentInfo[] assignments)
      {
         if (assignments == null || !assignments.Any())
            return new List<AssignmentInfo>();

         // remove invalid assignment
         var validAssignment = assignments.Where(a => a.Id != null && a.CvdId != null).ToArray();
         if (!assignments.Any())
            return new List<AssignmentInfo>();

         // check CVDs applied with migration but not assigned base-layer
         ISet<string> migrationCvdIds = new HashSet<string>(validAssignment.Where(a => a.Type == AssignmentType.DownloadOnlyMigrationBaseLayer).Select(a => a.CvdId));
         ISet<string> provisioningCvdIds = new HashSet<string>(validAssignment.Where(a => a.Type == AssignmentType.DeviceProvisioningBaseLayerDownloadOnly).Select(a => a.CvdId));

         IList<AssignmentInfo> transformedValidAssignments = new List<AssignmentInfo>();
         foreach(var assignment in validAssignment)
         {
            if (assignment.TaskType == TaskType.DownloadOnlyMigration && !migrationCvdIds.Contains(assignment.CvdId))
            {
               //get assignment without base-layer, not acceptable
               var exception = new VimException(
                                          Types.Utils.ConstantStrings.FailedToApplyAssignment,
                                          ErrorCategory.WrongArguments,
                                          string.Format(EvteTo.Mirage.Types.Strings.InvalidMigrationAssignmentWithoutBaseLayer, assignment.LayerName, assignment.CvdId),
                                          VimExceptionSeverity.CRITICAL);

               CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
            }
            else if (assignment.TaskType == TaskType.DownloadOnlyDeviceProvisioning && !provisioningCvdIds.Contains(assignment.CvdId))
            {
               //get assignment without base-layer, not acceptable
               var exception = new VimException(
                                          Types.Utils.ConstantStrings.FailedToApplyAssignment,
                                          ErrorCategory.WrongArguments,
                                          string.Format(EvteTo.Mirage.Types.Strings.InvalidDeviceProvisoningAssignmentWithoutBaseLayer, assignment.LayerName, assignment.CvdId),
                                          VimExceptionSeverity.CRITICAL);

               CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
            }
            else
            {
               if (transformedValidAssignments.All(a => a.Id != assignment.Id))
               {
                  transformedValidAssignments.Add(assignment);
               }
            }
         }
         return transformedValidAssignments;
      }

      public IDictionary<long, long> InitAssignmentCvdDict(IEnumerable<AssignmentInfo> assignments)
      {
         IDictionary<long, long> map = new Dictionary<long, long>();
         foreach(var assignment in assignments)
         {
            var assignmentId = Types.Utils.IdParser.GetId(assignment.Id, Constants.Assignment).IdValue;
            if (!map.ContainsKey(assignmentId))
            {
               map.Add(assignmentId, Types.Utils.IdParser.GetId(assignment.CvdId, Constants.Cvd).IdValue);
            }
         }

         return map;
      }

      public IEnumerable<MirageOsMigration> QueryMigrationCvds(MirageServer mirageServer, evteto.mirage.mit.query.QueryFilter filter)
      {
         var client = mirageServer.Client;
         var results = Query<evteto.mirage.mit.types.CvdDownloadOnlyMigrationDetails, evteto.mirage.mit.types.CvdDownloadOnlyMigrationDetails>(filter,
               client.OsMigrationCvd_QueryDownloadOnly,
               (details) => { return details; });

         foreach (var cvdMigration in QueryCvdWithDownloadOnlyMigrations(client, results))
         {
            yield return cvdMigration;
         }
      }

      /// <summary>
      /// Create and Query cvd with migration information for pending cvd
      /// </summary>
      private IEnumerable<MirageOsMigration> QueryCvdWithDownloadOnlyMigrations(MitServiceClient client, IEnumerable<evteto.mirage.mit.types.CvdDownloadOnlyMigrationDetails> downloadOnlyDetails)
      {
         foreach (var path in this.PageIEnumerable(downloadOnlyDetails, 200))
         {
            var cvdIds = path.Select(d => d.CvdId).ToArray();
            var cvdIdToStatus = path.ToDictionary(d => d.CvdId.IdValue, d => d.DownloadOnlyMigrationStatus);

            var queryFilter = CreateIdQueryFilter(cvdIds, evteto.mirage.mit.query.FilterField.CVD_ID, null);
            var queryResult = Query<evteto.mirage.mit.types.CvdDetails, evteto.mirage.mit.types.CvdDetails>(queryFilter, client.Cvd_Query, cvd => cvd);
            foreach (var cvd in queryResult)
            {
               if (!cvdIdToStatus.ContainsKey(cvd.Id.IdValue))
                  continue;

               var status = ConvertDownloadOnlyMigrationStatus(cvdIdToStatus[cvd.Id.IdValue]);

               var migration = new Types.MirageOsMigration
               {
                  Cvd = new CvdInfo(cvd),
                  Status = status
               };

               yield return migration;
            }
         }
      }



      private IEnumerable<IEnumerable<T>> PageIEnumerable<T>(IEnumerable<T> items, int num)
      {
         List<T> currentPage = new List<T>();
         if (items != null)
         {
            foreach (T item in items)
            {
               currentPage.Add(item);
               if (currentPage.Count() >= num)
               {
                  yield return currentPage;
                  currentPage = new List<T>();
               }
            }

            if (currentPage.Count > 0)
            {
               yield return currentPage;
            }
         }

      }
      private MigrationStatus? ConvertDownloadOnlyMigrationStatus(string status)
      {
         switch (status)
         {
            case "Complete":
               return MigrationStatus.DownloadComplete;
            case "Failed":
               return MigrationStatus.DownloadCancelled;
            case "Downloading":
               return MigrationStatus.Downloading;
         }
         return null;
      }

      private IEnumerable<T2> Query<T1, T2>(evteto.mirage.mit.query.QueryFilter queryFilter,
                                          Func<evteto.mirage.mit.query.QueryDefinition, evteto.mirage.mit.types.QueryResult> query,
                                          Func<T1, T2> typeConverter)
      {
         var queryDefinition = new evteto.mirage.mit.query.QueryDefinition();
         queryDefinition.Filter = queryFilter;
         queryDefinition.Page = 1;

         evteto.mirage.mit.types.QueryResult queryResult;
         while (true)
         {
            queryResult = query(queryDefinition);
            if (queryResult == null || queryResult.Elements == null)
            {
               throw new Types.Utils.NullQueryResultException(Types.Strings.QueryReulstIsNullException);
            }
            foreach (T1 var in queryResult.Elements)
            {
               yield return typeConverter(var);
            }
            if (queryResult.NextPageAvailable)
               queryDefinition.Page++;
            else
               break;
         }
      }

      #region Utility Methods
      /// <summary>
      /// A remote certificate is trusted if
      /// 1. .Net verifies it and the connection reports no SSL policy error (such as a host name mismatch);
      /// 2. the certificate's thumbprint matched one of the stored trusted thumbprints
      /// 3. have been asked, and user agrees that this certificate can be trusted.
      /// </summary>
      private static bool ValidateRemoteCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate cert,
            System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors policyErrors)
      {
         var certificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(cert);
         if (policyErrors == SslPolicyErrors.None && certificate.Verify())
         {
            return true;
         }
         var thumbprint = certificate.Thumbprint != null ? certificate.Thumbprint : "";
         if (MirageServerThumbprintStoreCenter.Instance.IsThumbprintTrusted(thumbprint))
         {
            return true;
         }

         Console.ForegroundColor = ConsoleColor.Yellow;
         Console.WriteLine(Strings.AskTrustCert);
         Console.WriteLine(cert.ToString());
         Console.Write(Strings.AskAcceptCert, Space);
         Console.ResetColor();

         var response = Console.ReadLine();
         if (response != null) response = response.TrimEnd();
         if (response == "y" || response == "Y")
         {
            MirageServerThumbprintStoreCenter.Instance.AddTrustedThumbprint(thumbprint);
            return true;
         }

         return false;
      }
      private BasicHttpBinding BuildBinding(Uri serviceUri)
      {
         BasicHttpBinding basic = new BasicHttpBinding()
         {
            AllowCookies = true,
            SendTimeout = TimeSpan.FromMinutes(5.0),
            ReceiveTimeout = TimeSpan.FromMinutes(5.0),
            MaxBufferPoolSize = (long)(30 * 1024 * 1024),
            MaxReceivedMessageSize = (long)(30 * 1024 * 1024),
         };
         basic.Security.Mode = serviceUri.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None;
         return basic;
      }
      #endregion
      #endregion
   }
}
