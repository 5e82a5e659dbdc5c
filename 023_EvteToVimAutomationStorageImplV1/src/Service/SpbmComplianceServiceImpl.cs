/*
 * Exposes storage-policy compliance and configuration operations for virtual machines, templates,
 * hard disks and datastores on the server. Compliance calls turn inventory objects or policy
 * associations into server object references, ask the compliance manager for results and map each
 * result back through a helper. Configuration reads build per-entity configuration objects from
 * server views and associated policies. Setting or resetting policies reconfigures the owning VM,
 * polls the resulting task once a second and then re-reads the affected entities. Most per-entity
 * problems go to the core error service and the entity is skipped, so a returned sequence can be
 * shorter than its input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using EvteTo.Spbm.Views;
using Vim = EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Storage.Impl.V1.Spbm;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Util10;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
    /// <summary>
    /// Implements the compliance service on top of one storage client and the two policy managers
    /// given at construction; it keeps no other state between calls.
    /// </summary>
    internal class SpbmComplianceServiceImpl : SpbmComplianceService
    {
        /// <summary>
        /// Supplies the error service, the connection id, view lookups and the profile and
        /// placement-solver services used throughout.
        /// </summary>
        private readonly StorageClientImpl _client;
        /// <summary>
        /// Serves only the compliance check and fetch calls; the profile manager is used only to
        /// list the entities associated with a policy.
        /// </summary>
        private readonly PbmComplianceManager _complianceManager;
        private readonly PbmProfileProfileManager _profileManager;

        /// <summary>
        /// Stores the three references as given, with no null checks.
        /// </summary>
        public SpbmComplianceServiceImpl(StorageClientImpl client, PbmComplianceManager complianceManager, PbmProfileProfileManager profileManager)
        {
            _client = client;
            _complianceManager = complianceManager;
            _profileManager = profileManager;
        }

        /// <summary>
        /// Runs as an iterator, so conversion, the server call and any converted exception all
        /// happen on the first enumeration, not when the method is called. Results keep the
        /// server's order, not necessarily the input order.
        /// </summary>
        public IEnumerable<SpbmEntityConfigurationInterop> CheckCompliance(VIObject[] entities)
        {
            var serverObjRefs = new List<PbmServerObjectRef>();
            foreach (var entity in entities)
            {
                // Every entity becomes one server object reference, and all of them are sent to
                // the server in a single call.
                var serverObjRef = PbmProxyObjectHelper.GetProxyFromServerObject(entity);
                serverObjRefs.Add(serverObjRef);
            }

            PbmComplianceResult[] result;
            try
            {
                result = _complianceManager.PbmCheckCompliance(serverObjRefs.ToArray(), null);
            }
            catch (Exception srvEx)
            {
                // Any failure of the server call is rethrown as the error the client's error
                // service builds under this resource key, so callers see one error type.
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_SpbmComplianceServiceImpl_CheckCompliance_ViError", srvEx);
            }

            // A null result array is treated the same as no results and yields an empty sequence.
            if (result == null)
            {
                yield break;
            }

            foreach (var complianceResult in result)
            {
                // Results the helper cannot map come back as null and are dropped, so the output
                // can hold fewer items than there were results.
                var config = PbmProxyObjectHelper.GetComplianceResultFromProxy(_client, complianceResult);
                if (config == null)
                {
                    continue;
                }
                yield return config;
            }
        }

        /// <summary>
        /// Checks compliance for every entity associated with the given policies in one server
        /// call. A null array yields nothing, while an empty array still makes a check with zero
        /// references. Entities associated with more than one requested policy are added once per
        /// policy, since no duplicates are removed.
        /// </summary>
        public IEnumerable<SpbmEntityConfigurationInterop> CheckCompliance(SpbmStoragePolicy[] policy)
        {
            if (policy == null)
            {
                yield break;
            }

            PbmComplianceResult[] result;
            try
            {
                var serverObjRefs = new List<PbmServerObjectRef>();
                foreach (var storagePolicy in policy)
                {
                    // The policy's Id is passed to the server as the profile's unique id.
                    var profileId = new PbmProfileId()
                    {
                        UniqueId = storagePolicy.Id
                    };

                    // One association query is made per policy before the single compliance check
                    // that covers all of them.
                    var associatedEntities = _profileManager.PbmQueryAssociatedEntity(profileId, null);

                    foreach (var associatedEntity in associatedEntities)
                    {
                        serverObjRefs.Add(associatedEntity);
                    }
                }

                result = _complianceManager.PbmCheckCompliance(serverObjRefs.ToArray(), null);
            }
            catch (Exception srvEx)
            {
                // The try covers the association queries as well as the check, so a failure on any
                // one policy aborts the whole call and nothing is yielded.
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_SpbmComplianceServiceImpl_CheckCompliance_ViError", srvEx);
            }

            if (result == null)
            {
                yield break;
            }

            foreach (var complianceResult in result)
            {
                var config = PbmProxyObjectHelper.GetComplianceResultFromProxy(_client, complianceResult);
                if (config == null)
                {
                    continue;
                }
                yield return config;
            }
        }

        /// <summary>
        /// Mirrors the entity overload of CheckCompliance, but calls PbmFetchComplianceResult
        /// instead of PbmCheckCompliance and uses its own error key. Like that method it is lazy,
        /// drops results the helper cannot map and yields nothing for a null result.
        /// </summary>
        public IEnumerable<SpbmEntityConfigurationInterop> FetchComplianceResult(VIObject[] entities)
        {
            var serverObjRefs = new List<PbmServerObjectRef>();
            foreach (var entity in entities)
            {
                var serverObjRef = PbmProxyObjectHelper.GetProxyFromServerObject(entity);
                serverObjRefs.Add(serverObjRef);
            }

            PbmComplianceResult[] result;
            try
            {
                result = _complianceManager.PbmFetchComplianceResult(serverObjRefs.ToArray(), null);
            }
            catch (Exception srvEx)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_SpbmComplianceServiceImpl_FetchComplianceResult_ViError", srvEx);
            }

            if (result == null)
            {
                yield break;
            }

            foreach (var complianceResult in result)
            {
                var config = PbmProxyObjectHelper.GetComplianceResultFromProxy(_client, complianceResult);
                if (config == null)
                {
                    continue;
                }
                yield return config;
            }
        }

        /// <summary>
        /// Builds a configuration object per entity from its server view and associated policy.
        /// Datastores get a datastore configuration with their default policy, while VMs, templates
        /// and hard disks get a status of unknown and pass checkNow on to the object. Entities
        /// whose server object cannot be read are reported and skipped, and entities of any other
        /// type yield nothing.
        /// </summary>
        public IEnumerable<SpbmEntityConfigurationInterop> GetEntityConfiguration(VIObject[] entities, bool checkNow)
        {
            foreach (var entity in entities)
            {
                // Stays -1 for entities that are not hard disks; only the hard-disk branch below
                // reads it.
                var diskKey = -1;
                string entityId;
                if (entity is HardDisk)
                {
                    // A hard-disk Id is its parent's Id plus "/" and the device key: for "P/2000",
                    // entityId becomes "P" and diskKey 2000. An Id without "/" makes Remove throw,
                    // and a non-numeric tail makes int.Parse throw.
                    var endIndex = entity.Id.LastIndexOf('/');
                    entityId = entity.Id.Remove(endIndex);
                    diskKey = int.Parse(entity.Id.Substring(endIndex + 1));
                }
                else
                {
                    entityId = entity.Id;
                }

                // Splits the Id into the managed-object type and value needed to address the
                // object on the server.
                MoHelper.GetTypeAndValueById(entityId, out string type, out string mobId);

                var viObjMor = new Vim.ManagedObjectReference()
                {
                    Type = type,
                    Value = mobId,
                };

                if (entity is Datastore)
                {
                    try
                    {
                        // Only the "name" property is requested; the view is fetched just to prove
                        // the datastore exists, and any exception counts as a missing datastore.
                        var datastoreView = (Vim.Datastore)_client.StorageVimClient.GetView(viObjMor, new[] { "name" });
                    }
                    catch (Exception)
                    {
                        var stringFormat = Strings.Spbm_Impl_ComplianceServiceImpl_DatastoreDoesNotExist;
                        var e = new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_DatastoreDoesNotExist", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, entity.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                        continue;
                    }
                    var datastore = entity as DatastoreInterop;
                    // The datastore's default policy is read from the profile service, not from
                    // the compliance manager.
                    var storagePolicy = _client.SpbmProfileService.GetDatastoreDefaultStoragePolicy(datastore);

                    yield return new SpbmDatastoreConfigurationImpl(_client, datastore, storagePolicy);
                    continue;
                }

                Vim.VirtualMachine vmView;
                try
                {
                    // The full view is loaded (null property list) because the hard-disk branch
                    // below searches its hardware devices.
                    vmView = (Vim.VirtualMachine)_client.StorageVimClient.GetView(viObjMor, null);
                }
                catch (Exception)
                {
                    // VirtualMachine entities get the VM-missing text, all others the parent-VM
                    // text; both use the same error id.
                    string stringFormat = entity is VirtualMachine ?
                          Strings.Spbm_Impl_ComplianceServiceImpl_VMDoesNotExist :
                          Strings.Spbm_Impl_ComplianceServiceImpl_ParentVMOfHDDoesNotExist;
                    var e = new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_VMDoesNotExist", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, entity.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                    continue;
                }

                // The associated policy is looked up only after the view proved the object exists,
                // so missing entities cost no policy query.
                var storagePol = _client.SpbmProfileService.GetAssociatedStoragePolicy(entity);

                if (entity is VirtualMachine)
                {
                    yield return new SpbmVMConfigurationImpl(_client, checkNow, null,
                        SpbmComplianceStatusType.unknown, entity as VirtualMachine, storagePol);
                }
                else if (entity is Template)
                {
                    yield return new SpbmTemplateConfigurationImpl(_client, checkNow, null,
                        SpbmComplianceStatusType.unknown, entity as Template, storagePol);
                }
                else if (entity is HardDisk)
                {
                    // The disk is located by device Key among the VM's hardware devices;
                    // Array.Find returns null when no device has that key.
                    var hdd = Array.Find(vmView.Config.Hardware.Device, p => p.Key == diskKey);
                    if (hdd == null)
                    {
                        // A parent VM that exists but lacks the disk is reported with both the
                        // disk and VM names, and that disk is skipped.
                        var stringFormat = Strings.Spbm_Impl_ComplianceServiceImpl_HDDoesNotExist;
                        var e = new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_HDDoesNotExist", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, entity.Name, vmView.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                        continue;
                    }
                    yield return new SpbmHardDiskConfigurationImpl(_client, checkNow, null,
                        SpbmComplianceStatusType.unknown, entity as HardDisk, storagePol);
                }
            }
        }

        /// <summary>
        /// Lists configurations for every entity associated with the given policies, or with all
        /// policies when none are given. The two flags pick an entity-type filter: vmsOnly alone
        /// gives "virtualMachine", hardDisksOnly alone gives "virtualDiskId", and both or neither
        /// give no filter. Each result carries the policy it was found under.
        /// </summary>
        public IEnumerable<SpbmEntityConfigurationInterop> GetEntityConfiguration(SpbmStoragePolicy[] policy, bool checkNow, bool vmsOnly, bool hardDisksOnly)
        {
            string entityType;
            if (vmsOnly && !hardDisksOnly)
            {
                entityType = "virtualMachine";
            }
            else if (!vmsOnly && hardDisksOnly)
            {
                entityType = "virtualDiskId";
            }
            else
            {
                //if both are false or both are true, get both VMs and hard disks
                entityType = null;
            }

            IEnumerable<SpbmStoragePolicyInterop> pol;
            // A null or empty policy array means all policies, fetched from the profile service.
            if (policy == null || policy.Length == 0)
            {
                pol = _client.SpbmProfileService.GetStoragePolicy(true, false, null, null, null, null);
            }
            else
            {
                var policies = new List<SpbmStoragePolicyInterop>();
                // All known policy ids are fetched once, and each requested policy is then matched
                // by a linear scan over them.
                var allPolicyIds = _client.SpbmProfileService.GetStoragePolicyId(null);
                foreach (var storagePolicy in policy)
                {
                    var isPolicyValid = false;
                    foreach (var policyId in allPolicyIds)
                    {
                        if (policyId != storagePolicy.Id)
                            continue;

                        isPolicyValid = true;
                        break;
                    }

                    // A requested policy whose Id is not among the known ids is reported by Name
                    // and skipped; the remaining policies are still processed.
                    if (!isPolicyValid)
                    {
                        var stringFormat = Strings.Spbm_Impl_ComplianceServiceImpl_PolicyDoesNotExist;
                        var e = new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_PolicyDoesNotExist", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, storagePolicy.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                        continue;
                    }

                    // The cast requires every requested policy to be a SpbmStoragePolicyInterop;
                    // any other implementation throws InvalidCastException here.
                    policies.Add((SpbmStoragePolicyInterop)storagePolicy);
                }
                pol = policies;
            }

            foreach (var p in pol)
            {
                // A null entityType asks for associated entities of every type.
                var assocVms = _client.SpbmProfileService.GetAssociatedEntity(p.Id, entityType);
                foreach (var entity in assocVms)
                {
                    // Checks run in the order VM, hard disk, template; associated entities of any
                    // other type yield nothing.
                    if (entity is VirtualMachine)
                    {
                        yield return new SpbmVMConfigurationImpl(_client, checkNow, null,
                            SpbmComplianceStatusType.unknown, entity as VirtualMachine, p);
                        continue;
                    }

                    if (entity is HardDisk)
                    {
                        yield return new SpbmHardDiskConfigurationImpl(_client, checkNow, null,
                            SpbmComplianceStatusType.unknown, entity as HardDisk, p);
                        continue;
                    }

                    if (entity is Template)
                    {
                        yield return new SpbmTemplateConfigurationImpl(_client, checkNow, null,
                            SpbmComplianceStatusType.unknown, entity as Template, p);
                        continue;
                    }
                }
            }
        }


        /// <summary>
        /// Unlike the other public methods this one is not an iterator, so the datastore checks and
        /// the policy change run when it is called; only the returned re-read sequence is lazy.
        /// </summary>
        public IEnumerable<SpbmEntityConfigurationInterop> SetDatastoreConfiguration(SpbmEntityConfiguration[] configuration, SpbmStoragePolicy storagePolicy)
        {
            var datastores = new List<StorageResourceInterop>();
            foreach (var config in configuration)
            {
                // Every configuration's entity must be a DatastoreInterop; for anything else the
                // as cast gives null and reading d.Id throws.
                var d = config.Entity as DatastoreInterop;

                MoHelper.GetTypeAndValueById(d.Id, out var type, out var mobId);
                var morVim = new Vim.ManagedObjectReference()
                {
                    Type = type,
                    Value = mobId
                };

                try
                {
                    // Only the "name" property is fetched, as a check that the datastore exists;
                    // datastores that pass are collected for the policy change.
                    var datastoreView = (Vim.Datastore)_client.StorageVimClient.GetView(morVim, new[] { "name" });
                    datastores.Add(d);
                }
                catch (Exception)
                {
                    // A missing datastore is reported and left out, and the policy is still
                    // applied to the rest.
                    var stringFormat = Strings.Spbm_Impl_ComplianceServiceImpl_DatastoreDoesNotExist;
                    var e = new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_DatastoreDoesNotExist", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, config.Entity.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                }
            }

            var vimDatastores = datastores.ToArray();

            // The policy reaches the profile service as a SpbmStoragePolicyInterop, or as null if
            // it is another type.
            _client.SpbmProfileService.SetDatastoreDefaultStoragePolicy(storagePolicy as SpbmStoragePolicyInterop, vimDatastores);

            // The datastores that passed are read back with checkNow false, so the caller sees
            // their configuration after the change.
            return GetEntityConfiguration(vimDatastores, false);
        }

        /// <summary>
        /// Returns the policy currently associated with the entity, by building its configuration
        /// and reading StoragePolicy. Only VM and hard-disk configurations supply a policy. If the
        /// entity cannot be read, the configuration read has already reported it and null is
        /// returned with no second report. Otherwise a missing policy is reported as a replication
        /// group without a policy, and null is returned.
        /// </summary>
        private SpbmStoragePolicy GetPolicyFromEntityConfiguration(SpbmEntityConfiguration configuration)
        {
            // FirstOrDefault enumerates just far enough to build one configuration, so only this
            // entity's server lookups run.
            var response = GetEntityConfiguration(new[] { configuration.Entity }, false).FirstOrDefault() as SpbmEntityConfigurationInterop;
            if(response == null)
            {
                return null;
            }

            SpbmStoragePolicy policy = null;

            var vmConfig = response as SpbmVMConfiguration;
            if(vmConfig != null)
            {
                policy = vmConfig.StoragePolicy;
            }
            else
            {
                var vdiskConfig = response as SpbmHardDiskConfiguration;
                if(vdiskConfig != null)
                {
                    policy = vdiskConfig.StoragePolicy;
                }
            }

            if (policy == null)
            {
                var stringFormat = Strings.StorageImpl_ComplianceServiceImpl_ReplicationGroupWithoutPolicy;
                var e = new VimException.VimException("StorageImpl_ComplianceServiceImpl_ReplicationGroupWithoutPolicy", VimException.ErrorCategory.InvalidOperation, string.Format(stringFormat, response.Entity.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                return null;
            }

            return policy;
        }

        /// <summary>
        /// Groups the configurations by parent VM and, for each VM in turn, applies the policy with
        /// a replication group chosen by the placement solver for each entity. Work is lazy: each
        /// VM is reconfigured only when enumeration reaches it, so stopping early leaves later VMs
        /// unchanged.
        /// </summary>
        public IEnumerable<SpbmEntityConfigurationInterop> SetEntityConfigurationForAutoRg(SpbmEntityConfiguration[] spbmEntityConfiguration, SpbmStoragePolicy storagePolicy)
        {
            var vmToConfigurationMap = CreateVmToEntityConfigurationMap(spbmEntityConfiguration);

            foreach (var pair in vmToConfigurationMap)
            {
                var configs = pair.Value;
                foreach (var output in SetPolicyToVmAndDisksForAutoRG(pair.Key, configs, storagePolicy))
                {
                    yield return output;
                }
            }
        }

        /// <summary>
        /// Asks the placement solver for an automatic replication group for one entity under the
        /// given policy and the supplied datastores. A null answer is reported, using the
        /// configuration's string form in the message, and null is returned; callers then put a
        /// null replication spec into the profile.
        /// </summary>
        private Vim.ReplicationSpec GetAutoReplicationGroupSpec(SpbmEntityConfiguration configuration, SpbmStoragePolicy policy, DatastoreInterop[] allDatastores)
        {
            Vim.ReplicationSpec result = _client.SpbmPlacementSolverService.GetAutoReplicationGroupSpec(configuration, policy, allDatastores);

            if (result == null)
            {
                var stringFormat = Strings.StorageImpl_ComplianceServiceImpl_NoAutoReplicationGroupFound;
                var e = new VimException.VimException("StorageImpl_ComplianceServiceImpl_NoAutoReplicationGroupFound", VimException.ErrorCategory.InvalidOperation, string.Format(stringFormat, configuration), VimException.VimExceptionSeverity.Recoverable, null, null);
                CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                return null;
            }
            return result;
        }

        /// <summary>
        /// Clears the policy of each entity by applying an empty profile spec, with one reconfigure
        /// and one task wait per configuration. Because this is an iterator, the null check on the
        /// array throws only on the first enumeration, not at the call.
        /// </summary>
        public IEnumerable<SpbmEntityConfigurationInterop> ResetEntityConfiguration(SpbmEntityConfiguration[] configurations)
        {
            if (configurations == null)
            {
                throw new ArgumentNullException("configurations");
            }

            // One empty spec instance is shared by every reconfigure in the loop.
            var emptyProfileSpec = new Vim.VirtualMachineEmptyProfileSpec();
            foreach(var configuration in configurations)
            {
                // C# does not allow yield return inside a try that has a catch, so the result is
                // captured here and yielded after the try.
                SpbmEntityConfigurationInterop output = null;
                try
                {
                    output = SetProfileSpecToEntity(configuration, emptyProfileSpec);
                }
                catch(VimException.VimException e)
                {
                    // Only VimException.VimException failures are reported and skipped; any other
                    // exception type ends the enumeration.
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                    continue;
                }

                yield return output;
            }

            yield break;
        }

        /// <summary>
        /// Groups configurations by parent VM and applies the policy to each VM and its disks in
        /// one reconfigure per VM, optionally placing them in an explicit replication group. With a
        /// null policy, each entity keeps its current policy and only the replication group is
        /// attached. Like the auto variant it is lazy, reconfiguring VMs as enumeration reaches
        /// them.
        /// </summary>
        public IEnumerable<SpbmEntityConfigurationInterop> SetEntityConfiguration(SpbmEntityConfiguration[] configurations, SpbmStoragePolicy storagePolicy, SpbmReplicationGroup replicationGroup = null)
        {
            var vmToConfigurationMap = CreateVmToEntityConfigurationMap(configurations);

            Vim.ReplicationSpec replicationSpec = null;
            if(replicationGroup != null)
            {
                // The group Id is split at its last "/": for "F/D", the fault domain id is "F" and
                // the device group id is "D". An Id without "/" makes Substring throw.
                var index = replicationGroup.Id.LastIndexOf('/');
                var faultDomainId = replicationGroup.Id.Substring(0, index);
                var deviceGroupId = replicationGroup.Id.Substring(index + 1);
                // One spec instance is built here and shared by every VM and disk profile in this
                // call.
                replicationSpec = new Vim.ReplicationSpec()
                {
                    ReplicationGroupId = new Vim.ReplicationGroupId()
                    {
                        DeviceGroupId = new Vim.DeviceGroupId()
                        {
                            Id = deviceGroupId,
                        },
                        FaultDomainId = new Vim.FaultDomainId()
                        {
                            Id = faultDomainId,
                        }
                    }
                };
            }

            foreach (var pair in vmToConfigurationMap)
            {
                var configs = pair.Value;
                foreach (var output in SetPolicyToVmAndDisks(pair.Key, configs, storagePolicy, replicationSpec))
                {
                    yield return output;
                }
            }
        }

        /// <summary>
        /// Builds one reconfigure spec for a VM from all of its configurations: the VM profile goes
        /// in VmProfile and each disk becomes an edit device change. After the single reconfigure
        /// it re-reads only the entities that made it into the spec. Configurations that are not
        /// VirtualMachine go to the hard-disk branch.
        /// </summary>
        private IEnumerable<SpbmEntityConfigurationInterop> SetPolicyToVmAndDisks(string vmId, List<SpbmEntityConfiguration> configs, SpbmStoragePolicy policy, Vim.ReplicationSpec replicationSpec)
        {
            MoHelper.GetTypeAndValueById(vmId, out string type, out string mobId);
            var viObjMor = new Vim.ManagedObjectReference()
            {
                Type = type,
                Value = mobId
            };

            Vim.VirtualMachine vmView = null;
            try
            {
                // A failed lookup is not reported here; vmView stays null so that each
                // configuration below can report its own entity by name.
                vmView = (Vim.VirtualMachine)_client.StorageVimClient.GetView(viObjMor);
            }
            catch (Exception)
            {
                vmView = null;
            }

            var sourceConfig = new Vim.VirtualMachineConfigSpec();
            var hardDiskConfigs = new List<Vim.VirtualDiskConfigSpec>();
            var outputs = new List<VIObject>();

            foreach (SpbmEntityConfiguration config in configs)
            {
                if (config.Entity is VirtualMachine)
                {
                    // With no VM view, this configuration is reported and skipped; every other
                    // configuration of the same VM fails the same way.
                    if (vmView == null)
                    {
                        var stringFormat = Strings.Spbm_Impl_ComplianceServiceImpl_VMDoesNotExist;
                        var e = new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_VMDoesNotExist", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, config.Entity.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                        continue;
                    }

                    Vim.VirtualMachineDefinedProfileSpec profileSpec = null;
                    // An explicit policy takes priority and gets the replication spec only when
                    // one was given; with no policy, the entity's current policy is looked up and
                    // paired with the (possibly null) replication spec.
                    if (policy != null)
                    {
                        profileSpec = new Vim.VirtualMachineDefinedProfileSpec
                        {
                            ProfileId = policy.Id
                        };

                        if(replicationSpec != null)
                        {
                            profileSpec.ReplicationSpec = replicationSpec;
                        }
                    }
                    else
                    {
                        var configPolicy = GetPolicyFromEntityConfiguration(config);
                        if (configPolicy != null)
                        {
                            profileSpec = new Vim.VirtualMachineDefinedProfileSpec
                            {
                                ProfileId = configPolicy.Id,
                                ReplicationSpec = replicationSpec
                            };
                        }
                        else
                        {
                            // An entity with no current policy cannot join a replication group, so
                            // it is reported and left out of the spec.
                            var stringFormat = Strings.Spbm_Impl_ComplianceServiceImpl_CannotAssignVMToReplicationGroup;
                            var e = new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_CannotAssignVMToReplicationGroup", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, config.Entity.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                            CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                            continue;
                        }
                    }

                    if (profileSpec != null)
                    {
                        // VmProfile is overwritten rather than appended, so if one VM appears in
                        // several configurations the last one's profile is applied, although each
                        // is added to outputs.
                        sourceConfig.VmProfile = new[] { profileSpec };
                        outputs.Add(config.Entity);
                    }
                }
                else
                {
                    var diskKey = -1;
                    //VM Hard Disk
                    if (vmView == null)
                    {
                        var stringFormat = Strings.Spbm_Impl_ComplianceServiceImpl_ParentVMOfHDDoesNotExist;
                        var e = new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_VMDoesNotExist", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, config.Entity.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                        continue;
                    }

                    var endIndex = config.Entity.Id.LastIndexOf('/');
                    // The device key is the text after the last "/" of the disk Id, parsed as an
                    // int; a non-numeric tail throws FormatException.
                    diskKey = int.Parse(config.Entity.Id.Substring(endIndex + 1));
                    var hdd = Array.Find(vmView.Config.Hardware.Device, p => p.Key == diskKey);
                    if (hdd == null)
                    {
                        var stringFormat = Strings.Spbm_Impl_ComplianceServiceImpl_HDDoesNotExist;
                        var e = new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_HDDoesNotExist", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, config.Entity.Name, vmView.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                        continue;
                    }

                    Vim.VirtualMachineDefinedProfileSpec profileSpec = null;
                    if (policy != null)
                    {
                        profileSpec = new Vim.VirtualMachineDefinedProfileSpec
                        {
                            ProfileId = policy.Id
                        };

                        if(replicationSpec != null)
                        {
                            profileSpec.ReplicationSpec = replicationSpec;
                        }
                    }
                    else
                    {
                        var configPolicy = GetPolicyFromEntityConfiguration(config);
                        if (configPolicy != null)
                        {
                            profileSpec = new Vim.VirtualMachineDefinedProfileSpec
                            {
                                ProfileId = configPolicy.Id,
                                ReplicationSpec = replicationSpec
                            };
                        }
                        else
                        {
                            var stringFormat = Strings.Spbm_Impl_ComplianceServiceImpl_CannotAssignHardDiskToReplicationGroup;
                            var e = new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_CannotAssignHardDiskToReplicationGroup", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, vmView.Name, config.Entity.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                            CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                            continue;
                        }
                    }

                    if (profileSpec != null)
                    {
                        // The existing disk device is edited in place with the new profile; no
                        // device is added or removed.
                        var changeSpec = new Vim.VirtualDiskConfigSpec()
                        {
                            Device = hdd,
                            Profile = new[] { profileSpec },
                            Operation = Vim.VirtualDeviceConfigSpecOperation.edit,
                        };
                        hardDiskConfigs.Add(changeSpec);

                        outputs.Add(config.Entity);
                    }
                }
            }

            // When no VM profile and no disk change survived the checks, no reconfigure is made
            // and nothing is yielded for this VM.
            if (sourceConfig.VmProfile == null && hardDiskConfigs.Count == 0)
            {
                yield break;
            }

            sourceConfig.DeviceChange = hardDiskConfigs.ToArray();
            // One reconfigure carries the VM profile and all disk changes together; a failed task
            // throws ViError and ends the enumeration.
            UpdateVMProfileSpec(vmView, sourceConfig);

            // Re-read with checkNow true, covering only the entities that were put into the spec.
            var result = GetEntityConfiguration(outputs.ToArray(), true);
            foreach (var output in result)
            {
                yield return output;
            }
        }

        /// <summary>
        /// Works like SetPolicyToVmAndDisks, but each VM and disk profile gets its own replication
        /// spec from the placement solver rather than one shared spec. The datastore list for the
        /// solver is fetched once per VM. A set of fault-domain ids guards the VM profiles so that
        /// they all resolve to a single fault domain.
        /// </summary>
        private IEnumerable<SpbmEntityConfigurationInterop> SetPolicyToVmAndDisksForAutoRG(string vmId, List<SpbmEntityConfiguration> configs, SpbmStoragePolicy policy)
        {
            MoHelper.GetTypeAndValueById(vmId, out string type, out string mobId);
            var viObjMor = new Vim.ManagedObjectReference()
            {
                Type = type,
                Value = mobId
            };

            Vim.VirtualMachine vmView = null;
            try
            {
                vmView = (Vim.VirtualMachine)_client.StorageVimClient.GetView(viObjMor);
            }
            catch (Exception)
            {
                vmView = null;
            }

            var sourceConfig = new Vim.VirtualMachineConfigSpec();
            var hardDiskConfigs = new List<Vim.VirtualDiskConfigSpec>();
            // Fetched once here and passed to every solver call for this VM's entities.
            var allDatastores = _client.VIClient.StorageService.GetDatastore(null, null, null, true);
            // Filled only in the VM branch, so disk replication specs are never checked against
            // it.
            HashSet<string> faultDomainIds = new HashSet<string>();
            var outputs = new List<VIObject>();

            foreach (SpbmEntityConfiguration config in configs)
            {
                if (config.Entity is VirtualMachine)
                {
                    if (vmView == null)
                    {
                        var stringFormat = Strings.Spbm_Impl_ComplianceServiceImpl_VMDoesNotExist;
                        var e = new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_VMDoesNotExist", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, config.Entity.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                        continue;
                    }

                    Vim.VirtualMachineDefinedProfileSpec profileSpec = null;
                    Vim.ReplicationSpec replicationSpec = null;
                    if (policy != null)
                    {
                        profileSpec = new Vim.VirtualMachineDefinedProfileSpec
                        {
                            ProfileId = policy.Id
                        };

                        // The solver may return null; the profile is then still applied, just
                        // without a replication group.
                        replicationSpec = GetAutoReplicationGroupSpec(config, policy, allDatastores);
                        profileSpec.ReplicationSpec = replicationSpec;
                    }
                    else
                    {
                        var configPolicy = GetPolicyFromEntityConfiguration(config);
                        if (configPolicy != null)
                        {
                            replicationSpec = GetAutoReplicationGroupSpec(config, configPolicy, allDatastores);
                            profileSpec = new Vim.VirtualMachineDefinedProfileSpec
                            {
                                ProfileId = configPolicy.Id,
                                ReplicationSpec = replicationSpec
                            };
                        }
                        else
                        {
                            var stringFormat = Strings.Spbm_Impl_ComplianceServiceImpl_CannotAssignVMToReplicationGroup;
                            var e = new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_CannotAssignVMToReplicationGroup", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, config.Entity.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                            CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                            continue;
                        }
                    }

                    if (replicationSpec != null)
                    {
                        // Assumes the solver's spec always carries a replication group id with a
                        // fault domain. For example, a first VM configuration in domain "A" gives
                        // a count of 1 and passes. A second one in "B" raises the count to 2 and
                        // is skipped, and since "B" stays in the set, any later VM configuration
                        // is skipped too, even one in "A".
                        faultDomainIds.Add(replicationSpec.ReplicationGroupId.FaultDomainId.Id);
                        if (faultDomainIds.Count > 1)
                        {
                            var stringFormat = Strings.Spbm_Impl_ComplianceServiceImpl_CannotAssignVMToReplicationGroup;
                            var e = new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_CannotAssignVMToReplicationGroup", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, config.Entity.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                            CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                            continue;
                        }
                    }

                    if (profileSpec != null)
                    {
                        sourceConfig.VmProfile = new[] { profileSpec };
                        outputs.Add(config.Entity);
                    }
                }
                else
                {
                    var diskKey = -1;
                    //VM Hard Disk
                    if (vmView == null)
                    {
                        var stringFormat = Strings.Spbm_Impl_ComplianceServiceImpl_ParentVMOfHDDoesNotExist;
                        var e = new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_VMDoesNotExist", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, config.Entity.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                        continue;
                    }

                    var endIndex = config.Entity.Id.LastIndexOf('/');
                    diskKey = int.Parse(config.Entity.Id.Substring(endIndex + 1));
                    var hdd = Array.Find(vmView.Config.Hardware.Device, p => p.Key == diskKey);
                    if (hdd == null)
                    {
                        var stringFormat = Strings.Spbm_Impl_ComplianceServiceImpl_HDDoesNotExist;
                        var e = new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_HDDoesNotExist", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, config.Entity.Name, vmView.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                        continue;
                    }

                    Vim.VirtualMachineDefinedProfileSpec profileSpec = null;
                    if (policy != null)
                    {
                        // The solver is called separately for each disk, so disks of one VM can
                        // end up with different replication groups.
                        profileSpec = new Vim.VirtualMachineDefinedProfileSpec
                        {
                            ProfileId = policy.Id,
                            ReplicationSpec =  GetAutoReplicationGroupSpec(config, policy, allDatastores),
                        };
                    }
                    else
                    {
                        var configPolicy = GetPolicyFromEntityConfiguration(config);
                        if (configPolicy != null)
                        {
                            profileSpec = new Vim.VirtualMachineDefinedProfileSpec
                            {
                                ProfileId = configPolicy.Id,
                                ReplicationSpec = GetAutoReplicationGroupSpec(config, configPolicy, allDatastores),
                            };
                        }
                        else
                        {
                            var stringFormat = Strings.Spbm_Impl_ComplianceServiceImpl_CannotAssignHardDiskToReplicationGroup;
                            var e = new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_CannotAssignHardDiskToReplicationGroup", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, vmView.Name, config.Entity.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                            CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                            continue;
                        }
                    }

                    if(profileSpec != null)
                    {
                        var changeSpec = new Vim.VirtualDiskConfigSpec()
                        {
                            Device = hdd,
                            Profile = new[] { profileSpec },
                            Operation = Vim.VirtualDeviceConfigSpecOperation.edit,
                        };
                        hardDiskConfigs.Add(changeSpec);

                        outputs.Add(config.Entity);
                    }
                }
            }

            if (sourceConfig.VmProfile == null && hardDiskConfigs.Count == 0)
            {
                yield break;
            }

            sourceConfig.DeviceChange = hardDiskConfigs.ToArray();
            // As in the non-auto path, one reconfigure covers the VM and all its disks, and a
            // failed task throws ViError.
            UpdateVMProfileSpec(vmView, sourceConfig);

            var result = GetEntityConfiguration(outputs.ToArray(), true);
            foreach (var output in result)
            {
                yield return output;
            }
        }

        /// <summary>
        /// Starts a reconfigure task for the VM and blocks until the task reports success or error,
        /// reading its state once a second. There is no timeout, so a task that never reaches
        /// either state keeps this loop running. On error it throws ViError with the task's message
        /// and the connection id.
        /// </summary>
        private void UpdateVMProfileSpec(Vim.VirtualMachine vmView, Vim.VirtualMachineConfigSpec vmSpec)
        {
            var task = vmView.ReconfigVM_Task(vmSpec);

            Vim.Task taskView;
            do
            {
                //perform task completion check every second
                taskView = (Vim.Task)_client.StorageVimClient.GetView(task);
                // The sleep follows the state read, so every call waits at least one second even
                // when the task has already finished.
                Thread.Sleep(1000);
            } while (taskView.Info.State != Vim.TaskInfoState.success && taskView.Info.State != Vim.TaskInfoState.error);

            if (taskView.Info.State == Vim.TaskInfoState.error)
            {
                // The localized message gets each non-null fault message appended with a number:
                // "Failed." with messages "x" and "y" becomes "Failed. Reason 1: x Reason 2: y".
                // Null items use no number.
                var msg = taskView.Info.Error.LocalizedMessage;
                if (taskView.Info.Error.Fault != null && taskView.Info.Error.Fault.FaultMessage != null)
                {
                    int reasonNum = 0;
                    foreach (var item in taskView.Info.Error.Fault.FaultMessage)
                    {
                        if (item != null)
                        {
                            msg = string.Format("{0} Reason {1}: {2}", msg, ++reasonNum, item.Message);
                        }
                    }
                }

                throw new VimException.ViError("Spbm_Impl_ComplianceServiceImpl_ErrorSettingEntityConfiguration",
                    VimException.ErrorCategory.InvalidArgument, msg,
                    VimException.VimExceptionSeverity.Recoverable, null, null, null,
                    _client.VIClient.ConnectionId);
            }
        }

        /// <summary>
        /// Applies one profile spec to a single VM or hard disk with its own reconfigure and task
        /// wait, then returns that entity's fresh configuration. Unlike the batch paths, a missing
        /// VM or disk is thrown as VimException.VimException rather than reported.
        /// ResetEntityConfiguration catches that exception.
        /// </summary>
        private SpbmEntityConfigurationInterop SetProfileSpecToEntity(SpbmEntityConfiguration configuration, Vim.VirtualMachineProfileSpec profileSpec)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException("configuration");
            }

            var isVm = configuration.Entity is VirtualMachine;
            var isHardDisk = configuration.Entity is HardDisk;

            // Both specs are prepared up front; a VM entity uses only VmProfile, a disk only the
            // device change.
            var sourceConfig = new Vim.VirtualMachineConfigSpec
            {
                VmProfile = new[] { profileSpec }
            };

            var hardDiskConfig = new Vim.VirtualDiskConfigSpec
            {
                Profile = new[] { profileSpec },
                Operation = Vim.VirtualDeviceConfigSpecOperation.edit
            };

            var entityId = configuration.Entity.Id;
            // A VM is reconfigured through its own Id, while a disk's parent VM Id is its Id with
            // the last "/" segment removed.
            var vmId = entityId;
            Vim.VirtualMachineConfigSpec hardDiskChange = null;
            if (isHardDisk)
            {
                var endIndex = entityId.LastIndexOf('/');
                vmId = entityId.Remove(endIndex);
            }

            MoHelper.GetTypeAndValueById(vmId, out string type, out string mobId);
            var vm = new Vim.ManagedObjectReference()
            {
                Type = type,
                Value = mobId
            };

            Vim.VirtualMachine view;
            try
            {
                view = (Vim.VirtualMachine)_client.StorageVimClient.GetView(vm);
            }
            catch (Exception)
            {
                // The VM-missing text is used for VM entities and the parent-VM text for
                // everything else; the error id is the same for both.
                string stringFormat = isVm ?
                          Strings.Spbm_Impl_ComplianceServiceImpl_VMDoesNotExist :
                          Strings.Spbm_Impl_ComplianceServiceImpl_ParentVMOfHDDoesNotExist;
                throw new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_VMDoesNotExist", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, configuration.Entity.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
            }

            if (isHardDisk)
            {
                var diskKeyIndex = entityId.LastIndexOf('/');
                // The key is parsed again from the same Id; a non-numeric tail throws
                // FormatException.
                var diskKey = int.Parse(entityId.Substring(diskKeyIndex + 1));

                var hddView = Array.Find(view.Config.Hardware.Device, p => p.Key == diskKey);
                if (hddView == null)
                {
                    var stringFormat = Strings.Spbm_Impl_ComplianceServiceImpl_HDDoesNotExist;
                    throw new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_HDDoesNotExist", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, configuration.Entity.Name, view.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
                }

                hardDiskConfig.Device = hddView;
                // The disk edit is wrapped in a VM config spec because reconfigure is called on
                // the parent VM.
                hardDiskChange = new Vim.VirtualMachineConfigSpec() { DeviceChange = new[] { hardDiskConfig } };
            }

            Vim.ManagedObjectReference task;
            if (isVm)
            {
                task = view.ReconfigVM_Task(sourceConfig);
            }
            else
            {
                task = view.ReconfigVM_Task(hardDiskChange);
            }

            Vim.Task taskView;
            do
            {
                //perform task completion check every second
                taskView = (Vim.Task)_client.StorageVimClient.GetView(task);
                Thread.Sleep(1000);
            } while (taskView.Info.State != Vim.TaskInfoState.success && taskView.Info.State != Vim.TaskInfoState.error);

            if (taskView.Info.State == Vim.TaskInfoState.error)
            {
                // The message is built exactly as in UpdateVMProfileSpec, with each non-null fault
                // message appended and numbered.
                var msg = taskView.Info.Error.LocalizedMessage;
                if (taskView.Info.Error.Fault != null && taskView.Info.Error.Fault.FaultMessage != null)
                {
                    int reasonNum = 0;
                    foreach (var item in taskView.Info.Error.Fault.FaultMessage)
                    {
                        if (item != null)
                        {
                            msg = string.Format("{0} Reason {1}: {2}", msg, ++reasonNum, item.Message);
                        }
                    }
                }

                throw new VimException.ViError("Spbm_Impl_ComplianceServiceImpl_ErrorSettingEntityConfiguration",
                    VimException.ErrorCategory.InvalidArgument, msg,
                    VimException.VimExceptionSeverity.Recoverable, null, null, null,
                    _client.VIClient.ConnectionId);
            }

            // First needs the re-read to yield an entry; if the entity cannot be read back, the
            // read reports it and First throws InvalidOperationException.
            return GetEntityConfiguration(new[] { configuration.Entity }, true).First();
        }

        /// <summary>
        /// Keys configurations by parent VM Id: a VM by its own Id, a disk by its Id minus the last
        /// "/" segment, so "P" and "P/2000" both land under "P". Each list keeps input order.
        /// Entities of any other type give a null key, which makes TryGetValue throw
        /// ArgumentNullException.
        /// </summary>
        private Dictionary<string, List<SpbmEntityConfiguration>> CreateVmToEntityConfigurationMap(SpbmEntityConfiguration[] configurations)
        {
            var vmToConfigMap = new Dictionary<string, List<SpbmEntityConfiguration>>();

            foreach (var configuration in configurations)
            {
                string entityId = null;
                if (configuration.Entity is VirtualMachine)
                {
                    entityId = configuration.Entity.Id;
                }
                else if (configuration.Entity is HardDisk)
                {
                    var endIndex = configuration.Entity.Id.LastIndexOf('/');
                    entityId = configuration.Entity.Id.Remove(endIndex);
                }

                List<SpbmEntityConfiguration> vmEntities;
                if (!vmToConfigMap.TryGetValue(entityId, out vmEntities))
                {
                    vmEntities = new List<SpbmEntityConfiguration>();
                    vmToConfigMap[entityId] = vmEntities;
                }
                vmEntities.Add(configuration);
            }

            return vmToConfigMap;
        }

        /// <summary>
        /// Builds an empty placeholder configuration with status notApplicable and no policy,
        /// without asking the server. It uses the storage client of the entity's own connection,
        /// found from its Uid, rather than this service's client. Any type other than VM, hard disk
        /// or datastore, templates included, is reported as unsupported and null is returned.
        /// </summary>
        public SpbmEntityConfigurationInterop GetConfigurationObjectForEntity(VIObject entity)
        {
            var connectionDn = DistinguishedName.GetConnectionDn(entity.Uid);
            // Lookup by the connection part of the Uid lets entities from another connection get
            // configuration objects bound to their own client.
            var stClient = StorageServiceFactory.StorageCoreService.ClientManager.GetClientByConnectionId(connectionDn);

            if (entity is VirtualMachine)
            {
                return new SpbmVMConfigurationImpl(stClient, false, null, SpbmComplianceStatusType.notApplicable, entity as VirtualMachine, null);
            }

            if (entity is HardDisk)
            {
                return new SpbmHardDiskConfigurationImpl(stClient, false, null, SpbmComplianceStatusType.notApplicable, entity as HardDisk, null);
            }

            if (entity is Datastore)
            {
                return new SpbmDatastoreConfigurationImpl(stClient, entity as Datastore, null);
            }

            var stringFormat = Strings.Spbm_Impl_ComplianceServiceImpl_UnsupportedEntity;
            var e = new VimException.VimException("Spbm_Impl_ComplianceServiceImpl_UnsupportedEntity", VimException.ErrorCategory.InvalidArgument, string.Format(stringFormat, entity.Name), VimException.VimExceptionSeverity.Recoverable, null, null);
            CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
            return null;
        }
    }
}
