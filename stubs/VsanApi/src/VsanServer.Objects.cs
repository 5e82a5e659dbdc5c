// Stand-in for the vSAN health service of the VI server (continued): vSAN objects, their resync, evacuation and
// maintenance-mode checks, disk wipes, runtime and performance statistics and the storage performance test.
// The objects are the VI server stand-in's (VimService.VsanObjects): the home and disks of the VMs on a vSAN cluster's
// hosts, each mirrored on the claimed capacity disks. The VMs do no I/O on the stand-in, so their I/O rates are zero.
using System;
using System.Collections.Generic;
using System.Linq;
using Vim = EvteTo.Vim;

namespace VsanApi
{
   internal partial class VsanServer
   {
      /// <summary>Disk wipes by server host, host and disk.</summary>
      private static readonly Dictionary<string, VsanHostWipeDiskStatus> Wipes = new Dictionary<string, VsanHostWipeDiskStatus>();

      /// <summary>Resource checks run, by server host, cluster and the check's operation, action and entities.</summary>
      private static readonly Dictionary<string, VsanResourceCheckStatus> ResourceChecks = new Dictionary<string, VsanResourceCheckStatus>();

      /// <summary>Wipe speed of a disk, bytes a second.</summary>
      private const long WipeRate = 200L << 20;

      /// <summary>IOPS of a capacity disk, as the VI stand-in's hosts report them.</summary>
      private const int DiskIops = 20000;

      private VsanObjectIdentityAndHealth VsanQueryObjectIdentities(Vim.VimClient c, VsanQueryObjectIdentitiesRequestType r)
      {
         var all = Objects(c, r.cluster);
         var objects = all.Where(o => (r.objUuids == null || r.objUuids.Contains(o.Uuid)) && (r.objTypes == null || r.objTypes.Length == 0 || r.objTypes.Contains(o.Type))).ToArray();
         return new VsanObjectIdentityAndHealth
         {
            identities = objects.Select(o => new VsanObjectIdentity
            {
               uuid = o.Uuid, type = o.Type, description = o.Name, vm = (ManagedObjectReference)Bind(o.Vm.MoRef, typeof(ManagedObjectReference)), vmInstanceUuid = o.Vm.Config.InstanceUuid,
               vmNsObjectUuid = all.FirstOrDefault(n => n.Vm == o.Vm && n.Type == "namespace")?.Uuid
            }).ToArray(),
            health = new VsanObjectOverallHealth
            {
               objectHealthDetail = objects.GroupBy(Health).Select(g => new VsanObjectHealth { health = g.Key, numObjects = g.Count(), objUuids = g.Select(o => o.Uuid).ToArray() }).ToArray()
            }
         };
      }

      /// <summary>Each object with the storage policy of its VM (home) or disk and its compliance, as the VI server's policy service keeps them.</summary>
      private VsanObjectInformation[] VosQueryVsanObjectInformation(Vim.VimClient c, VosQueryVsanObjectInformationRequestType r) =>
         Objects(c, r.cluster).Where(o => r.vsanObjectQuerySpecs == null || r.vsanObjectQuerySpecs.Any(s => s.uuid == o.Uuid)).Select(o =>
         {
            var policy = Server(c).Compliance(o.Vm, o.Type == "vdisk" ? o.Name : null);
            return new VsanObjectInformation
            {
               vsanObjectUuid = o.Uuid, directoryName = o.Vm.Name, vsanHealth = Health(o), spbmProfileUuid = policy?.Profile,
               spbmComplianceResult = policy == null ? null : new VsanStorageComplianceResult { objectUUID = o.Uuid, profile = policy.Value.Profile, complianceStatus = policy.Value.Status, checkTime = policy.Value.CheckTime, checkTimeSpecified = true }
            };
         }).ToArray();

      /// <summary>A mirrored object is healthy; one copy is reduced availability; no copy (no claimed disk) is inaccessible.</summary>
      private static string Health(Vim.VimService.VsanDomObject o) => o.Components.Length switch { 0 => "inaccessible", 1 => "reducedavailabilitywithnorebuild", _ => "healthy" };

