// Stand-in for the VI server's storage policy (SPBM) service: capabilities per vendor namespace, storage policies with
// their rule sets, their associations to VMs and disks, default policies of datastores and replication groups, seeded
// from spbm.json. A datastore matches a policy when its capabilities satisfy every rule of one of its rule sets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace EvteTo.Vim
{
   public partial class VimService
   {
      private const string StorageResource = "STORAGE";
      private PbmServiceInstanceContent _pbmContent;
      private readonly List<PbmCapabilitySchema> _schemas = new List<PbmCapabilitySchema>();
      // Capabilities a datastore offers, keyed "<datastore id>/<namespace>.<capability id>": a list of values or a min/max range.
      private readonly Dictionary<string, JsonElement> _offers = new Dictionary<string, JsonElement>();
      private readonly Dictionary<string, PbmCapabilityProfile> _profiles = new Dictionary<string, PbmCapabilityProfile>();
      // Server objects, keyed "virtualMachine:<vm id>" or "virtualDiskId:<vm id>:<device key>", and their profile ids.
      private readonly Dictionary<string, string> _associations = new Dictionary<string, string>();
      private readonly Dictionary<string, string> _defaultProfiles = new Dictionary<string, string>();
      private readonly Dictionary<string, PbmComplianceResult> _complianceResults = new Dictionary<string, PbmComplianceResult>();
      private readonly List<(ReplicationGroupId Id, string Datastore, string State, List<string> Members)> _replicationGroups = new List<(ReplicationGroupId, string, string, List<string>)>();

      /// <summary>
      /// The capability schemas, the datastore offers, the policies, the defaults and the
      /// replication groups are fixed by the embedded spbm.json in this stub. A real service learns
      /// capabilities and offers from the storage providers.
      /// </summary>
      private void SeedSpbm()
      {
         using var stream = typeof(VimService).Assembly.GetManifestResourceStream("EvteTo.Vim.spbm.json");
         using var doc = JsonDocument.Parse(stream);
         var root = doc.RootElement;
         AddPbm("PbmServiceInstance", "ServiceInstance");
         _pbmContent = new PbmServiceInstanceContent
         {
            SessionManager = AddPbm("PbmSessionManager", "SessionManager"), ProfileManager = AddPbm("PbmProfileProfileManager", "ProfileManager"),
            ComplianceManager = AddPbm("PbmComplianceManager", "complianceManager"), PlacementSolver = AddPbm("PbmPlacementSolver", "placementSolver"),
            ReplicationManager = AddPbm("PbmReplicationManager", "ReplicationManager")
         };
         foreach (var n in root.GetProperty("namespaces").EnumerateArray())
         {
            var ns = Str(n, "namespace");
            _schemas.Add(new PbmCapabilitySchema
            {
               VendorInfo = new PbmCapabilitySchemaVendorInfo { VendorUuid = Str(n, "vendorUuid"), Info = Describe(Str(n, "vendor"), Str(n, "vendorUuid")) },
               NamespaceInfo = new PbmCapabilityNamespaceInfo { Namespace = ns, Version = Str(n, "version"), Info = Describe(ns, ns) },
               LineOfService = n.TryGetProperty("lineOfService", out var los) ? new PbmLineOfServiceInfo { LineOfService = los.GetString(), Name = Describe(los.GetString(), los.GetString()) } : null,
               CapabilityMetadataPerCategory = n.GetProperty("capabilities").EnumerateArray().GroupBy(c => Str(c, "category")).Select(g => new PbmCapabilityMetadataPerCategory
               {
                  SubCategory = g.Key,
                  CapabilityMetadata = g.Select(c => new PbmCapabilityMetadata
                  {
                     Id = new PbmCapabilityMetadataUniqueId { Namespace = ns, Id = Str(c, "id") }, Summary = Describe(Str(c, "label"), Str(c, "id")), Mandatory = false, AllowMultipleConstraints = false,
                     PropertyMetadata = new[]
                     {
                        new PbmCapabilityPropertyMetadata
                        {
                           Id = Str(c, "id"), Summary = Describe(Str(c, "label"), Str(c, "id")), Mandatory = true, Type = new PbmCapabilityTypeInfo { TypeName = Str(c, "type") },
                           DefaultValue = Plain(c.GetProperty("default")), AllowedValue = c.TryGetProperty("min", out var min) ? new PbmCapabilityRange { Min = Plain(min), Max = Plain(c.GetProperty("max")) } : null
                        }
                     }
                  }).ToArray()
               }).ToArray()
            });
         }
         var datastores = All<Datastore>().ToDictionary(d => d.Name, d => d.MoRef.Value);
         var vms = All<VirtualMachine>().ToDictionary(v => v.Name, v => v.MoRef.Value);
         string Entity(string name) => name.Contains(':') ? "virtualDiskId:" + vms[name.Remove(name.IndexOf(':'))] + name.Substring(name.IndexOf(':')) : "virtualMachine:" + vms[name];
         foreach (var d in root.GetProperty("datastores").EnumerateObject())
         {
            foreach (var c in d.Value.EnumerateObject()) _offers[datastores[d.Name] + "/" + c.Name] = c.Value.Clone();
         }
         foreach (var p in root.GetProperty("profiles").EnumerateArray())
         {
            var id = PbmCreate(null, new PbmCapabilityProfileCreateSpec
            {
               Name = Str(p, "name"), Description = Str(p, "description"), Category = Str(p, "category"),
               Constraints = new PbmCapabilitySubProfileConstraints
               {
                  SubProfiles = p.GetProperty("ruleSets").EnumerateArray().Select(s => new PbmCapabilitySubProfile { Name = Str(s, "name"), Capability = s.GetProperty("rules").EnumerateObject().Select(r => Rule(r.Name, Plain(r.Value))).ToArray() }).ToArray()
               }
            }).UniqueId;
            foreach (var d in p.GetProperty("defaultFor").EnumerateArray()) _defaultProfiles[datastores[d.GetString()]] = id;
            foreach (var e in p.GetProperty("entities").EnumerateArray()) _associations[Entity(e.GetString())] = id;
         }
         foreach (var g in root.GetProperty("replicationGroups").EnumerateArray())
         {
            var id = new ReplicationGroupId { FaultDomainId = new FaultDomainId { Id = Str(g, "faultDomain") }, DeviceGroupId = new DeviceGroupId { Id = Str(g, "id") } };
            _replicationGroups.Add((id, datastores[Str(g, "datastore")], Str(g, "state"), g.GetProperty("members").EnumerateArray().Select(e => Entity(e.GetString())).ToList()));
         }
      }

      private ManagedObjectReference AddPbm(string type, string value) => Add(new PbmManagedObject(null, Mo(type, value))).MoRef;

      private static PbmExtendedElementDescription Describe(string label, string key) => new PbmExtendedElementDescription { Label = label, Summary = label, Key = key };

      private static object Plain(JsonElement e) => e.ValueKind switch { JsonValueKind.Number => e.GetInt32(), JsonValueKind.String => e.GetString(), _ => e.GetBoolean() };

      /// <summary>A rule on one capability ("namespace.id") with one value.</summary>
      private static PbmCapabilityInstance Rule(string name, object value)
      {
         var id = name.Substring(name.LastIndexOf('.') + 1);
         return new PbmCapabilityInstance
         {
            Id = new PbmCapabilityMetadataUniqueId { Namespace = name.Remove(name.LastIndexOf('.')), Id = id },
            Constraint = new[] { new PbmCapabilityConstraintInstance { PropertyInstance = new[] { new PbmCapabilityPropertyInstance { Id = id, Value = value } } } }
         };
      }

      private PbmCapabilityProfile Profile(string id) => id != null && _profiles.TryGetValue(id, out var p) ? p
         : throw Fault("The storage policy " + id + " does not exist.", new InvalidArgument { InvalidProperty = "profileId" });

      private static void CheckResourceType(PbmProfileResourceType type)
      {
         if (type?.ResourceType != StorageResource) throw Fault("The resource type " + type?.ResourceType + " is not supported.", new InvalidArgument { InvalidProperty = "resourceType" });
      }

      private static string EntityKey(PbmServerObjectRef o) => (o.ObjectType == "virtualMachineAndDisks" ? "virtualMachine" : o.ObjectType) + ":" + o.Key;

      private PbmServerObjectRef ServerObject(string key) => new PbmServerObjectRef { ObjectType = key.Remove(key.IndexOf(':')), Key = key.Substring(key.IndexOf(':') + 1), ServerUuid = Content.About.InstanceUuid };

      private Datastore Hub(PbmPlacementHub hub) => State(Mo(hub.HubType, hub.HubId)) as Datastore
         ?? throw Fault("The placement hub " + hub.HubType + " " + hub.HubId + " is not a datastore.", new InvalidArgument { InvalidProperty = "hub" });

      private IEnumerable<PbmPlacementHub> Hubs(PbmPlacementHub[] hubs) => hubs?.Length > 0 ? hubs : All<Datastore>().Select(d => new PbmPlacementHub { HubType = "Datastore", HubId = d.MoRef.Value }).ToArray();

      /// <summary>The datastores that hold a VM (its home) or a disk ("vm id:device key").</summary>
      private IEnumerable<Datastore> Placement(PbmServerObjectRef o)
      {
         var key = o.Key.Split(':');
         var vm = (VirtualMachine)State(Mo("VirtualMachine", key[0]));
         if (key.Length == 1) return vm.Datastore.Select(d => (Datastore)State(d));
         var disk = vm.Config.Hardware.Device.FirstOrDefault(d => d.Key.ToString() == key[1]) ?? throw Fault("The disk " + o.Key + " does not exist.", new NotFound());
         return new[] { (Datastore)State(((VirtualDeviceFileBackingInfo)disk.Backing).Datastore) };
      }

      /// <summary>Whether the datastore satisfies every rule of one rule set. Rules of a data service namespace (a line of
      /// service such as encryption) are served by the hosts' I/O filters, not the datastore.</summary>
      private bool Satisfies(PbmCapabilityConstraints constraints, Datastore ds) =>
         (constraints as PbmCapabilitySubProfileConstraints)?.SubProfiles?.Any(s => (s.Capability ?? new PbmCapabilityInstance[0]).All(c =>
            _schemas.Any(n => n.NamespaceInfo.Namespace == c.Id.Namespace && n.LineOfService != null)
            || c.Constraint.Any(k => k.PropertyInstance.All(p => Offers(ds, c.Id.Namespace, p))))) ?? true;

      private bool Offers(Datastore ds, string ns, PbmCapabilityPropertyInstance p)
      {
         var wanted = p.Value switch { PbmCapabilityRange r => new[] { r.Min, r.Max }, PbmCapabilityDiscreteSet s => s.Values, var v => new[] { v } };
         var offered = _offers.TryGetValue(ds.MoRef.Value + "/" + ns + "." + p.Id, out var offer) && wanted.All(w => offer.ValueKind == JsonValueKind.Object
            ? System.Convert.ToDouble(w) >= offer.GetProperty("min").GetDouble() && System.Convert.ToDouble(w) <= offer.GetProperty("max").GetDouble()
            : offer.EnumerateArray().Any(o => string.Equals(o.ToString(), w?.ToString(), StringComparison.OrdinalIgnoreCase)));
         return offered != (p.Operator == "NOT");
      }

      /// <summary>Rejects rules on capabilities that a known namespace does not have.</summary>
      private void CheckRules(PbmCapabilityConstraints constraints)
      {
         foreach (var c in (constraints as PbmCapabilitySubProfileConstraints)?.SubProfiles?.SelectMany(s => s.Capability ?? new PbmCapabilityInstance[0]) ?? new PbmCapabilityInstance[0])
         {
            var schema = _schemas.FirstOrDefault(n => n.NamespaceInfo.Namespace == c.Id?.Namespace);
            if (schema != null && !schema.CapabilityMetadataPerCategory.SelectMany(m => m.CapabilityMetadata).Any(m => m.Id.Id == c.Id.Id))
            {
               throw Fault("The capability " + c.Id.Namespace + "." + c.Id.Id + " does not exist.", new InvalidArgument { InvalidProperty = "constraints" });
            }
         }
      }

      /// <summary>Keeps the SPBM associations of a reconfigured VM and its disks: a defined profile associates the object (and
      /// puts it in the replication group it names), an empty profile or a removed disk drops the association.</summary>
      private void Associate(VirtualMachine vm, VirtualMachineConfigSpec spec)
      {
         Associate("virtualMachine:" + vm.MoRef.Value, spec.VmProfile);
         foreach (var d in spec.DeviceChange ?? new VirtualDeviceConfigSpec[0])
         {
            Associate("virtualDiskId:" + vm.MoRef.Value + ":" + d.Device.Key, d.Operation == VirtualDeviceConfigSpecOperation.remove ? new[] { new VirtualMachineEmptyProfileSpec() } : d.Profile);
         }
      }

      private void Associate(string key, VirtualMachineProfileSpec[] profiles)
      {
         foreach (var p in profiles ?? new VirtualMachineProfileSpec[0])
         {
            _associations.Remove(key);
            foreach (var g in _replicationGroups) g.Members.Remove(key);
            if (!(p is VirtualMachineDefinedProfileSpec d)) continue;
            _associations[key] = Profile(d.ProfileId).ProfileId.UniqueId;
            var group = d.ReplicationSpec?.ReplicationGroupId;
            if (group != null)
            {
               _replicationGroups.FirstOrDefault(g => g.Id.DeviceGroupId.Id == group.DeviceGroupId?.Id).Members?.Add(key);
            }
         }
      }

      /// <summary>The policy of a VM (its home) or of its disk on the given file, and its compliance: the result kept, else checked now; null where no policy is associated.</summary>
      public (string Profile, string Status, DateTime CheckTime)? Compliance(VirtualMachine vm, string diskFile)
      {
         var disk = vm.Config.Hardware.Device.OfType<VirtualDisk>().FirstOrDefault(d => diskFile != null && ((VirtualDeviceFileBackingInfo)d.Backing).FileName == diskFile);
         var key = disk == null ? "virtualMachine:" + vm.MoRef.Value : "virtualDiskId:" + vm.MoRef.Value + ":" + disk.Key;
         if (!_associations.TryGetValue(key, out var profile)) return null;
         var result = _complianceResults.GetValueOrDefault(key) ?? PbmCheckCompliance(null, new[] { ServerObject(key) }, null)[0];
         return (profile, result.ComplianceStatus, result.CheckTime);
      }

      // PbmServiceInstance.
      private PbmServiceInstanceContent PbmRetrieveServiceContent(ViewBase instance) => _pbmContent;

      // PbmProfileProfileManager.
      private PbmProfileId[] PbmQueryProfile(ViewBase manager, PbmProfileResourceType resourceType, string profileCategory)
      {
         CheckResourceType(resourceType);
         return _profiles.Values.Where(p => profileCategory == null || p.ProfileCategory == profileCategory).Select(p => p.ProfileId).ToArray();
      }

      private PbmProfile[] PbmRetrieveContent(ViewBase manager, PbmProfileId[] profileIds) => profileIds.Select(i => (PbmProfile)Profile(i.UniqueId)).ToArray();

      private PbmProfileId PbmCreate(ViewBase manager, PbmCapabilityProfileCreateSpec createSpec)
      {
         var resourceType = createSpec.ResourceType ?? new PbmProfileResourceType { ResourceType = StorageResource };
         CheckResourceType(resourceType);
         if (string.IsNullOrEmpty(createSpec.Name)) throw Fault("The storage policy needs a name.", new InvalidArgument { InvalidProperty = "createSpec.name" });
         if (_profiles.Values.Any(p => p.Name == createSpec.Name)) throw Fault("A storage policy named " + createSpec.Name + " already exists.", new AlreadyExists { Name = createSpec.Name });
         CheckRules(createSpec.Constraints);
         var profile = new PbmCapabilityProfile
         {
            ProfileId = new PbmProfileId { UniqueId = Guid.NewGuid().ToString() }, Name = createSpec.Name, Description = createSpec.Description,
            ProfileCategory = createSpec.Category ?? "REQUIREMENT", ResourceType = resourceType, GenerationId = 0,
            Constraints = createSpec.Constraints ?? new PbmCapabilitySubProfileConstraints { SubProfiles = new PbmCapabilitySubProfile[0] },
            CreationTime = DateTime.UtcNow, LastUpdatedTime = DateTime.UtcNow
         };
         _profiles[profile.ProfileId.UniqueId] = profile;
         return profile.ProfileId;
      }

      private void PbmUpdate(ViewBase manager, PbmProfileId profileId, PbmCapabilityProfileUpdateSpec updateSpec)
      {
         var profile = Profile(profileId?.UniqueId);
         if (_profiles.Values.Any(p => p != profile && p.Name == updateSpec.Name)) throw Fault("A storage policy named " + updateSpec.Name + " already exists.", new AlreadyExists { Name = updateSpec.Name });
         CheckRules(updateSpec.Constraints);
         profile.Name = updateSpec.Name ?? profile.Name;
         profile.Description = updateSpec.Description ?? profile.Description;
         profile.Constraints = updateSpec.Constraints ?? profile.Constraints;
         profile.LastUpdatedTime = DateTime.UtcNow;
         profile.GenerationId++;
      }

      /// <summary>Deletes each policy that exists and that no object uses; the outcomes list only the others, with their fault.</summary>
      private PbmProfileOperationOutcome[] PbmDelete(ViewBase manager, PbmProfileId[] profileId) => profileId.Select(i =>
      {
         var fault = !_profiles.TryGetValue(i.UniqueId ?? "", out var p) ? new LocalizedMethodFault { Fault = new NotFound(), LocalizedMessage = "The storage policy " + i.UniqueId + " does not exist." }
            : _associations.ContainsValue(i.UniqueId) || _defaultProfiles.ContainsValue(i.UniqueId) ? new LocalizedMethodFault { Fault = new ResourceInUse { Name = p.Name }, LocalizedMessage = "The storage policy " + p.Name + " is in use." }
            : null;
         if (fault == null) _profiles.Remove(i.UniqueId);
         return new PbmProfileOperationOutcome { ProfileId = i, Fault = fault };
      }).Where(o => o.Fault != null).ToArray();

      private PbmServerObjectRef[] PbmQueryAssociatedEntity(ViewBase manager, PbmProfileId profile, string entityType)
      {
         Profile(profile?.UniqueId);
         return _associations.Where(a => a.Value == profile.UniqueId && (entityType == null || a.Key.StartsWith(entityType + ":"))).Select(a => ServerObject(a.Key)).ToArray();
      }

      private PbmProfileId[] PbmQueryAssociatedProfile(ViewBase manager, PbmServerObjectRef entity) =>
         _associations.TryGetValue(EntityKey(entity), out var id) ? new[] { new PbmProfileId { UniqueId = id } } : new PbmProfileId[0];

      private PbmCapabilitySchema[] PbmFetchCapabilitySchema(ViewBase manager, string vendorUuid, string[] lineOfService) =>
         _schemas.Where(s => (vendorUuid == null || s.VendorInfo.VendorUuid == vendorUuid) && (lineOfService == null || lineOfService.Contains(s.LineOfService?.LineOfService))).ToArray();

      private PbmCapabilityMetadataPerCategory[] PbmFetchCapabilityMetadata(ViewBase manager, PbmProfileResourceType resourceType, string vendorUuid)
      {
         CheckResourceType(resourceType);
         return _schemas.Where(s => vendorUuid == null || s.VendorInfo.VendorUuid == vendorUuid).SelectMany(s => s.CapabilityMetadataPerCategory).ToArray();
      }

      private PbmCapabilityVendorResourceTypeInfo[] PbmFetchVendorInfo(ViewBase manager, PbmProfileResourceType resourceType)
      {
         CheckResourceType(resourceType);
         return new[]
         {
            new PbmCapabilityVendorResourceTypeInfo
            {
               ResourceType = StorageResource,
               VendorNamespaceInfo = _schemas.Select(s => new PbmCapabilityVendorNamespaceInfo { VendorInfo = s.VendorInfo, NamespaceInfo = s.NamespaceInfo }).ToArray()
            }
         };
      }

      private PbmProfileId PbmQueryDefaultRequirementProfile(ViewBase manager, PbmPlacementHub hub) =>
         _defaultProfiles.TryGetValue(Hub(hub).MoRef.Value, out var id) ? new PbmProfileId { UniqueId = id } : null;

      private PbmDefaultProfileInfo[] PbmQueryDefaultRequirementProfiles(ViewBase manager, PbmPlacementHub[] datastores) =>
         datastores.GroupBy(h => _defaultProfiles.GetValueOrDefault(Hub(h).MoRef.Value))
            .Select(g => new PbmDefaultProfileInfo { Datastores = g.ToArray(), DefaultProfile = g.Key == null ? null : Profile(g.Key) }).ToArray();

      private void PbmAssignDefaultRequirementProfile(ViewBase manager, PbmProfileId profile, PbmPlacementHub[] datastores)
      {
         if (Profile(profile?.UniqueId).ProfileCategory != "REQUIREMENT") throw Fault("Only a requirement policy can be a datastore's default.", new InvalidArgument { InvalidProperty = "profile" });
         foreach (var h in datastores) _defaultProfiles[Hub(h).MoRef.Value] = profile.UniqueId;
      }

      // PbmComplianceManager: a VM or disk complies when every datastore that holds it satisfies its policy (or the given one).
      private PbmComplianceResult[] PbmCheckCompliance(ViewBase manager, PbmServerObjectRef[] entities, PbmServerObjectRef profile) => entities.Select(e =>
      {
         var stores = Placement(e).ToList();
         var id = profile?.Key ?? _associations.GetValueOrDefault(EntityKey(e));
         var compliant = id == null || stores.All(d => Satisfies(Profile(id).Constraints, d));
         return _complianceResults[EntityKey(e)] = new PbmComplianceResult
         {
            CheckTime = DateTime.UtcNow, Entity = e, Profile = id == null ? null : new PbmProfileId { UniqueId = id }, Mismatch = !compliant,
            ComplianceStatus = id == null ? "notApplicable" : compliant ? "compliant" : "nonCompliant"
         };
      }).ToArray();

      private PbmComplianceResult[] PbmFetchComplianceResult(ViewBase manager, PbmServerObjectRef[] entities, PbmServerObjectRef profile) =>
         entities.Select(e => _complianceResults.GetValueOrDefault(EntityKey(e)) ?? new PbmComplianceResult { Entity = e, ComplianceStatus = "unknown" }).ToArray();

      // PbmPlacementSolver: the datastores that satisfy a policy.
      private PbmPlacementHub[] PbmQueryMatchingHub(ViewBase solver, PbmPlacementHub[] hubsToSearch, PbmProfileId profile) =>
         Hubs(hubsToSearch).Where(h => Satisfies(Profile(profile?.UniqueId).Constraints, Hub(h))).ToArray();

      private PbmPlacementHub[] PbmQueryMatchingHubWithSpec(ViewBase solver, PbmPlacementHub[] hubsToSearch, PbmCapabilityProfileCreateSpec createSpec)
      {
         CheckRules(createSpec.Constraints);
         return Hubs(hubsToSearch).Where(h => Satisfies(createSpec.Constraints, Hub(h))).ToArray();
      }

      /// <summary>Each hub with the source replication groups it offers when it satisfies the policy, or an error when it does not.</summary>
      private PbmPlacementCompatibilityResult[] PbmCheckCompatibility(ViewBase solver, PbmPlacementHub[] hubsToSearch, PbmProfileId profile)
      {
         var constraints = Profile(profile?.UniqueId).Constraints;
         return Hubs(hubsToSearch).Select(h => Satisfies(constraints, Hub(h))
            ? new PbmPlacementCompatibilityResult
            {
               Hub = h,
               MatchingResources = new PbmPlacementMatchingResources[] { new PbmPlacementMatchingReplicationResources { ReplicationGroup = _replicationGroups.Where(g => g.Datastore == h.HubId && g.State == "SOURCE").Select(g => g.Id).ToArray() } }
            }
            : new PbmPlacementCompatibilityResult { Hub = h, Error = new[] { new LocalizedMethodFault { Fault = new VimFault(), LocalizedMessage = "The datastore " + Hub(h).Name + " does not satisfy the storage policy." } } }).ToArray();
      }

      // PbmReplicationManager.
      private PbmQueryReplicationGroupResult[] PbmQueryReplicationGroups(ViewBase manager, PbmServerObjectRef[] entities) =>
         entities.Select(e => new PbmQueryReplicationGroupResult { Object = e, ReplicationGroupId = _replicationGroups.FirstOrDefault(g => g.Members.Contains(EntityKey(e))).Id }).ToArray();
   }
}
