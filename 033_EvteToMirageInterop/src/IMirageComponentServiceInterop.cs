/*
 * Declares the operations callers can run against a Mirage server, as an interface built on
 * ComponentServiceInterop. Connect produces the MirageServer that every other member takes as its
 * first argument. Query members take a QueryFilter and return info records, and most change
 * members take arrays of CVD ids and return CvdInfo records. Several operations come in a full and
 * a DownloadOnly form with identical parameters. Some outputs, such as AssignmentInfo and
 * MirageOsMigration, are the input types of a later Apply call.
 */
namespace EvteTo.Mirage.Interop
{
   using System;
   using System.Collections.Generic;
   using System.Security;
   using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
   using EvteTo.Mirage.Types;
   using MitTypes = evteto.mirage.mit.types;
   using MitQuery = evteto.mirage.mit.query;

   public interface IMirageComponentServiceInterop : ComponentServiceInterop
   {
      /// <summary>
      /// Takes the password as a SecureString rather than plain text, and the returned MirageServer
      /// is the handle passed to every other member.
      /// </summary>
      MirageServer Connect(Uri serviceUri, string username, SecureString password);
      IEnumerable<VolumeInfo> QueryVolume(MirageServer mirageServer, MitQuery.QueryFilter filter);
      IEnumerable<DeviceInfo> QueryPendingDevice(MirageServer mirageServer, MitQuery.QueryFilter filter);
      /// <summary>
      /// Overload that narrows pending devices to the given device ids, with any further conditions
      /// in others.
      /// </summary>
      IEnumerable<DeviceInfo> QueryPendingDevice(MirageServer mirageServer, MitTypes.Id[] deviceId, MitQuery.QueryFilter others);
      IEnumerable<PolicyInfo> QueryPolicy(MirageServer mirageServer, MitQuery.QueryFilter filter);
      IEnumerable<CvdInfo> QueryCvd(MirageServer mirageServer, MitQuery.QueryFilter filter, MitTypes.Id[] collectionIds);
      /// <summary>
      /// Overload taking explicit ids together with the FilterField they apply to, plus collection
      /// ids and remaining conditions in others.
      /// </summary>
      IEnumerable<CvdInfo> QueryCvd(MirageServer mirageServer, MitTypes.Id[] collectionIds, MitTypes.Id[] ids,
         MitQuery.FilterField idFilterField, MitQuery.QueryFilter others);
      IEnumerable<CvdInfo> CreateNewCvd(MirageServer mirageServer, MitTypes.Id[] deviceIds, MitTypes.ImageId policyId, MitTypes.Id volumeId);
      /// <summary>
      /// ProvisionDevice and ProvisionDeviceDownloadOnly take the same parameters: targets, policy,
      /// volume, base layer, app layers and an ignoreWarnings switch.
      /// </summary>
      IEnumerable<CvdInfo> ProvisionDevice(MirageServer mirageServer, MitTypes.ProvisionTarget[] deviceIds,
            MitTypes.ImageId policyId, MitTypes.Id volumeId, MitTypes.ImageId baseLayer, MitTypes.ImageId[] appLayer, bool ignoreWarnings);
      IEnumerable<CvdInfo> ProvisionDeviceDownloadOnly(MirageServer mirageServer, MitTypes.ProvisionTarget[] deviceIds,
         MitTypes.ImageId policyId, MitTypes.Id volumeId, MitTypes.ImageId baseLayer, MitTypes.ImageId[] appLayer, bool ignoreWarnings);
      IEnumerable<AppLayerInfo> QueryAppLayer(MirageServer mirageServer, MitQuery.QueryFilter filter);
      IEnumerable<BaseLayerInfo> QueryBaseLayer(MirageServer mirageServer, MitQuery.QueryFilter filter);
      /// <summary>
      /// Both migration starters take a map from long keys to CvdInfo, plus the targets and layers.
      /// This one returns MirageOsMigration records, the type ApplyOsMigration accepts, while
      /// StartFullOsMigration returns CvdInfo.
      /// </summary>
      IEnumerable<MirageOsMigration> StartDownloadOnlyOsMigration(MirageServer mirageServer, IDictionary<long, CvdInfo> cvdMap,
         MitTypes.MigrationTarget[] migrationTargets, BaseLayerInfo baseLayer, AppLayerInfo[] appLayers, bool ignoreWarnings);
      IEnumerable<CvdInfo> StartFullOsMigration(MirageServer mirageServer, IDictionary<long, CvdInfo> cvdMap,
         MitTypes.MigrationTarget[] migrationTargets, BaseLayerInfo baseLayer, AppLayerInfo[] appLayers, bool ignoreWarnings);
      IEnumerable<CvdInfo> ApplyOsMigration(MirageServer mirageServer, MirageOsMigration[] migrations);
      /// <summary>
      /// Unlike the other CVD changes, deletion returns nothing.
      /// </summary>
      void DeleteCvd(MirageServer mirageServer, MitTypes.Id[] cvdIds);
      IEnumerable<CvdInfo> ApplyCvdPolicy(MirageServer mirageServer, MitTypes.Id[] cvdIds, MitTypes.ImageId policy);
      IEnumerable<CvdInfo> ArchiveCvd(MirageServer mirageServer, MitTypes.Id[] cvdIds);
      IEnumerable<CvdInfo> SyncCvd(MirageServer mirageServer, MitTypes.Id[] cvdIds);
      IEnumerable<CvdCollectionInfo> QueryCvdCollection(MirageServer mirageServer, MitQuery.QueryFilter queryFilter);
      /// <summary>
      /// Returns MirageOsMigration records, the same type ApplyOsMigration takes.
      /// </summary>
      IEnumerable<MirageOsMigration> QueryMigrationCvds(MirageServer mirageServer, MitTypes.Id[] ids, MitQuery.QueryFilter statusFilter);
      IEnumerable<CvdInfo> AssignBaseLayer(MirageServer mirageServer, MitTypes.Id[] cvdIds, MitTypes.ImageId baseLayerId, bool ignoreWarnings);
      IEnumerable<CvdInfo> AssignBaseLayerDownloadOnly(MirageServer mirageServer, MitTypes.Id[] cvdIds, MitTypes.ImageId baseLayerId, bool ignoreWarnings);
      /// <summary>
      /// Returns AssignmentInfo records, the type ApplyAssignment accepts.
      /// </summary>
      IEnumerable<AssignmentInfo> QueryAssignment(MirageServer mirageServer, MitQuery.QueryFilter queryFilter);
      IEnumerable<CvdInfo> ApplyAssignment(MirageServer mirageServer, AssignmentInfo[] assignments);
      IEnumerable<CvdInfo> UpdateAppLayer(MirageServer mirageServer, MitTypes.Id[] cvdIds, MitTypes.ImageId[] addLayerIds, MitTypes.ImageId[] removeLayerIds, bool ignoreWarnings);
      IEnumerable<CvdInfo> UpdateAppLayerDownloadOnly(MirageServer mirageServer, MitTypes.Id[] cvdIds, MitTypes.ImageId[] addLayerIds, MitTypes.ImageId[] removeLayerIds, bool ignoreWarnings);
      IEnumerable<CvdInfo> EnforceAllLayers(MirageServer mirageServer, MitTypes.Id[] cvdIds, bool cleanUserData, bool ignoreWarnings);
      IEnumerable<CvdInfo> AllowNetworkOperations(MirageServer mirageServer, MitTypes.Id[] cvdIds, bool allow);
      IEnumerable<CvdInfo> RestartContainers(MirageServer mirageServer, MitTypes.Id[] cvdIds);
   }
}
