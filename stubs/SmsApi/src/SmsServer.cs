// Stand-in for the SMS server (storage monitoring service, with its VASA providers): keeps in memory the providers
// the network offers and which of them are registered, their storage arrays, vVol containers and fault domains
// (seeded from sms.json), and the replication groups of the VI server stand-in's spbm.json with their state and
// point-in-time replicas. ClientFactory serves it in process instead of a WCF channel; tasks run to their end at once.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.ServiceModel;
using System.Text.Json;
using System.Text.RegularExpressions;
using EvteTo.Binding.Wcf;

namespace SmsApi
{
   /// <summary>The port: each call runs the server's method of the same name on the request body and wraps the answer.</summary>
   public class SmsPort : DispatchProxy
   {
      private SmsServer _server;

      [ModuleInitializer]
      internal static void Register() => ClientFactory.RegisterInProcess<SmsPortType>(factory =>
      {
         var port = Create<SmsPortType, SmsPort>();
         ((SmsPort)(object)port)._server = SmsServer.Get(new Uri(factory.Url).Authority);
         return port;
      });

      protected override object Invoke(MethodInfo targetMethod, object[] args)
      {
         object value;
         try
         {
            lock (_server)
               value = typeof(SmsServer).GetMethod(targetMethod.Name, BindingFlags.NonPublic | BindingFlags.Instance)
                  .Invoke(_server, new[] { args[0].GetType().GetProperty("Body").GetValue(args[0]) });
         }
         catch (TargetInvocationException e)
         {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            throw;
         }
         var response = Activator.CreateInstance(targetMethod.ReturnType);
         var property = targetMethod.ReturnType.GetProperties()[0];
         var returnval = property.PropertyType.GetProperty("returnval");
         if (returnval != null)
         {
            var body = Activator.CreateInstance(property.PropertyType);
            returnval.SetValue(body, value);
            value = body;
         }
         property.SetValue(response, value);
         return response;
      }
   }

   internal class SmsServer
   {
      private static readonly ConcurrentDictionary<string, SmsServer> Servers = new ConcurrentDictionary<string, SmsServer>(StringComparer.OrdinalIgnoreCase);
      private static readonly string[] Source = { "SOURCE" }, Target = { "TARGET" }, InTest = { "INTEST" }, FailedOver = { "FAILEDOVER" };
      private readonly List<Provider> _providers;
      private readonly List<Group> _groups = new List<Group>();
      private readonly Dictionary<string, SmsTaskInfo> _tasks = new Dictionary<string, SmsTaskInfo>();
      private int _nextId = 1;

      /// <summary>A provider the network offers; Info and Ref are set while it is registered.</summary>
      private class Provider : VasaProviderSpec
      {
         public string uid { get; set; }
         public string version { get; set; }
         public string vasaVersion { get; set; }
         public string @namespace { get; set; }
         public string registeredAs { get; set; }
         public string[] supportedProviderProfile { get; set; }
         public OfferedArray[] arrays { get; set; }
         public VasaProviderInfo Info;
         public ManagedObjectReference Ref;
      }

      private class OfferedArray : StorageArray
      {
         public string faultDomain { get; set; }
         public string[] luns { get; set; }
         public StorageContainer[] containers { get; set; }
      }

      /// <summary>A replication group: SOURCE and REMOTE_FAILEDOVER groups are sources, the others targets of their peer.</summary>
      private class Group
      {
         public ReplicationGroupId Id;
         public Provider Provider;
         public string State;
         public ManagedObjectReference Datastore;
         public List<string> Members;
         public Group Peer;
         public readonly List<PointInTimeReplicaInfo> Replicas = new List<PointInTimeReplicaInfo>();
         public string Description => Peer == null ? null : "Replicates " + Key(IsSource ? Id : Peer.Id) + " to " + Key(IsSource ? Peer.Id : Id);
         public bool IsSource => State == "SOURCE" || State == "REMOTE_FAILEDOVER";

         /// <summary>The id of the copy of a source device that this group recovers.</summary>
         public string Recovered(string device) => device + "@" + Id.faultDomainId.id;