      /// <summary>The resync traffic limit the cluster's configuration sets, for each host of the cluster.</summary>
      private VsanRuntimeStatsHostMap[] VsanClusterGetRuntimeStats(Vim.VimClient c, VsanClusterGetRuntimeStatsRequestType r)
      {
         var limit = Of(c, r.cluster).Config.resyncIopsLimitConfig;
         return Cluster(c, r.cluster).Host.Select(h => new VsanRuntimeStatsHostMap
         {
            host = (ManagedObjectReference)Bind(h, typeof(ManagedObjectReference)),
            stats = new VsanHostRuntimeStats { resyncIopsInfo = limit, componentLimitPerCluster = 9000, componentLimitPerClusterSpecified = true }
         }).ToArray();
      }

      /// <summary>While the cluster rebalances, every component of its objects resyncs to a new place, at 100 MB/s.</summary>
      private VsanHostVsanObjectSyncQueryResult Syncing(Vim.VimClient c, Vim.ManagedObjectReference cluster, string[] uuids)
      {
         var objects = Of(c, (ManagedObjectReference)Bind(cluster, typeof(ManagedObjectReference))).Rebalancing
            ? Server(c).VsanObjects(cluster).Where(o => o.Components.Length > 0 && (uuids == null || uuids.Contains(o.Uuid))).ToArray() : new Vim.VimService.VsanDomObject[0];
         var bytes = Used(objects);
         return Full(new VsanHostVsanObjectSyncQueryResult
         {
            totalObjectsToSync = objects.Length, totalBytesToSync = bytes, totalRecoveryETA = bytes / (100 << 20),
            objects = objects.Select(o => new VsanHostVsanObjectSyncState
            {
               uuid = o.Uuid,
               components = o.Components.Select(k => Full(new VsanHostComponentSyncState { uuid = k.Uuid, diskUuid = k.Disk.VsanDiskInfo.VsanUuid, hostUuid = k.Host.MoRef.Value, bytesToSync = o.Size, recoveryETA = o.Size / (100 << 20), reasons = new[] { "rebalance" } })).ToArray()
            }).ToArray(),
            syncingObjectRecoveryDetails = Full(new VsanSyncingObjectRecoveryDetails { activeObjectsToSync = objects.Length, bytesToSyncForActiveObjects = bytes, activelySyncingObjectRecoveryETA = bytes / (100 << 20) })
         });
      }

      private VsanHostVsanObjectSyncQueryResult VsanQuerySyncingVsanObjects(Vim.VimClient c, VsanQuerySyncingVsanObjectsRequestType r) => Syncing(c, SystemHost(c, r._this).Parent, r.uuids);

      private VsanHostVsanObjectSyncQueryResult QuerySyncingVsanObjectsSummary(Vim.VimClient c, QuerySyncingVsanObjectsSummaryRequestType r)
      {
         var result = Syncing(c, Cluster(c, r.cluster).MoRef, null);
         result.objects = null;
         return result;
      }

      private VsanWhatIfEvacResult VsanQueryWhatIfEvacuationResult(Vim.VimClient c, VsanQueryWhatIfEvacuationResultRequestType r) => WhatIf(c, SystemHost(c, r._this).Parent, r.evacEntityUuid, out _);

