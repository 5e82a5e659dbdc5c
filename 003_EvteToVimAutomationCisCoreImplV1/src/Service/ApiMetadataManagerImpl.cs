using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using System.Collections.Generic;
using evteto.vapi.metadata.metamodel;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util.V1;
using System.Collections.Concurrent;
using System.Linq;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1.Service
{
    /// <summary>
    /// Provides services for avoiding REST calls for multiple requests for the same data.
    /// </summary>
    internal class ApiMetadataManagerImpl : ApiMetadataManager
    {
        /// <summary>
        /// Shared by all instances and filled once by the static constructor before any collection
        /// runs, so CollectServices can read it without locking.
        /// </summary>
        private static Dictionary<string, bool> _hiddenServiceIds;

        private readonly ServerApi _serverApi;
        /// <summary>
        /// Reassigned by StartMetadataUpdate, so a restart while a lookup is reading gives that
        /// reader a fresh, partly filled dictionary.
        /// </summary>
        private ConcurrentDictionary<string, ServiceInfo> _serviceDefinitions;
        private ConcurrentDictionary<string, StructureInfo> _structureDefinitions;
        private ConcurrentDictionary<string, EnumerationInfo> _enumerationDefinitions;
        private Task _initializationTask;

        /// <summary>
        /// Running the population here guarantees the hidden list exists before any instance can
        /// start collecting services.
        /// </summary>
        static ApiMetadataManagerImpl()
        {
            PopulateHiddenServiceIds();
        }

        public ApiMetadataManagerImpl(ServerApi serverApi)
        {
            if (serverApi == null)
            {
                throw new ArgumentNullException();
            }

            _serverApi = serverApi;
        }

	    /// <summary>
        /// Initializes all the definitions (ServiceInfo's, StructureInfo's and EnumerationInfo's)
        /// in separate task.
        /// </summary>
        public void StartMetadataUpdate()
        {
            // Fresh dictionaries are created on every call, so calling this again discards earlier
            // results and refetches everything from the server.
            _serviceDefinitions = new ConcurrentDictionary<string, ServiceInfo>();
            _structureDefinitions = new ConcurrentDictionary<string, StructureInfo>();
            _enumerationDefinitions = new ConcurrentDictionary<string, EnumerationInfo>();
	        // The task is created then started separately; lookups only block on it through
	        // WaitMetadataUpdate, so the constructor never touches the server.
	        _initializationTask = new Task(InitServiceAndStructureDefinitions);
            _initializationTask.Start();
        }

        private static void PopulateHiddenServiceIds()
        {
            var hiddenServiceIds = new[]
            {
                "com.evteto.cis.tagging.sessions",
                "com.evteto.cis.tagging.sessions.session_manager",
                "com.evteto.content.cls_activation_service",
                "com.evteto.content.cls_configuration_service",
                "com.evteto.content.cls_stress_service",
                "com.evteto.content.diagnostics",
                "com.evteto.content.diagnostics.cls_diagnostic_service",
                "com.evteto.content.diagnostics.model",
                "com.evteto.content.inv_query_service",
                "com.evteto.content.library.item.metadata",
                "com.evteto.content.type",
                "com.evteto.vcenter.nsx",
                "com.evteto.vcenter.nsx.gateway",
                "com.evteto.vcenter.nsx.ip_allocation",
                "com.evteto.vcenter.nsx.ip_settings",
                "com.evteto.vcenter.nsx.network",
                "com.evteto.vcenter.nsx.ovf_import_export",
                "com.evteto.vcenter.nsx.port",
                "com.evteto.vcenter.nsx.transport_zone",
                "com.evteto.vcenter.pbm.provisioning.policy_manager",
                "com.evteto.vcenter.pbm.provisioning.tagging",
                "com.evteto.vcenter.pbm.provisioning.tagging.tag_manager",
                "com.evteto.vcenter.pbm.provisioning.vm_policy_manager",
                "com.evteto.vcenter.pbm.provisioning.vm_provisioning_manager",
                "com.evteto.vcenter.vdcs.internal",
                "com.evteto.vcenter.vdcs.internal.storage_profile_internal_service",
                "com.evteto.vcenter.vdcs.V_app",
                "com.evteto.vcenter.vdcs.V_app_customization",
                "com.evteto.vcenter.vdcs.V_app_startup",
                "com.evteto.vcenter.vdcs.vm_bios",
                "com.evteto.vcenter.vdcs.vm_cdrom",
                "com.evteto.vcenter.vdcs.vm_floppy",
                "com.evteto.vcenter.vdcs.vm_parallel_port",
                "com.evteto.vcenter.vdcs.vm_platform_settings",
                "com.evteto.vcenter.vdcs.vm_serial_port",
                "com.evteto.vcenter.vdcs.vm_sound_card",
                "com.evteto.vcenter.vdcs.vm_usb_controller",
                "com.evteto.vcenter.vdcs.vm_video_card",
                "com.evteto.vdcs.activation",
                "com.evteto.vdcs.activation.vdcs_activation_service",
                "com.evteto.vdcs.diagnostics",
                "com.evteto.vdcs.diagnostics.model",
                "com.evteto.vdcs.diagnostics.vdc_diagnostic_service",
                "com.evteto.vdcs.stress",
                "com.evteto.vdcs.stress.vdcs_stress_service",
                "com.evteto.vdcs.vdc",
                "com.evteto.vdcs.vdc.inv_query_service_internal",
                "com.evteto.vdcs.vm",
                "com.evteto.vdcs.vm.virtual_machine_placement_service"
            };
            _hiddenServiceIds = new Dictionary<string, bool>();
            foreach (var hiddenServiceId in hiddenServiceIds)
            {
                // Add throws on a duplicate key, so a repeated id in the list above fails the
                // static constructor and makes the type unusable.
                _hiddenServiceIds.Add(hiddenServiceId, true);
            }
        }

        /// <summary>
        /// Starts the fetch lazily if nobody did, then blocks the caller until every component has
        /// been processed.
        /// </summary>
        private void WaitMetadataUpdate()
        {
            if (_initializationTask == null)
            {
                StartMetadataUpdate();
            }
            _initializationTask.Wait();
            // VimExceptions go to the error service, which may or may not rethrow; any other
            // exception is rethrown at once, skipping the rest. After a non-throwing failure the
            // lookups return whatever was collected before the fault.
            if (_initializationTask.Status == TaskStatus.Faulted && _initializationTask.Exception != null)
            {
                foreach (var exception in _initializationTask.Exception.Flatten().InnerExceptions)
                {
                    if (exception is VimException)
                    {
                        EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory.CoreService.ErrorService.ProcessError((VimException)exception);
                    }
                    else
                    {
                        // Rethrowing with "throw exception" resets the stack trace of the original
                        // task exception.
                        throw exception;
                    }
                }
            }
        }

        public IEnumerable<string> GetServiceTypeIds()
        {
            WaitMetadataUpdate();
            // Returns the live key collection of the dictionary rather than a snapshot.
            return _serviceDefinitions.Keys;
        }

        public ServiceInfo GetServiceDefinition(string serviceTypeId)
        {
            if (serviceTypeId == null)
                throw new ArgumentNullException("serviceTypeId");

            ServiceInfo serviceInfo = null;

            WaitMetadataUpdate();
            // A missing id, including a hidden service, leaves serviceInfo null, so callers get
            // null rather than an exception.
            _serviceDefinitions.TryGetValue(serviceTypeId, out serviceInfo);

            return serviceInfo;
        }

        public IEnumerable<string> GetStructureTypeIds()
        {
            WaitMetadataUpdate();
            return _structureDefinitions.Keys;
        }

        public StructureInfo GetStructureDefinition(string structureTypeId)
        {
            if (structureTypeId == null)
                throw new ArgumentNullException("structureTypeId");

            StructureInfo structureInfo = null;

            WaitMetadataUpdate();
            _structureDefinitions.TryGetValue(structureTypeId, out structureInfo);

            return structureInfo;
        }

        public EnumerationInfo GetEnumerationDefinition(string enumerationTypeId)
        {
            if (enumerationTypeId == null)
                throw new ArgumentNullException("enumerationTypeId");

            EnumerationInfo enumerationInfo = null;

            WaitMetadataUpdate();
            _enumerationDefinitions.TryGetValue(enumerationTypeId, out enumerationInfo);

            return enumerationInfo;
        }

        private void InitServiceAndStructureDefinitions()
        {
            List<string> componentIds = null;
            try
            {
                // Any failure here is converted to a critical VimException, which faults the task
                // and surfaces through WaitMetadataUpdate.
                componentIds = _serverApi.GetComponentIds();
            }
            catch (Exception e)
            {
                throw _serverApi.Connection.BindingTypeManager.InvocationHandler.ConvertServerException(e,
                    "EvteTo.VimAutomation.Cis.Core.Impl.V1.Service.InitServiceAndStructureDefinitions.ComponentIdsCannotBeRetrieved",
                    String.Format("Component Ids cannot be retrieved."),
                    VimExceptionSeverity.Critical,
                    ErrorCategory.InternalError);
            }
           
            // A null list is treated as no components, leaving all three dictionaries empty.
            if (componentIds != null)
            {
                foreach (var componentId in componentIds)
                {
                    // Components are processed sequentially; a failure on one stops the loop, so
                    // later components are never collected.
                    InitializeForComponent(componentId);
                }
            }
        }

        private void InitializeForComponent(string componentId)
        {
            ComponentData componentData;
            try
            {
                componentData = _serverApi.GetComponentDefinition(componentId);
            }
            catch (Exception e)
            {
                throw _serverApi.Connection.BindingTypeManager.InvocationHandler.ConvertServerException(e,
                    "EvteTo.VimAutomation.Cis.Core.Impl.V1.Service.InitServiceAndStructureDefinitions.ComponentDoesNotExist",
                    String.Format("Component not found: '{0}'.", componentId),
                    VimExceptionSeverity.Critical,
                    ErrorCategory.InternalError);
            }

            ComponentInfo componentInfo = null;
            // A null definition or info is silently skipped rather than treated as an error.
            if (componentData != null)
            {
                componentInfo = componentData.GetInfo();
            }

            if (componentInfo != null)
            {
                CollectPackages(componentInfo.GetPackages());
            }
        }

        private void CollectPackages(Dictionary<string, PackageInfo> packages)
        {
            if (packages != null)
            {
                // Enumerations and structures are collected before services, so package-level
                // entries are added first and keep precedence under the first-wins rule.
                foreach (var package in packages.Where(package => package.Value != null))
                {
                    CollectEnumerations(package.Value.GetEnumerations());
                    CollectStructures(package.Value.GetStructures());
                    CollectServices(package.Value.GetServices());
                }
            }
        }

        private void CollectServices(Dictionary<string, ServiceInfo> services)
        {
            if (services != null)
            {
                // First definition wins: a service id already seen in an earlier package is
                // skipped, along with its nested structures and enumerations. Hidden ids are never
                // stored, so they cannot be looked up.
                foreach (var service in services.Where(service => service.Value != null && !_hiddenServiceIds.ContainsKey(service.Key) && !_serviceDefinitions.ContainsKey(service.Key)))
                {
                    _serviceDefinitions.TryAdd(service.Key, service.Value);
                    CollectStructures(service.Value.GetStructures());
                    CollectEnumerations(service.Value.GetEnumerations());
                }
            }
        }

        private void CollectEnumerations(Dictionary<string, EnumerationInfo> enumerations)
        {
            if (enumerations != null)
            {
                foreach (var enumeration in enumerations.Where(e => e.Value != null))
                {
                    // First definition wins; the check plus TryAdd also makes a duplicate harmless
                    // because TryAdd never overwrites.
                    if (!_enumerationDefinitions.ContainsKey(enumeration.Key))
                    {
                        _enumerationDefinitions.TryAdd(enumeration.Key, enumeration.Value);
                    }
                }
            }
        }

        private void CollectStructures(Dictionary<string, StructureInfo> structures)
        {
            if (structures != null)
            {
                foreach (var packageStructure in structures.Where(packageStructure => packageStructure.Value != null))
                {
                    // Keyed by the structure's own name rather than the dictionary key, and TryAdd
                    // keeps the first one, so a later structure with the same name is dropped. Its
                    // nested enumerations are still collected either way.
                    _structureDefinitions.TryAdd(packageStructure.Value.GetName(), packageStructure.Value);
                    CollectEnumerations(packageStructure.Value.GetEnumerations());
                }
            }
        }
    }
}