         public GroupInfo Info() => IsSource
            ? new SourceGroupInfo
            {
               groupId = Id, name = Id.deviceGroupId.id, description = Description, state = State,
               replica = Peer == null ? new ReplicationTargetInfo[0] : new[] { new ReplicationTargetInfo { targetGroupId = Peer.Id, replicationAgreementDescription = Description } },
               memberInfo = Members.Select(m => new SourceGroupMemberInfo { deviceId = new VVolId { id = m } }).ToArray()
            }
            : new TargetGroupInfo { groupId = Id, state = State, sourceInfo = new TargetToSourceInfo { sourceGroupId = Peer?.Id, replicationAgreementDescription = Description } };
      }

      /// <summary>A fault a task ends with.</summary>
      private class Refusal : Exception
      {
         public readonly MethodFault Fault;
         public Refusal(MethodFault fault) { Fault = fault; }
      }

      internal static SmsServer Get(string host) => Servers.GetOrAdd(host, h => new SmsServer(h));

      private SmsServer(string host)
      {
         using (var stream = typeof(SmsServer).Assembly.GetManifestResourceStream("SmsApi.sms.json"))
         using (var doc = JsonDocument.Parse(stream))
         {
            _providers = doc.RootElement.GetProperty("providers").Deserialize<List<Provider>>();
            foreach (var p in _providers)
            {
               foreach (var a in p.arrays)
                  foreach (var c in a.containers)
                  {
                     c.providerId = new[] { p.uid };
                     c.arrayId = new[] { a.uuid };
                  }
               if (p.registeredAs != null)
                  Register(p, p.registeredAs, null);
            }
            var vim = EvteTo.Vim.VimService.Get(host);
            using (var spbm = JsonDocument.Parse(typeof(EvteTo.Vim.VimService).Assembly.GetManifestResourceStream("EvteTo.Vim.spbm.json")))
               foreach (var g in spbm.RootElement.GetProperty("replicationGroups").EnumerateArray())
               {
                  var datastore = vim.Find(typeof(EvteTo.Vim.Datastore), null, new NameValueCollection { { "name", "^" + Regex.Escape(g.GetProperty("datastore").GetString()) + "$" } }).First();
                  _groups.Add(new Group
                  {
                     Id = new ReplicationGroupId { faultDomainId = new FaultDomainId { id = g.GetProperty("faultDomain").GetString() }, deviceGroupId = new DeviceGroupId { id = g.GetProperty("id").GetString() } },
                     Provider = _providers.FirstOrDefault(p => p.arrays.Any(a => a.faultDomain == g.GetProperty("faultDomain").GetString())),
                     State = g.GetProperty("state").GetString(),
                     Datastore = new ManagedObjectReference { type = datastore.Type, Value = datastore.Value },
                     Members = g.GetProperty("members").EnumerateArray().Select(m => "vvol-" + m.GetString()).ToList()
                  });
               }
            foreach (var pair in doc.RootElement.GetProperty("pairs").EnumerateArray())
            {
               var source = _groups.First(g => Key(g.Id) == pair[0].GetString());
               var target = _groups.First(g => Key(g.Id) == pair[1].GetString());
               (source.Peer, target.Peer) = (target, source);
            }
         }
      }

      private static string Key(ReplicationGroupId id) => id?.faultDomainId?.id + "/" + id?.deviceGroupId?.id;

      private static string Now() => DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");

      private IEnumerable<Provider> Registered => _providers.Where(p => p.Info != null);

      private static FaultException Fault<T>(T detail, string message) where T : MethodFault => new FaultException<T>(detail, message);

      private static LocalizableMessage[] Message(string text) => new[] { new LocalizableMessage { arg = new[] { new KeyAnyValue { value = text } } } };

      private Provider ProviderOf(ManagedObjectReference provider) => Registered.FirstOrDefault(p => p.Ref.Value == provider?.Value)
         ?? throw Fault(new ManagedObjectNotFound { obj = provider }, "The VASA provider " + provider?.Value + " is not registered.");

