// Stand-in for the Mirage server: its state in memory (seeded from seed.json) and the IMitService
// operations the client calls, each computed from that state. Queries honour their filters and
// pages; batch operations answer one OperationResult per item.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using evteto.mirage.mit.faults;
using evteto.mirage.mit.query;
using evteto.mirage.mit.types;

namespace EvteTo.Mirage.Server
{
   public class MitState
   {
      private const int PageSize = 100;

      // Each filter field names the property path it reads; '|' separates the paths of entities that
      // hold the value under another name.
      private static readonly Dictionary<FilterField, string[]> Fields =
         ("VOLUME_ID=Id VOLUME_NAME=Name VOLUME_PATH=Path DEVICE_ID=Id DEVICE_NAME=Name DEVICE_USER_NAME=UserName " +
          "DEVICE_MODEL_NAME=ModelName DEVICE_VENDOR_NAME=VendorName DEVICE_OS_VERSION=OS DEVICE_OS=OS DEVICE_CONNECTION_STATE=Connected " +
          "CVD_ID=Id|CvdId CVD_DEVICE_ID=DeviceId CVD_POLICY_ID=Policy.ImageId.Id CVD_POLICY_IMAGEID=Policy.ImageId CVD_NAME=Name " +
          "CVD_USER_NAME=UserName CVD_POLICY_NAME=Policy.Name CVD_DEVICE_CONNECTION_STATE=Connected CVD_DEVICE_CLIENT_STATUS=ClientState " +
          "CVD_CLIENT_STATE=ClientState CVD_MACHINE_VERSION=MachineVersion CVD_DEVICE_OS=OS POLICY_ID=ImageId.Id POLICY_IMAGEID=ImageId " +
          "POLICY_NAME=Name BASE_IMAGE_LAYER_ID=ImageId.Id BASE_IMAGE_LAYER_IMAGEID=ImageId BASE_IMAGE_LAYER_NAME=Name COLLECTION_ID=Id " +
          "COLLECTION_NAME=Name COLLECTION_DESCRIPTION=Description DOWNLOAD_ONLY_MIGRATION_STATUS=DownloadOnlyMigrationStatus " +
          "ASSIGNMENT_ID=Id ASSIGNMENT_CVD_ID=CvdId ASSIGNMENT_CVD_NAME=CvdName ASSIGNMENT_LAYER_NAME=LayerName " +
          "ASSIGNMENT_USERNAME=UserName ASSIGNMENT_STATUS=Status ASSIGNMENT_TYPE=Type ASSIGNMENT_TASK_NAME=TaskName")
         .Split(' ').Select(pair => pair.Split('='))
         .ToDictionary(pair => Enum.Parse<FilterField>(pair[0]), pair => pair[1].Split('|'));

      private readonly string _user;
      private readonly string _password;
      private readonly Seed _seed;
      // What an assignment brings, and what a download-only migration will apply.
      private readonly Dictionary<long, LayerDetails> _assignmentLayers = new Dictionary<long, LayerDetails>();
      private readonly Dictionary<long, MigrationTarget> _migrationTargets = new Dictionary<long, MigrationTarget>();
      private readonly Dictionary<long, LayerDetails[]> _migrationLayers = new Dictionary<long, LayerDetails[]>();

      public MitState(string user, string password, string seedJson)
      {
         _user = user;
         _password = password;
         var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
         options.Converters.Add(new JsonStringEnumConverter());
         options.Converters.Add(new IdConverter());
         options.Converters.Add(new ImageIdConverter());
         options.Converters.Add(new ImageVersionConverter());
         _seed = JsonSerializer.Deserialize<Seed>(seedJson, options);
      }

      public ServerInformation Login(string username, string password)
      {
         if (username != _user || password != _password)
            throw new MitFault(new InvalidLogin { Message = "Invalid user name or password." });
         return new ServerInformation { Version = _seed.Version, BatchOperationMaximum = _seed.BatchOperationMaximum };
      }

      public void Logout()
      {
      }