      /// <summary>
      /// What taking out an entity (a host by its node uuid, a disk group by its cache disk, or a capacity or storage pool disk) does to the
      /// cluster's objects. Without moving data, objects with no copy left are inaccessible and those with fewer copies incompliant;
      /// keeping them accessible moves the copies of the former; moving all data moves every copy that is taken out. A copy moves to
      /// a host with a capacity or storage pool disk that keeps and holds no copy of the object; space it cannot find is extra space needed.
      /// The cluster's objects are handed out too.
      /// </summary>
      private VsanWhatIfEvacResult WhatIf(Vim.VimClient c, Vim.ManagedObjectReference cluster, string entity, out Vim.VimService.VsanDomObject[] objects)
      {
         var hosts = Cluster(c, (ManagedObjectReference)Bind(cluster, typeof(ManagedObjectReference))).Host.Select(h => Host(c, h)).ToArray();
         var groups = hosts.SelectMany(h => h.Config.VsanHostConfig.StorageInfo.DiskMapping.Select(g => (Host: h, Group: g))).ToArray();
         var gone = groups.Where(g => g.Host.MoRef.Value == entity || g.Group.Ssd.VsanDiskInfo.VsanUuid == entity).SelectMany(g => g.Group.NonSsd)
            .Concat(hosts.SelectMany(h => Server(c).VsanCapacityDisks(h).Where(d => h.MoRef.Value == entity || d.VsanDiskInfo.VsanUuid == entity))).Select(d => d.VsanDiskInfo.VsanUuid).ToHashSet();
         if (gone.Count == 0 && !hosts.Any(h => h.MoRef.Value == entity))
            throw new Vim.VimException($"No host, disk group or disk of the cluster has the vSAN uuid {entity}.");
         var affected = (objects = Server(c).VsanObjects(cluster)).Where(o => o.Components.Any(k => gone.Contains(k.Disk.VsanDiskInfo.VsanUuid))).ToArray();
         var lost = affected.Where(o => o.Components.All(k => gone.Contains(k.Disk.VsanDiskInfo.VsanUuid))).ToArray();
         bool Spare(Vim.VimService.VsanDomObject o) => hosts.Any(h => Server(c).VsanCapacityDisks(h).Any(d => !gone.Contains(d.VsanDiskInfo.VsanUuid)) && o.Components.All(k => !k.Host.MoRef.Equals(h.MoRef)));
         VsanWhatIfEvacDetail Detail(Vim.VimService.VsanDomObject[] moved, Vim.VimService.VsanDomObject[] inaccessible, IEnumerable<Vim.VimService.VsanDomObject> incompliant) => Full(new VsanWhatIfEvacDetail
         {
            success = inaccessible.Length == 0 && moved.All(Spare), bytesToSync = moved.Sum(o => o.Size), extraSpaceNeeded = moved.Where(o => !Spare(o)).Sum(o => o.Size),
            inaccessibleObjects = inaccessible.Select(o => o.Uuid).ToArray(), incompliantObjects = incompliant.Select(o => o.Uuid).ToArray()
         });
         return new VsanWhatIfEvacResult
         {
            noAction = Detail(new Vim.VimService.VsanDomObject[0], lost, affected.Except(lost)),
            ensureAccess = Detail(lost, new Vim.VimService.VsanDomObject[0], affected),
            evacAllData = Detail(affected, new Vim.VimService.VsanDomObject[0], affected.Where(o => !Spare(o)))
         };
      }

      /// <summary>Checks, as a task of the cluster, entering maintenance mode of the spec's hosts with its object action: the hosts' fault domains (each host its own) before and after.</summary>
      private ManagedObjectReference VsanPerformResourceCheck(Vim.VimClient c, VsanPerformResourceCheckRequestType r)
      {
         var spec = r.resourceCheckSpec;
         var cluster = Cluster(c, r.cluster);
         var hosts = cluster.Host.Select(h => Host(c, h)).ToArray();
         var leaving = hosts.Where(h => spec.entities?.Contains(h.MoRef.Value) == true).ToArray();
         var action = spec.maintenanceSpec?.vsanMode?.objectAction;
         return RunTask(c, cluster.MoRef, "VsanPerformResourceCheck", () =>
         {
            if (leaving.Length == 0)
               throw new Vim.VimException("The resource check names no host of the cluster.");
            var whatIf = WhatIf(c, cluster.MoRef, leaving[0].MoRef.Value, out var objects);
            var detail = action switch { "evacuateAllData" => whatIf.evacAllData, "ensureObjectAccessibility" => whatIf.ensureAccess, "noAction" => whatIf.noAction, _ => throw new Vim.VimException($"The object action '{action}' is not one of evacuateAllData, ensureObjectAccessibility, noAction.") };
            return ResourceChecks[CheckKey(cluster, spec)] = new VsanResourceCheckStatus
            {
               status = "resourceCheckCompleted",
               result = Full(new VsanResourceCheckResult
               {
                  timestamp = DateTime.UtcNow, status = detail.success ? "green" : "red", dataToMove = detail.bytesToSync, inaccessibleObjects = detail.inaccessibleObjects, nonCompliantObjects = detail.incompliantObjects,
                  faultDomains = hosts.Select(h =>
                  {
                     var capacity = Server(c).VsanCapacity(h);
                     var held = objects.Where(o => o.Components.Any(k => k.Host.MoRef.Equals(h.MoRef))).ToArray();
                     return Full(new VsanFaultDomainResourceCheckResult
                     {
                        name = h.Name, uuid = h.MoRef.Value, capacity = capacity, usedCapacity = held.Sum(o => o.Size), components = held.Length, maxComponents = 9000,
                        postOperationCapacity = leaving.Contains(h) ? 0 : capacity, postOperationUsedCapacity = leaving.Contains(h) ? 0 : held.Sum(o => o.Size)
                     });
                  }).ToArray()
               })
            };
         });
      }