      private IEnumerable<Provider> ProvidersByUid(string[] uids) => uids == null ? Registered
         : uids.Select(uid => Registered.FirstOrDefault(p => p.uid == uid) ?? throw Fault(new NotFound(), "The VASA provider " + uid + " is not registered.")).ToList();

      private void Register(Provider p, string name, string description)
      {
         p.Ref = new ManagedObjectReference { type = "VasaProvider", Value = "vasaProvider-" + _nextId++ };
         p.Info = new VasaProviderInfo
         {
            uid = p.uid, name = name, description = description, version = p.version, url = p.url, status = "online", vasaVersion = p.vasaVersion,
            @namespace = p.@namespace, lastSyncTime = Now(), supportedProviderProfile = p.supportedProviderProfile, providerId = p.uid, type = "PERSISTENCE"
         };
      }

      /// <summary>Runs the work as a task, which ends in success with its result or in error with the fault it was refused with.</summary>
      private ManagedObjectReference Run(Func<object> work)
      {
         var info = new SmsTaskInfo { startTime = DateTime.UtcNow, state = "success", progress = 100, progressSpecified = true };
         try
         {
            info.result = work();
         }
         catch (Refusal r)
         {
            info.state = "error";
            info.error = new LocalizedMethodFault { fault = r.Fault };
         }
         info.completionTime = DateTime.UtcNow;
         info.completionTimeSpecified = true;
         var task = new ManagedObjectReference { type = "SmsTask", Value = "SmsTask-" + _nextId++ };
         _tasks[task.Value] = info;
         return task;
      }

      /// <summary>Runs the operation on each group of the provider in one of the desired states; the others get an error result.</summary>
      private ManagedObjectReference RunOnGroups(ManagedObjectReference provider, IEnumerable<ReplicationGroupId> ids, string[] desired, Func<Group, GroupOperationResult> operation)
      {
         var p = ProviderOf(provider);
         return Run(() => ids.Select(id => OnGroup(p, id, desired, operation)).ToArray());
      }

      private GroupOperationResult OnGroup(Provider p, ReplicationGroupId id, string[] desired, Func<Group, GroupOperationResult> operation)
      {
         var g = _groups.FirstOrDefault(e => e.Provider == p && Key(e.Id) == Key(id));
         var result = g == null ? Error(new NotFound())
            : desired != null && !desired.Contains(g.State) ? Error(new InvalidReplicationState { desiredState = desired, currentState = g.State })
            : operation(g);
         result.groupId = g?.Id ?? id;
         return result;
      }

      private static GroupErrorResult Error(MethodFault fault) => new GroupErrorResult { error = new[] { new LocalizedMethodFault { fault = fault } } };

      private ManagedObjectReference QueryStorageManager(QueryStorageManagerRequestType request) => new ManagedObjectReference { type = "SmsStorageManager", Value = "SmsStorageManager" };

      /// <summary>Registers a provider the network offers: its URL, certificate (offered back when missing or wrong) and credentials must match.</summary>
      private ManagedObjectReference RegisterProvider_Task(RegisterProviderRequestType request) => Run(() =>
      {
         var spec = request.providerSpec;
         var p = _providers.FirstOrDefault(e => e.url == spec.url) ?? throw new Refusal(new InvalidUrl { url = spec.url });
         if (p.Info != null)
            throw new Refusal(new AlreadyExists());
         if (spec.certificate != p.certificate)
            throw new Refusal(new CertificateNotTrusted { certificate = p.certificate });
         if (spec.username != p.username || spec.password != p.password)
            throw new Refusal(new IncorrectUsernamePassword());
         Register(p, spec.name, spec.description);
         return p.Ref;
      });

      private ManagedObjectReference UnregisterProvider_Task(UnregisterProviderRequestType request) => Run(() =>
      {
         var p = Registered.FirstOrDefault(e => e.uid == request.providerId) ?? throw new Refusal(new NotFound());
         p.Info = null;
         p.Ref = null;
         return null;
      });

      private ManagedObjectReference[] QueryProvider(QueryProviderRequestType request) => Registered.Select(p => p.Ref).ToArray();