      public QueryResult Volume_Query(QueryDefinition query) { return Page(_seed.Volumes, query); }
      public QueryResult PendingDevice_Query(QueryDefinition query) { return Page(_seed.PendingDevices, query); }
      public QueryResult Cvd_Query(QueryDefinition query) { return Page(_seed.Cvds, query); }
      public QueryResult Policy_Query(QueryDefinition query) { return Page(_seed.Policies, query); }
      public QueryResult BaseLayer_Query(QueryDefinition query) { return Page(_seed.BaseLayers, query); }
      public QueryResult AppLayer_Query(QueryDefinition query) { return Page(_seed.AppLayers, query); }
      public QueryResult Collection_Query(QueryDefinition query) { return Page(_seed.Collections, query); }
      public QueryResult Assignment_Query(QueryDefinition query) { return Page(_seed.Assignments, query); }
      public QueryResult OsMigrationCvd_QueryDownloadOnly(QueryDefinition query) { return Page(_seed.OsMigrations, query); }

      public QueryResult CollectionCvd_Query(Id collectionId, QueryDefinition query)
      {
         long[] members;
         if (collectionId == null || !_seed.CollectionCvds.TryGetValue(collectionId.IdValue, out members))
            throw Invalid("No CVD collection has the id " + collectionId);
         return Page(_seed.Cvds.Where(cvd => members.Contains(cvd.Id.IdValue)), query);
      }

      public BatchResult Cvd_Archive(Id[] cvdIds)
      {
         return EachCvd(cvdIds, cvd => { cvd.DeviceId = null; cvd.Connected = false; });
      }

      public BatchResult Cvd_Delete(Id[] cvdIds)
      {
         return EachCvd(cvdIds, cvd => _seed.Cvds.Remove(cvd));
      }

      public BatchResult Cvd_Sync(Id[] cvdIds)
      {
         return EachCvd(cvdIds, cvd => cvd.ClientState = ClientState.Synchronizing);
      }

      public BatchResult Cvd_EnforceAllLayers(Id[] cvdIds, bool cleanUserData, bool ignoreWarnings)
      {
         return EachCvd(cvdIds, cvd => cvd.ClientState = ClientState.UpdateLayers);
      }

      public BatchResult Cvd_AllowNetworkOperations(Id[] cvdIds, bool allow)
      {
         return EachCvd(cvdIds, cvd => cvd.ClientState = allow ? ClientState.Idle : ClientState.Suspended);
      }

      public BatchResult Cvd_Restart(Id[] cvdIds)
      {
         return EachCvd(cvdIds, cvd => cvd.ClientState = ClientState.PendingReboot);
      }

      public BatchResult Cvd_ApplyPolicy(Id[] cvdIds, ImageId policyId)
      {
         var policy = Find(_seed.Policies, p => p.ImageId, policyId, "policy");
         return EachCvd(cvdIds, cvd => cvd.Policy = policy);
      }

      public BatchResult Cvd_AssignBaseLayer(Id[] cvdIds, ImageId baseLayerImageId, bool ignoreWarnings)
      {
         var layer = Find(_seed.BaseLayers, l => l.ImageId, baseLayerImageId, "base layer");
         return EachCvd(cvdIds, cvd =>
         {
            cvd.BaseLayer = layer;
            Assign(cvd, layer, "BaseLayerAssignment", "AssignBaseImage", "Completed");
         });
      }

      public BatchResult Cvd_AssignBaseLayerDownloadOnly(Id[] cvdIds, ImageId baseLayerImageId, bool ignoreWarnings)
      {
         var layer = Find(_seed.BaseLayers, l => l.ImageId, baseLayerImageId, "base layer");
         return EachCvd(cvdIds, cvd => Assign(cvd, layer, "DownloadOnlyBaseLayerAssignment", "BaseImageDownloadOnly", "Downloading"));
      }

      public BatchResult Cvd_UpdateAppLayer(Id[] cvdIds, ImageId[] addAppLayerImageIds, ImageId[] removeAppLayerImageIds, bool ignoreWarnings)
      {
         return UpdateAppLayer(cvdIds, addAppLayerImageIds, removeAppLayerImageIds, false);
      }