      private VsanResourceCheckStatus VsanGetResourceCheckStatus(Vim.VimClient c, VsanGetResourceCheckStatusRequestType r) =>
         ResourceChecks.TryGetValue(CheckKey(Cluster(c, r.cluster), r.resourceCheckSpec), out var status) ? status : new VsanResourceCheckStatus { status = "resourceCheckNoRecentValue" };

      private string CheckKey(Vim.ClusterComputeResource cluster, VsanResourceCheckSpec spec) =>
         new Uri(_factory.Url).Authority + "/" + cluster.MoRef.Value + "/" + spec?.operation + "/" + spec?.maintenanceSpec?.vsanMode?.objectAction + "/" + string.Join(",", spec?.entities ?? new string[0]);

      /// <summary>Starts, as a task of the host, wiping the disks, each of which must be eligible: not claimed by vSAN and not being wiped.</summary>
      private ManagedObjectReference VsanHostWipeDisk(Vim.VimClient c, VsanHostWipeDiskRequestType r)
      {
         var host = SystemHost(c, r._this);
         var statuses = WipeStatus(c, host, r.disks);
         var refused = statuses.FirstOrDefault(s => s.eligible != "eligible");
         if (refused != null)
            throw new Vim.VimException($"The disk {refused.disk} cannot be wiped: {refused.ineligibleReason[0].message}");
         return RunTask(c, host.MoRef, "VsanHostWipeDisk", () =>
         {
            foreach (var s in statuses)
               Wipes[WipeKey(host, s.disk)] = new VsanHostWipeDiskStatus { disk = s.disk, wipeState = "inProgress", wipeStartTime = DateTime.UtcNow, wipeStartTimeSpecified = true, estimatedTime = s.estimatedTime, estimatedTimeSpecified = true, percentageCompletedSpecified = true };
            return null;
         });
      }

      private VsanHostWipeDiskStatus[] VsanHostQueryWipeDisk(Vim.VimClient c, VsanHostQueryWipeDiskRequestType r) => WipeStatus(c, SystemHost(c, r._this), r.disks);

      /// <summary>Aborts the wipes in progress of the disks.</summary>
      private VsanHostAbortWipeDiskStatus[] VsanHostAbortWipeDisk(Vim.VimClient c, VsanHostAbortWipeDiskRequestType r)
      {
         var host = SystemHost(c, r._this);
         return WipeStatus(c, host, r.disks).Select(s =>
         {
            var wiping = s.wipeState == "inProgress";
            if (wiping)
               Wipes[WipeKey(host, s.disk)].wipeState = "aborted";
            return new VsanHostAbortWipeDiskStatus { disk = s.disk, success = wiping, reason = wiping ? null : new[] { new LocalizableMessage { message = "The disk is not being wiped." } } };
         }).ToArray();
      }

      /// <summary>The wipe state of each disk of the host: a wipe at 200 MB/s completes when its time is up.</summary>
      private VsanHostWipeDiskStatus[] WipeStatus(Vim.VimClient c, Vim.HostSystem host, string[] disks) => (disks ?? new string[0]).Select(name =>
      {
         var disk = host.Config.StorageDevice.ScsiLun.OfType<Vim.HostScsiDisk>().FirstOrDefault(d => d.CanonicalName == name)
            ?? throw new Vim.VimException($"The host {host.Name} has no disk {name}.");
         var time = disk.Capacity.Block * disk.Capacity.BlockSize / WipeRate;
         if (Wipes.TryGetValue(WipeKey(host, name), out var wipe) && wipe.wipeState == "inProgress")
         {
            var done = (DateTime.UtcNow - wipe.wipeStartTime).TotalSeconds / time;
            (wipe.percentageCompleted, wipe.wipeState, wipe.wipeCompleteTime, wipe.wipeCompleteTimeSpecified) = done >= 1 ? (100, "completed", wipe.wipeStartTime.AddSeconds(time), true) : ((int)(done * 100), "inProgress", default, false);
         }
         var reason = disk.VsanDiskInfo != null ? "The disk is claimed by vSAN." : wipe?.wipeState == "inProgress" ? "The disk is being wiped." : null;
         var status = wipe ?? new VsanHostWipeDiskStatus { disk = name, wipeState = "notStarted", estimatedTime = time, estimatedTimeSpecified = true, percentageCompletedSpecified = true };
         (status.eligible, status.ineligibleReason) = (reason == null ? "eligible" : "ineligible", reason == null ? null : new[] { new LocalizableMessage { message = reason } });
         return status;
      }).ToArray();