      private SmsProviderInfo QueryProviderInfo(QueryProviderInfoRequestType request) => ProviderOf(request._this).Info;

      private ManagedObjectReference VasaProviderSync_Task(VasaProviderSyncRequestType request)
      {
         var p = ProviderOf(request._this);
         return Run(() =>
         {
            if (request.arrayId != null && p.arrays.All(a => a.uuid != request.arrayId))
               throw new Refusal(new InvalidArgument { invalidProperty = "arrayId" });
            // The sync only stamps lastSyncTime. The real call has the provider refresh the
            // storage data it reports.
            p.Info.lastSyncTime = Now();
            return null;
         });
      }

      private StorageArray[] QueryArray(QueryArrayRequestType request) => ProvidersByUid(request.providerId).SelectMany(p => p.arrays).ToArray<StorageArray>();

      private StorageArray QueryArrayAssociatedWithLun(QueryArrayAssociatedWithLunRequestType request) =>
         Registered.SelectMany(p => p.arrays).FirstOrDefault(a => a.luns.Contains(request.canonicalName))
         ?? throw Fault(new NotFound(), "No storage array of a registered provider holds the LUN " + request.canonicalName + ".");

      private StorageContainerResult QueryStorageContainer(QueryStorageContainerRequestType request) => new StorageContainerResult
      {
         storageContainer = Registered.SelectMany(p => p.arrays).SelectMany(a => a.containers)
            .Where(c => request.containerSpec?.containerId == null || request.containerSpec.containerId.Contains(c.uuid)).ToArray()
      };

      private SmsTaskInfo QuerySmsTaskInfo(QuerySmsTaskInfoRequestType request) => request._this != null && _tasks.TryGetValue(request._this.Value, out var info) ? info
         : throw Fault(new ManagedObjectNotFound { obj = request._this }, "The task " + request._this?.Value + " does not exist.");

      private FaultDomainId[] QueryFaultDomain(QueryFaultDomainRequestType request) =>
         ProvidersByUid(request.filter?.providerId == null ? null : new[] { request.filter.providerId })
            .SelectMany(p => p.arrays.Where(a => a.faultDomain != null).Select(a => new FaultDomainInfo
            {
               id = a.faultDomain, name = a.faultDomain, description = "Fault domain of " + a.name, storageArrayId = a.uuid, provider = p.Ref
            })).ToArray<FaultDomainId>();

      private GroupOperationResult[] QueryReplicationGroup(QueryReplicationGroupRequestType request)
      {
         var p = ProviderOf(request._this);
         return (request.groupId ?? _groups.Where(g => g.Provider == p).Select(g => g.Id).ToArray())
            .Select(id => OnGroup(p, id, null, g => new QueryReplicationGroupSuccessResult { rgInfo = g.Info() })).ToArray();
      }

      /// <summary>The replicas of each group with the name and all the tags asked for, in the time range, newest first, at most number.</summary>
      private GroupOperationResult[] QueryPointInTimeReplica(QueryPointInTimeReplicaRequestType request)
      {
         var p = ProviderOf(request._this);
         var query = request.queryParam ?? new QueryPointInTimeReplicaParam();
         var time = query.replicaTimeQueryParam ?? new ReplicaQueryIntervalParam();
         return request.groupId.Select(id => OnGroup(p, id, null, g => new QueryPointInTimeReplicaSuccessResult
         {
            replicaInfo = g.Replicas.Where(r => (query.pitName == null || r.pitName == query.pitName) && (query.tags == null || query.tags.All(r.tags.Contains))
                  && (!time.fromDateSpecified || r.timeStamp >= time.fromDate) && (!time.toDateSpecified || r.timeStamp <= time.toDate))
               .OrderByDescending(r => r.timeStamp).Take(time.numberSpecified ? time.number : int.MaxValue).ToArray()
         })).ToArray();
      }