      public BatchResult Cvd_UpdateAppLayerDownloadOnly(Id[] cvdIds, ImageId[] addAppLayerImageIds, ImageId[] removeAppLayerImageIds, bool ignoreWarnings)
      {
         return UpdateAppLayer(cvdIds, addAppLayerImageIds, removeAppLayerImageIds, true);
      }

      public BatchResult PendingDevice_CreateNewCvd(Id[] deviceIds, ImageId policyId, Id volumeId)
      {
         var policy = Provisioning(policyId, volumeId);
         return Each(deviceIds, id => id, id => NewCvd(id, policy, null).Id.IdValue);
      }

      public BatchResult PendingDevice_ProvisionWithProvisionTarget(ProvisionTarget[] pendingDevices, ImageId policyImageId, ImageId baseLayerImageId,
         ImageId[] appLayerImageIds, Id volumeId, bool ignoreWarnings)
      {
         return Provision(pendingDevices, policyImageId, baseLayerImageId, appLayerImageIds, volumeId, false);
      }

      public BatchResult PendingDevice_ProvisionWithProvisionTargetDownloadOnly(ProvisionTarget[] pendingDevices, ImageId policyImageId, ImageId baseLayerImageId,
         ImageId[] appLayerImageIds, Id volumeId, bool ignoreWarnings)
      {
         return Provision(pendingDevices, policyImageId, baseLayerImageId, appLayerImageIds, volumeId, true);
      }

      public BatchResult OsMigration_Begin(MigrationTarget[] migrationTargets, ImageId baseLayerId, ImageId[] appLayerIds, bool ignoreWarnings)
      {
         var layers = Layers(baseLayerId, appLayerIds);
         return Each(migrationTargets, target => target.CvdId, target =>
         {
            var cvd = Cvd(target.CvdId);
            Migrate(cvd, target, layers);
            return cvd.Id.IdValue;
         });
      }

      public BatchResult OsMigration_BeginDownloadOnly(MigrationTarget[] migrationTargets, ImageId baseLayerId, ImageId[] appLayerIds, bool ignoreWarnings)
      {
         var layers = Layers(baseLayerId, appLayerIds);
         return Each(migrationTargets, target => target.CvdId, target =>
         {
            var cvd = Cvd(target.CvdId);
            if (_migrationLayers.ContainsKey(cvd.Id.IdValue) || _seed.OsMigrations.Any(m => m.CvdId.IdValue == cvd.Id.IdValue))
               throw Invalid("CVD " + cvd.Id + " is already migrating.");
            _migrationTargets[cvd.Id.IdValue] = target;
            _migrationLayers[cvd.Id.IdValue] = layers;
            _seed.OsMigrations.Add(new CvdDownloadOnlyMigrationDetails { CvdId = cvd.Id, DownloadOnlyMigrationStatus = "Downloading" });
            Assign(cvd, layers[0], "DownloadOnlyMigrationBaseLayer", "MigrateDownloadOnly", "Downloading");
            return cvd.Id.IdValue;
         });
      }

      public BatchResult OsMigration_ApplyDownloadOnlyMigration(Id[] cvdIds)
      {
         return EachCvd(cvdIds, cvd =>
         {
            var migration = _seed.OsMigrations.FirstOrDefault(m => m.CvdId.IdValue == cvd.Id.IdValue);
            if (migration == null)
               throw Invalid("CVD " + cvd.Id + " has no download-only migration.");
            _seed.OsMigrations.Remove(migration);
            MigrationTarget target;
            LayerDetails[] layers;
            if (_migrationLayers.TryGetValue(cvd.Id.IdValue, out layers))
            {
               _migrationTargets.TryGetValue(cvd.Id.IdValue, out target);
               Migrate(cvd, target, layers);
            }
            _migrationLayers.Remove(cvd.Id.IdValue);
            _migrationTargets.Remove(cvd.Id.IdValue);
         });
      }