      private string WipeKey(Vim.HostSystem host, string disk) => new Uri(_factory.Url).Authority + "/" + host.MoRef.Value + "/" + disk;

      /// <summary>The entity types the performance service has statistics of.</summary>
      private static readonly string[] PerfEntityTypes = { "cluster-domclient", "cluster-domcompmgr", "vsan-cluster-capacity", "host-domclient", "host-domcompmgr", "virtual-machine", "cache-disk", "capacity-disk", "disk-group" };

      private VsanPerfEntityType[] VsanPerfGetSupportedEntityTypes(Vim.VimClient c, VsanPerfGetSupportedEntityTypesRequestType r) => PerfEntityTypes.Select(t => new VsanPerfEntityType { name = t, id = t }).ToArray();

      /// <summary>Samples each 5 minutes: the cluster's capacity (its disk groups' capacity disks and storage pool disks) and the space its objects use, and I/O rates (none).</summary>
      private VsanPerfEntityMetricCSV[] VsanPerfQueryPerf(Vim.VimClient c, VsanPerfQueryPerfRequestType r)
      {
         var settings = Of(c, r.cluster);
         var capacity = Cluster(c, r.cluster).Host.Sum(h => Server(c).VsanCapacity(Host(c, h)));
         var used = Used(Objects(c, r.cluster));
         return r.querySpecs.Select(s =>
         {
            var type = s.entityRefId.Split(':')[0];
            if (!PerfEntityTypes.Contains(type))
               throw new Vim.VimException($"The performance service has no statistics of the entity type '{type}'.");
            var times = Samples(settings, s.startTime, s.endTime);
            var metrics = type == "vsan-cluster-capacity" ? new[] { ("capacity", capacity), ("capacityUsed", used) } : new[] { ("iopsRead", 0L), ("iopsWrite", 0L) };
            return new VsanPerfEntityMetricCSV
            {
               entityRefId = s.entityRefId, sampleInfo = string.Join(",", times.Select(t => t.ToString("yyyy-MM-dd HH:mm:ss") + "Z")),
               value = metrics.Select(m => new VsanPerfMetricSeriesCSV { metricId = Full(new VsanPerfMetricId { label = m.Item1, metricsCollectInterval = 300 }), values = string.Join(",", times.Select(_ => m.Item2)) }).ToArray()
            };
         }).ToArray();
      }

      /// <summary>The entities of the query's type (VMs of the cluster's hosts, hosts, or disk groups) with the most of the metric: all have none, so the first ones.</summary>
      private VsanPerfHotspotEntitiesMetrics[] QueryVsanPerfHotspotEntities(Vim.VimClient c, QueryVsanPerfHotspotEntitiesRequestType r)
      {
         var q = r.querySpec;
         var times = Samples(Of(c, r.cluster), q.startTime, q.endTime);
         var hosts = Cluster(c, r.cluster).Host.Select(h => Host(c, h)).ToArray();
         var ids = q.entity switch
         {
            "virtual-machine" => hosts.SelectMany(h => h.Vm ?? new Vim.ManagedObjectReference[0]).Select(v => ((Vim.VirtualMachine)c.GetView(v, null)).Config.InstanceUuid),
            "disk-group" => hosts.SelectMany(h => h.Config.VsanHostConfig.StorageInfo.DiskMapping).Select(g => g.Ssd.VsanDiskInfo.VsanUuid),
            "host-domclient" or "host-domcompmgr" => hosts.Select(h => h.MoRef.Value),
            _ => throw new Vim.VimException($"The performance service has no hotspots of the entity type '{q.entity}'.")
         };
         return ids.Take(q.numEntitiesSpecified ? q.numEntities : 10).Select(id => new VsanPerfHotspotEntitiesMetrics
         {
            entityRefId = q.entity + ":" + id, startTime = q.startTime, endTime = q.endTime,
            metricsValue = new[] { new VsanPerfMetricSeriesCSV { metricId = Full(new VsanPerfMetricId { label = q.metricId, name = q.metricId, metricsCollectInterval = 300 }), values = string.Join(",", times.Select(_ => 0)) } }
         }).ToArray();
      }