      /// <summary>Takes a point-in-time replica of each target group.</summary>
      private ManagedObjectReference SyncReplicationGroup_Task(SyncReplicationGroupRequestType request) => RunOnGroups(request._this, request.groupId, Target, g =>
      {
         var replica = new PointInTimeReplicaInfo { id = new PointInTimeReplicaId { id = "pit-" + _nextId++ }, pitName = request.pitName, timeStamp = DateTime.UtcNow, tags = new[] { "manual" } };
         g.Replicas.Add(replica);
         return new SyncReplicationGroupSuccessResult { timeStamp = replica.timeStamp, pitId = replica.id, pitName = replica.pitName };
      });

      /// <summary>
      /// Nothing is prepared here. Each group only has to be SOURCE and gets an empty success. The
      /// real provider readies a source group for a planned failover.
      /// </summary>
      private ManagedObjectReference PrepareFailoverReplicationGroup_Task(PrepareFailoverReplicationGroupRequestType request) =>
         RunOnGroups(request._this, request.groupId, Source, g => new GroupOperationResult());

      private ManagedObjectReference FailoverReplicationGroup_Task(FailoverReplicationGroupRequestType request) => Failover(request._this, request.failoverParam, "FAILEDOVER");

      private ManagedObjectReference TestFailoverReplicationGroupStart_Task(TestFailoverReplicationGroupStartRequestType request) => Failover(request._this, request.testFailoverParam, "INTEST");

      /// <summary>Brings each target group up (at the replica asked for) with the replicas of its source's devices on its datastore.</summary>
      private ManagedObjectReference Failover(ManagedObjectReference provider, FailoverParam param, string state)
      {
         // isPlanned is never read, so a planned and an unplanned failover act the same in this
         // stub. The real provider treats them differently.
         var data = param.replicationGroupsToFailover;
         return RunOnGroups(provider, data.Select(d => d.groupId), Target, g =>
         {
            var pit = data.First(d => Key(d.groupId) == Key(g.Id)).pitId;
            if (pit != null && g.Replicas.All(r => r.id.id != pit.id))
               return Error(new InvalidArgument { invalidProperty = "pitId", faultMessage = Message("The point in time replica " + pit.id + " does not exist.") });
            if (!param.checkOnly)
               SetFailedOver(g, state);
            return new FailoverSuccessResult
            {
               recoveredDeviceInfo = (g.Peer?.Members ?? new List<string>()).Select(m => new RecoveredDevice
               {
                  sourceDeviceId = new VVolId { id = m }, recoveredDeviceId = new VVolId { id = g.Recovered(m) }, datastore = g.Datastore
               }).ToArray()
            };
         });
      }

      private static void SetFailedOver(Group g, string state)
      {
         g.State = state;
         if (state == "FAILEDOVER" && g.Peer != null)
            g.Peer.State = "REMOTE_FAILEDOVER";
      }

      private ManagedObjectReference TestFailoverReplicationGroupStop_Task(TestFailoverReplicationGroupStopRequestType request) => RunOnGroups(request._this, request.groupId, InTest, g =>
      {
         g.State = "TARGET";
         return new GroupOperationResult();
      });

      /// <summary>
      /// promoteParam.isPlanned is likewise never read here.
      /// </summary>
      private ManagedObjectReference PromoteReplicationGroup_Task(PromoteReplicationGroupRequestType request) =>
         RunOnGroups(request._this, request.promoteParam.replicationGroupsToPromote, InTest, g =>
         {
            SetFailedOver(g, "FAILEDOVER");
            return new GroupOperationResult();
         });

      /// <summary>Makes each failed-over group the source, of the devices it recovered, and its old source the target.</summary>
      private ManagedObjectReference ReverseReplicateGroup_Task(ReverseReplicateGroupRequestType request) => RunOnGroups(request._this, request.groupId, FailedOver, g =>
      {
         g.State = "SOURCE";
         if (g.Peer != null)
         {
            g.Peer.State = "TARGET";
            (g.Members, g.Peer.Members) = (g.Peer.Members.Select(g.Recovered).ToList(), g.Members);
         }
         return new ReverseReplicationSuccessResult { newGroupId = g.Id.deviceGroupId };
      });
   }
}