      public BatchResult Assignment_ApplyDownloadOnly(Id[] assignmentIds, bool onlyCompleted)
      {
         return Each(assignmentIds, id => id, id =>
         {
            var assignment = _seed.Assignments.FirstOrDefault(a => a.Id.IdValue == id.IdValue);
            if (assignment == null)
               throw Invalid("No assignment has the id " + id);
            if (onlyCompleted && assignment.Status != "Completed")
               throw Invalid("Assignment " + id + " has not completed its download.");
            var cvd = Cvd(assignment.CvdId);
            LayerDetails layer;
            if (_assignmentLayers.TryGetValue(id.IdValue, out layer))
            {
               if (assignment.Type.Contains("AppLayer"))
                  cvd.AppLayers = cvd.AppLayers.Where(l => !Same(l.ImageId, layer.ImageId)).Append(layer).ToArray();
               else
                  cvd.BaseLayer = layer;
            }
            assignment.Status = "Completed";
            return id.IdValue;
         });
      }

      #region State changes

      private BatchResult UpdateAppLayer(Id[] cvdIds, ImageId[] add, ImageId[] remove, bool downloadOnly)
      {
         var added = (add ?? new ImageId[0]).Select(id => Find(_seed.AppLayers, l => l.ImageId, id, "app layer")).ToArray();
         var removed = remove ?? new ImageId[0];
         return EachCvd(cvdIds, cvd =>
         {
            cvd.AppLayers = cvd.AppLayers.Where(l => !removed.Any(id => Same(l.ImageId, id))).ToArray();
            foreach (var layer in added)
            {
               if (!downloadOnly)
                  cvd.AppLayers = cvd.AppLayers.Where(l => !Same(l.ImageId, layer.ImageId)).Append(layer).ToArray();
               Assign(cvd, layer, downloadOnly ? "DownloadOnlyAppLayerAssignment" : "AppLayerAssignment",
                  downloadOnly ? "AppLayerDownloadOnly" : "AssignAppLayer", downloadOnly ? "Downloading" : "Completed");
            }
         });
      }

      private BatchResult Provision(ProvisionTarget[] targets, ImageId policyId, ImageId baseLayerId, ImageId[] appLayerIds, Id volumeId, bool downloadOnly)
      {
         var policy = Provisioning(policyId, volumeId);
         var layers = Layers(baseLayerId, appLayerIds);
         return Each(targets, target => target.PendingDeviceId, target =>
         {
            var cvd = NewCvd(target.PendingDeviceId, policy, target.IdentityInfo == null ? null : target.IdentityInfo.MachineName);
            cvd.ClientState = ClientState.DeviceProvisioning;
            if (!downloadOnly)
            {
               cvd.BaseLayer = layers[0];
               cvd.AppLayers = layers.Skip(1).ToArray();
            }
            for (int i = 0; i < layers.Length; i++)
               Assign(cvd, layers[i], (downloadOnly ? "DeviceProvisioning{0}DownloadOnly" : "DeviceProvision{0}").Replace("{0}", i == 0 ? "BaseLayer" : "AppLayer"),
                  downloadOnly ? "DeviceProvisioningDownloadOnly" : "DeviceProvisioning", downloadOnly ? "Downloading" : "Completed");
            return cvd.Id.IdValue;
         });
      }

      private PolicyDetails Provisioning(ImageId policyId, Id volumeId)
      {
         if (volumeId != null && !_seed.Volumes.Any(v => v.Id.IdValue == volumeId.IdValue))
            throw Invalid("No volume has the id " + volumeId);
         return Find(_seed.Policies, p => p.ImageId, policyId, "policy");
      }

      private CvdDetails NewCvd(Id deviceId, PolicyDetails policy, string machineName)
      {
         var device = deviceId == null ? null : _seed.PendingDevices.FirstOrDefault(d => d.Id.IdValue == deviceId.IdValue);
         if (device == null)
            throw Invalid("No pending device has the id " + deviceId);
         _seed.PendingDevices.Remove(device);
         var cvd = new CvdDetails
         {
            Id = new Id { IdValue = _seed.Cvds.Select(c => c.Id.IdValue).DefaultIfEmpty(0).Max() + 1 },
            Name = machineName ?? device.Name,
            UserName = device.UserName,
            DeviceId = device.Id,
            Connected = device.Connected,
            ClientState = ClientState.Idle,
            OS = device.OS,
            MachineVersion = new ImageVersion { Major = 1, Minor = 0 },
            Policy = policy,
            AppLayers = new LayerDetails[0]
         };
         _seed.Cvds.Add(cvd);
         return cvd;
      }