      /// <summary>The sample times of the range: each 5 minutes.</summary>
      private static DateTime[] Samples(Settings settings, DateTime start, DateTime end)
      {
         if (settings.Config.perfsvcConfig?.enabled != true)
            throw new Vim.VimException("The performance service is not enabled on the cluster.");
         var first = new DateTime((start.ToUniversalTime().Ticks + TimeSpan.TicksPerMinute * 5 - 1) / (TimeSpan.TicksPerMinute * 5) * TimeSpan.TicksPerMinute * 5, DateTimeKind.Utc);
         return Enumerable.Range(0, (int)Math.Max(0, (end.ToUniversalTime() - first).TotalMinutes / 5 + 1)).Select(i => first.AddMinutes(5 * i)).ToArray();
      }

      /// <summary>Runs, as a task of the cluster, the specs' I/O on each host of the cluster: a usable host with capacity or storage pool disks does 20000 IOPS a disk of 4 KB I/O.</summary>
      private ManagedObjectReference VsanVcClusterRunVmdkLoadTest(Vim.VimClient c, VsanVcClusterRunVmdkLoadTestRequestType r)
      {
         var cluster = Cluster(c, r.cluster);
         var tests = Of(cluster).LoadTests;
         var result = new VsanClusterVmdkLoadTestResult
         {
            hostResults = cluster.Host.Select(h => Host(c, h)).Select(h =>
            {
               var iops = Usable(h) ? DiskIops * Server(c).VsanCapacityDisks(h).Count() : 0;
               var fault = iops > 0 ? null : "The host is not usable or has no capacity or storage pool disks.";
               return new VsanHostVmdkLoadTestResult
               {
                  hostname = h.Name, issueFound = fault != null, faultMessage = fault,
                  vmdkResults = (r.specs ?? new VsanVmdkLoadTestSpec[0]).Select(s => Full(new VsanVmdkLoadTestResult
                  {
                     success = fault == null, faultMessage = fault, spec = s, actualDurationSec = r.durationSec, iops = iops, tputBps = iops * 4096L, totalBytes = iops * 4096L * r.durationSec, avgLatencyUs = iops > 0 ? 1_000_000 / DiskIops : 0, maxLatencyUs = iops > 0 ? 1_000_000 / DiskIops : 0
                  })).ToArray()
               };
            }).ToArray()
         };
         var failed = result.hostResults.Count(h => h.issueFound);
         result.clusterResult = TestResult(failed, result.hostResults.Length);
         result.task = RunTask(c, cluster.MoRef, "VsanVcClusterRunVmdkLoadTest", () => result);
         tests.Insert(0, result);
         return result.task;
      }

      private VsanClusterVmdkLoadTestResult[] VsanQueryVcClusterVmdkLoadHistoryTest(Vim.VimClient c, VsanQueryVcClusterVmdkLoadHistoryTestRequestType r) =>
         Of(c, r.cluster).LoadTests.Where(t => r.taskId == null || t.task.Value == r.taskId).Take(r.count > 0 ? r.count : int.MaxValue).ToArray();

      private Vim.VimService.VsanDomObject[] Objects(Vim.VimClient c, ManagedObjectReference cluster) => Server(c).VsanObjects(Cluster(c, cluster).MoRef);

      private static Vim.VimService Server(Vim.VimClient c) => (Vim.VimService)((Vim.VimClientImpl)c).VimService;

      /// <summary>The host of a host's vSAN system (vsanSystemEx-N is the system of host-N).</summary>
      private static Vim.HostSystem SystemHost(Vim.VimClient c, ManagedObjectReference system) =>
         Host(c, new Vim.ManagedObjectReference { Type = "HostSystem", Value = system?.Value?.Replace("vsanSystemEx-", "host-") });

      /// <summary>Marks every value of the answer as given.</summary>
      private static T Full<T>(T value)
      {
         foreach (var p in typeof(T).GetProperties().Where(p => p.Name.EndsWith("Specified") && p.PropertyType == typeof(bool)))
            p.SetValue(value, true);
         return value;
      }
   }
}