      private void Migrate(CvdDetails cvd, MigrationTarget target, LayerDetails[] layers)
      {
         cvd.BaseLayer = layers[0];
         cvd.AppLayers = layers.Skip(1).ToArray();
         cvd.ClientState = ClientState.Migration;
         if (target != null && target.IdentityInfo != null && !string.IsNullOrEmpty(target.IdentityInfo.MachineName))
            cvd.Name = target.IdentityInfo.MachineName;
      }

      private void Assign(CvdDetails cvd, LayerDetails layer, string type, string task, string status)
      {
         var id = new Id { IdValue = _seed.Assignments.Select(a => a.Id.IdValue).DefaultIfEmpty(0).Max() + 1 };
         _assignmentLayers[id.IdValue] = layer;
         _seed.Assignments.Add(new AssignmentDetails
         {
            Id = id, CvdId = cvd.Id, CvdName = cvd.Name, UserName = cvd.UserName, LayerName = layer.Name,
            Type = type, TaskName = task, Status = status
         });
      }

      /// <summary>The base layer first, then the app layers.</summary>
      private LayerDetails[] Layers(ImageId baseLayerId, ImageId[] appLayerIds)
      {
         return new[] { Find(_seed.BaseLayers, l => l.ImageId, baseLayerId, "base layer") }
            .Concat((appLayerIds ?? new ImageId[0]).Select(id => Find(_seed.AppLayers, l => l.ImageId, id, "app layer"))).ToArray();
      }

      private CvdDetails Cvd(Id id)
      {
         var cvd = id == null ? null : _seed.Cvds.FirstOrDefault(c => c.Id.IdValue == id.IdValue);
         if (cvd == null)
            throw Invalid("No CVD has the id " + id);
         return cvd;
      }

      private static T Find<T>(IEnumerable<T> items, Func<T, ImageId> imageId, ImageId id, string what)
      {
         var item = items.FirstOrDefault(i => Same(imageId(i), id));
         if (item == null)
            throw Invalid(string.Format("No {0} has the image id {1}", what, id));
         return item;
      }

      private static bool Same(ImageId a, ImageId b)
      {
         return a != null && b != null && Key(a) == Key(b);
      }

      private static MitFault Invalid(string message)
      {
         return new MitFault(new InvalidArgument { Message = message });
      }

      private BatchResult EachCvd(Id[] cvdIds, Action<CvdDetails> change)
      {
         return Each(cvdIds, id => id, id =>
         {
            var cvd = Cvd(id);
            change(cvd);
            return cvd.Id.IdValue;
         });
      }

      /// <summary>
      /// Runs the change on each item; a failed item answers its fault and the id it was asked for.
      /// </summary>
      private static BatchResult Each<T>(T[] items, Func<T, Id> idOf, Func<T, long> change)
      {
         if (items == null)
            throw new MitFault(new InvalidRequest { Message = "No items were given." });
         return new BatchResult
         {
            results = items.Select(item =>
            {
               try
               {
                  return new OperationResult { Success = true, Result = change(item) };
               }
               catch (MitFault fault)
               {
                  var id = item == null ? null : idOf(item);
                  return new OperationResult { Fault = fault.Detail, Result = id == null ? null : (object)id.IdValue };
               }
            }).ToArray()
         };
      }

      #endregion

      #region Queries

      private static QueryResult Page<T>(IEnumerable<T> items, QueryDefinition query)
      {
         var matches = items.Where(item => Matches(item, query == null ? null : query.Filter)).Cast<object>().ToArray();
         int page = Math.Max(1, query == null ? 1 : query.Page);
         return new QueryResult
         {
            Elements = matches.Skip((page - 1) * PageSize).Take(PageSize).ToArray(),
            NextPageAvailable = matches.Length > page * PageSize
         };
      }

      private static bool Matches(object item, QueryFilter filter)
      {
         switch (filter)
         {
            case null:
               return true;
            case QueryFilterAnd and:
               return (and.Filters ?? new QueryFilter[0]).All(f => Matches(item, f));
            case QueryFilterOr or:
               return (or.Filters ?? new QueryFilter[0]).Any(f => Matches(item, f));
            case QueryFilterEquals equals:
               return Key(Field(item, equals.Field)) == Key(equals.Value);
            case QueryFilterNotEquals notEquals:
               return Key(Field(item, notEquals.Field)) != Key(notEquals.Value);
            case QueryFilterBeginsWith beginsWith:
               return (Key(Field(item, beginsWith.Field)) ?? "").StartsWith(Key(beginsWith.Value) ?? "");
            case QueryFilterEndsWith endsWith:
               return (Key(Field(item, endsWith.Field)) ?? "").EndsWith(Key(endsWith.Value) ?? "");
            case QueryFilterContains contains:
               return (Key(Field(item, contains.Field)) ?? "").Contains(Key(contains.Value) ?? "");
         }
         throw new MitFault(new InvalidArgument { Message = "Unknown filter " + filter.GetType().Name });
      }

      /// <summary>
      /// The value the field names on the item; a field the item has not is refused.
      /// </summary>
      private static object Field(object item, FilterField field)
      {
         string[] paths;
         if (Fields.TryGetValue(field, out paths))
         {
            foreach (var path in paths)
            {
               var names = path.Split('.');
               if (item.GetType().GetProperty(names[0]) == null)
                  continue;
               object value = item;
               foreach (var name in names)
                  value = value == null ? null : value.GetType().GetProperty(name).GetValue(value);
               return value;
            }
         }
         throw new MitFault(new InvalidArgument { Message = string.Format("The field {0} does not apply to {1}", field, item.GetType().Name) });
      }

      /// <summary>
      /// Values compare by their text, ignoring case; an empty text stands for no value.
      /// </summary>
      private static string Key(object value)
      {
         var id = value as Id;
         var text = id != null ? id.IdValue.ToString() : value == null ? null : value.ToString().ToLowerInvariant();
         return string.IsNullOrEmpty(text) ? null : text;
      }

      #endregion

      #region Seed

      private class Seed
      {
         public ServerVersion Version { get; set; }
         public int BatchOperationMaximum { get; set; }
         public List<VolumeDetails> Volumes { get; set; }
         public List<PolicyDetails> Policies { get; set; }
         public List<LayerDetails> BaseLayers { get; set; }
         public List<LayerDetails> AppLayers { get; set; }
         public List<DeviceDetails> PendingDevices { get; set; }
         public List<CvdDetails> Cvds { get; set; }
         public List<CollectionDetails> Collections { get; set; }
         public Dictionary<long, long[]> CollectionCvds { get; set; }
         public List<AssignmentDetails> Assignments { get; set; }
         public List<CvdDownloadOnlyMigrationDetails> OsMigrations { get; set; }
      }

      // In seed.json an Id is a number, an ImageVersion "major.minor" and an ImageId "id-major.minor".
      private class IdConverter : JsonConverter<Id>
      {
         public override Id Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
         {
            return new Id { IdValue = reader.GetInt64() };
         }

         public override void Write(Utf8JsonWriter writer, Id value, JsonSerializerOptions options)
         {
            writer.WriteNumberValue(value.IdValue);
         }
      }

      private class ImageVersionConverter : JsonConverter<ImageVersion>
      {
         public override ImageVersion Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
         {
            return Version(reader.GetString());
         }

         public override void Write(Utf8JsonWriter writer, ImageVersion value, JsonSerializerOptions options)
         {
            writer.WriteStringValue(value.ToString());
         }

         internal static ImageVersion Version(string text)
         {
            var parts = text.Split('.');
            return new ImageVersion { Major = int.Parse(parts[0]), Minor = int.Parse(parts[1]) };
         }
      }

      private class ImageIdConverter : JsonConverter<ImageId>
      {
         public override ImageId Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
         {
            var parts = reader.GetString().Split('-');
            return new ImageId { Id = new Id { IdValue = long.Parse(parts[0]) }, Version = ImageVersionConverter.Version(parts[1]) };
         }

         public override void Write(Utf8JsonWriter writer, ImageId value, JsonSerializerOptions options)
         {
            writer.WriteStringValue(value.ToString());
         }
      }

      #endregion
   }
}
