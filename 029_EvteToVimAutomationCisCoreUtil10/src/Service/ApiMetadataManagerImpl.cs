using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using V1diag = EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;
using vapiMetamodel = evteto.vapi.metadata.metamodel;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Cis.Core.Util10.Service
{
    /// <summary>
    /// Lookups answer from three in-memory dictionaries keyed by type id, which a background task
    /// fills from the metadata source, and every public query waits for that task first.
    /// </summary>
    public class ApiMetadataManagerImpl : ApiMetadataManager
    {
        #region private fields

        /// <summary>
        /// The client used to gather metadata
        /// </summary>
        private readonly CisClientBase _client;

        /// <summary>
        /// The source that will be used to gather metadata
        /// </summary>
        private MetadataSource MetadataSource { get; set; }

        /// <summary>
        /// Used internally to block API service resolution
        /// </summary>
        /// <remarks>
        /// For internal use only.
        /// </remarks>
        internal String[] HiddenServiceIds { get; set; }

        /// <summary>
        /// Dictionary to store all service definitions
        /// </summary>
        private ConcurrentDictionary<String, vapiMetamodel.ServiceInfo> _serviceDefinitions;

        /// <summary>
        /// Dictionary to structure all structures definitions
        /// </summary>
        private ConcurrentDictionary<String, vapiMetamodel.StructureInfo> _structureDefinitions;

        /// <summary>
        /// Dictionary to store all enumerations definitions
        /// </summary>
        private ConcurrentDictionary<String, vapiMetamodel.EnumerationInfo> _enumerationDefinitions;

        /// <summary>
        /// A task used to gather all API metadata definitions
        /// </summary>
        private Task _initializationTask;

        /// <summary>
        /// Guards replacement of the dictionaries and the initialization task
        /// </summary>
        private readonly object _metadataUpdateLock = new object();

        /// <summary>
        /// Polymorphic structures metadata resolver.
        /// </summary>
        private readonly PolymorphicStructuresMetadataResolver _polymorphicStructureResolver;

        #endregion

        /// <summary>
        /// Core service diagnostics.
        /// </summary>
        protected V1diag.DiagnosticService Diagnostics =>
            CoreServiceFactory.CoreService.Diagnostics;

        private const string ReadOnlyMetadataIdentifier = "ReadOnly";

        /// <summary>
        /// Instantiates a new instance of the <see cref="ApiMetadataManagerImpl"/> class.
        /// </summary>
        /// <param name="client">The client on which the metadata will be gathered</param>
        /// <param name="metadataSource">The client's metadata source where the metadata will be located</param>
        /// <param name="hiddenServiceIds">Ids of services who will not be resolved by this metadata manager</param>
        public ApiMetadataManagerImpl(CisClientBase client, MetadataSource metadataSource, string[] hiddenServiceIds)
        {
            // Both the client and the metadata source are required; the hidden service id list may
            // be null, which means no service is hidden.
            if (client == null)
            {
                throw new ArgumentNullException(nameof(client));
            }

            if (metadataSource == null)
            {
                throw new ArgumentNullException(nameof(metadataSource));
            }

            MetadataSource = metadataSource;

            _client = client;

            HiddenServiceIds = hiddenServiceIds;

            // The resolver receives this instance, so its answers are based on the same loaded
            // metadata that the lookups below use.
            _polymorphicStructureResolver = new PolymorphicStructuresMetadataResolver(this);
        }


        /// <summary>
        /// Starts a task that is used for metadata update
        /// </summary>
        public void StartMetadataUpdate()
        {
            // Each call replaces all three dictionaries and the task, so a second call discards
            // metadata already loaded and makes readers wait for a fresh load from the metadata
            // source.
            Diagnostics.Enter(this);
            lock (_metadataUpdateLock)
            {
                _serviceDefinitions = new ConcurrentDictionary<string, vapiMetamodel.ServiceInfo>();
                _structureDefinitions = new ConcurrentDictionary<string, vapiMetamodel.StructureInfo>();
                _enumerationDefinitions = new ConcurrentDictionary<string, vapiMetamodel.EnumerationInfo>();

                // The task is created and then started explicitly, so loading runs on the thread pool
                // and the constructor and this method return before any metadata is read.
                _initializationTask = new Task(InitServiceAndStructureDefinitions);
                _initializationTask.Start();
            }
        }

        /// <summary>
        /// Wait until the metadata has been updated
        /// </summary>
        private void WaitMetadataUpdate()
        {
            // Metadata is loaded lazily: the first lookup that finds no task starts the load
            // itself, so callers need not call StartMetadataUpdate first.
            Task initializationTask;
            do
            {
                lock (_metadataUpdateLock)
                {
                    if (_initializationTask == null)
                    {
                        StartMetadataUpdate();
                    }

                    initializationTask = _initializationTask;
                }

                // Every lookup blocks here until the whole load has finished, so a lookup never sees a
                // partly filled dictionary from this load.
                initializationTask.Wait();
            } while (initializationTask != Volatile.Read(ref _initializationTask));

            // A faulted load is not cached as an error: VimException instances are handed to the
            // error service and the method returns, leaving the dictionaries with whatever was
            // added before the fault.
            if (initializationTask.Status == TaskStatus.Faulted && initializationTask.Exception != null)
            {
                foreach (var ex in initializationTask.Exception.Flatten().InnerExceptions)
                {
                    var fvimEx = ex as VimException;
                    if (fvimEx != null)
                    {
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(fvimEx);
                    }
                    else
                    {
                        // The first exception that is not a VimException is rethrown and stops the
                        // loop, so any later inner exceptions in the aggregate are not processed.
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Returns all available "Service" type ids defined in the API metadata.
        /// </summary>
        /// <returns>An IEnumerable of Strings containing the "Service" type ids.</returns>
        public IEnumerable<string> GetServiceTypeIds()
        {
            WaitMetadataUpdate();
            return _serviceDefinitions.Keys;
        }


        /// <summary>
        /// Returns the information about a specified service type.
        /// </summary>
        /// <param name="serviceTypeId">The type for which we wish to obtain encapsulated metadata information.</param>
        /// <returns>A {@link ServiceInfo} instance which encapsulates the van API type information.</returns>
        /// <exception cref="ArgumentNullException">if serviceTypeId is null.</exception>
        public vapiMetamodel.ServiceInfo GetServiceDefinition(string serviceTypeId)
        {
            if (serviceTypeId == null)
            {
                throw new ArgumentNullException(nameof(serviceTypeId));
            }

            vapiMetamodel.ServiceInfo serviceDef = null;
            WaitMetadataUpdate();
            // An unknown id gives null rather than throwing, because the result of TryGetValue is
            // ignored.
            _serviceDefinitions.TryGetValue(serviceTypeId, out serviceDef);
            return serviceDef;
        }

        /// <summary>
        /// Returns all available user-defined structure type names defined in the API metadata.
        /// </summary>
        /// <returns>An IEnumerable of Strings containing the user defined structure names.</returns>
        public IEnumerable<string> GetStructureTypeIds()
        {
            WaitMetadataUpdate();
            return _structureDefinitions.Keys;
        }


        /// <summary>
        /// Returns the information about a specified user-defined structure type.
        /// </summary>
        /// <param name="structureTypeId">The type for which we wish to obtain encapsulated metadata information.</param>
        /// <returns>A {@link StructureInfo} instance which encapsulates the van API type information.</returns>
        /// <exception cref="ArgumentNullException">If the structureTypeId is null.</exception>
        public vapiMetamodel.StructureInfo GetStructureDefinition(string structureTypeId)
        {
            if (structureTypeId == null)
            {
                throw new ArgumentNullException(nameof(structureTypeId));
            }

            vapiMetamodel.StructureInfo structureDef = null;
            WaitMetadataUpdate();
            // An unknown id gives null rather than throwing.
            _structureDefinitions.TryGetValue(structureTypeId, out structureDef);
            return structureDef;
        }


        /// <summary>
        /// Returns the information about a specified enumeration type.
        /// </summary>
        /// <param name="enumerationTypeId">The type for which we wish to obtain encapsulated metadata information</param>
        /// <returns>An {@link EnumerationInfo} instance which encapsulates the van API type information.</returns>
        /// <exception cref="ArgumentNullException">If the enumerationTypeId is null.</exception>
        public vapiMetamodel.EnumerationInfo GetEnumerationDefinition(string enumerationTypeId)
        {
            if (enumerationTypeId == null)
            {
                throw new ArgumentNullException(nameof(enumerationTypeId));
            }

            vapiMetamodel.EnumerationInfo enumerationDef = null;
            WaitMetadataUpdate();
            // An unknown id gives null rather than throwing.
            _enumerationDefinitions.TryGetValue(enumerationTypeId, out enumerationDef);
            return enumerationDef;
        }

        /// <summary>
        /// Returns name of the discriminator field in the structure type which is operation output.
        /// </summary>
        /// <param name="operationInfo">
        /// The operation metadata  which encapsulates the VAPI metadata information.
        /// </param>
        /// <returns>Name of the discriminator field.</returns>
        /// <exception cref="ArgumentNullException">If operationInfo argument is null.</exception>
        public string GetOperationResultDiscriminatorFieldName(vapiMetamodel.OperationInfo operationInfo)
        {
            if (operationInfo == null)
            {
                throw new ArgumentNullException(nameof(operationInfo));
            }

            WaitMetadataUpdate();
            return _polymorphicStructureResolver.GetDiscriminatorFieldName(operationInfo);
        }

        /// <summary>
        /// Returns the name of the field that acts as a discriminator in a structure type hierarchy.
        /// </summary>
        /// <param name="structureTypeId">The name of the base structure for structure hierarchy.</param>
        /// <returns>Name of the discriminator field or <c>null</c> if there is no discriminator field.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="structureTypeId"/> is <c>null</c>.</exception>
        public string GetStructureTypeDiscriminatorFieldName(string structureTypeId)
        {
            // Unlike the other lookups, this method checks no argument itself, so the null check
            // documented above is left to the resolver.
            WaitMetadataUpdate();
            return _polymorphicStructureResolver.GetDiscriminatorFieldName(structureTypeId);
        }

        /// <summary>
        /// Returns id of the type corresponding to the specified discriminator field value.
        /// </summary>
        /// <param name="discriminatedByValue">The value of the discriminator.</param>
        /// <returns>Id of the type corresponding to the specified discriminator field value.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="discriminatedByValue"/> is <c>null</c>.</exception>
        public string GetStructureTypeId(string discriminatedByValue)
        {
            // No null check is done here; handling of a null value is left to the resolver.
            WaitMetadataUpdate();
            return _polymorphicStructureResolver.GetStructureTypeId(discriminatedByValue);
        }

        /// <summary>
        /// Returns values of the discriminator field in all known inheritors of the given type.
        /// </summary>
        /// <param name="structureTypeId">
        /// Type of the parent structure for the structure hierarchy.
        /// </param>
        /// <returns>
        /// Values of the discriminator field in all known inheritors of the given type.
        /// </returns>
        /// <exception cref="ArgumentNullException">If <paramref name="structureTypeId"/> is <c>null</c>.</exception>
        public string[] GetInheritorsDiscriminatedByValues(string structureTypeId)
        {
            if (structureTypeId == null)
            {
                throw new ArgumentNullException(nameof(structureTypeId));
            }

            WaitMetadataUpdate();
            return _polymorphicStructureResolver.GetInheritorsDiscriminatedByValues(structureTypeId);
        }

        /// <summary>
        /// Initializes the service and structure definitions
        ///
        /// For each package in the API and for each structure and service withing
        /// package stores the definition of structure or service in two seperate dictionaries.
        /// </summary>
        private void InitServiceAndStructureDefinitions()
        {
            // Components are processed in the order the source yields them, and that order matters
            // because for services and enumerations the first definition of an id wins.
            foreach (var component in MetadataSource)
            {
                CollectPackages(component.GetPackages());
            }
        }

        /// <summary>
        /// Collects all structures and services within a package
        /// </summary>
        /// <param name="packages">Packages to process</param>
        private void CollectPackages(Dictionary<String, vapiMetamodel.PackageInfo> packages)
        {
            if (packages != null)
            {
                // Packages that have a null value are skipped, and so are null dictionaries at
                // every level below this one.
                var pkgs = packages.Where(package => package.Value != null);
                foreach (var service in pkgs)
                {
                    // Within each package, enumerations are collected first, then structures, then
                    // services. Structures and enumerations nested in a service are collected
                    // after the service is added.
                    CollectEnumerations(service.Value.GetEnumerations());
                    CollectStructures(service.Value.GetStructures());
                    CollectServices(service.Value.GetServices());
                }
            }
        }

        /// <summary>
        /// Collect services
        /// </summary>
        /// <param name="services">Services</param>
        private void CollectServices(Dictionary<string, vapiMetamodel.ServiceInfo> services)
        {
            if (services != null)
            {
                // Hidden service ids are matched exactly against the dictionary key. A service is
                // skipped if it is hidden or if its id is already stored.
                var services2 = services.Where(
                    service =>
                        service.Value != null
                        && (HiddenServiceIds == null || !HiddenServiceIds.Contains(service.Key))
                        && !_serviceDefinitions.ContainsKey(service.Key)
                );

                foreach (var service in services2)
                {
                    // Only the first definition seen for a service id is kept. Its nested types
                    // are collected only when the service itself is accepted, so the types of a
                    // hidden service are never added through it.
                    _serviceDefinitions.TryAdd(service.Key, service.Value);
                    CollectStructures(service.Value.GetStructures());
                    CollectEnumerations(service.Value.GetEnumerations());
                }
            }
        }

        /// <summary>
        /// Collect enumerations
        /// </summary>
        /// <param name="enumerations">Enumerations </param>
        private void CollectEnumerations(Dictionary<String, vapiMetamodel.EnumerationInfo> enumerations)
        {
            if (enumerations != null)
            {
                var services2 = enumerations.Where(e => e.Value != null);
                foreach (var enumeration in services2)
                {
                    // Only the first definition seen for an enumeration id is kept. The
                    // ContainsKey check and the TryAdd both give the same first-wins result.
                    if (!_enumerationDefinitions.ContainsKey(enumeration.Key))
                    {
                        _enumerationDefinitions.TryAdd(enumeration.Key, enumeration.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Collect structures
        /// </summary>
        /// <param name="structures">Structures</param>
        private void CollectStructures(Dictionary<String, vapiMetamodel.StructureInfo> structures)
        {
            if (structures != null)
            {
                var packageStructures = structures.Where(packageStructure => packageStructure.Value != null);
                foreach (var service in packageStructures)
                {
                    // Structures are keyed by the name the structure reports, not by the
                    // dictionary key, and TryAdd keeps the first definition when two entries give
                    // the same name.
                    _structureDefinitions.TryAdd(service.Value.GetName(), service.Value);
                    CollectEnumerations(service.Value.GetEnumerations());
                }
            }
        }

        /// <summary>
        /// Gets allowed structure types based on restrictions metadata.
        /// </summary>
        /// <param name="restrictionsMetaData">The restrictions metadata.</param>
        /// <returns>A list of allowed types</returns>
        public IEnumerable<String> GetAllowedStructureTypes(
            params Dictionary<string, vapiMetamodel.ElementMap>[] restrictionsMetaData
        )
        {
            // The result starts as every known structure type. With no restrictions, or no
            // HAS_FIELDS_OF entries, all types are returned.
            var allowedTypes = new List<string>(GetStructureTypeIds());
            var hasFieldsOfTypes = new List<String>();

            if (restrictionsMetaData != null)
            {
                foreach (var restriction in restrictionsMetaData)
                {
                    if (restriction != null)
                    {
                        foreach (var restrictionElement in restriction)
                        {
                            // Only HAS_FIELDS_OF restrictions count, and required types from every
                            // restriction map are merged into one list. A candidate must match all
                            // of them.
                            if (restrictionElement.Key ==
                                vapiMetamodel.MetadataIdentifierTypes.HAS_FIELDS_OF)
                            {
                                var elements = restrictionElement.Value.GetElements();
                                foreach (var element in elements)
                                {
                                    switch (element.Value.Get_Type().GetEnumValue())
                                    {
                                        case vapiMetamodel.ElementValue.Type.Values.STRING:
                                            hasFieldsOfTypes.Add(element.Value.GetStringValue());
                                            break;
                                        case vapiMetamodel.ElementValue.Type.Values.STRING_LIST:
                                            hasFieldsOfTypes.AddRange(element.Value.GetListValue());
                                            break;
                                        case vapiMetamodel.ElementValue.Type.Values.STRUCTURE_REFERENCE:
                                            hasFieldsOfTypes.Add(element.Value.GetStructureId());
                                            break;
                                        case vapiMetamodel.ElementValue.Type.Values.STRUCTURE_REFERENCE_LIST:
                                            hasFieldsOfTypes.AddRange(element.Value.GetStructureIds());
                                            break;
                                        default:
                                            // Any other element value type is rejected, so
                                            // unexpected restriction metadata raises an error
                                            // instead of being ignored.
                                            throw new ArgumentOutOfRangeException();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The filter is applied only when at least one required type was found. Otherwise an
            // empty requirement list would let every type through anyway, and the step is skipped.
            if (hasFieldsOfTypes.HasValue())
            {
                // Filter out all types that do not have all the required hasFieldsOf types
                allowedTypes = allowedTypes.FindAll(
                    candidateType => hasFieldsOfTypes.TrueForAll(
                        requiredFieldsType => HasFieldsOf(candidateType, requiredFieldsType)));
            }

            return allowedTypes;
        }

        /// <summary>
        /// Checks if <paramref name="candidateType"/> has all the fields of <paramref name="requiredFieldsType"/>
        /// </summary>
        /// <param name="candidateType">The type to check against.</param>
        /// <param name="requiredFieldsType">The reference fields type.</param>
        /// <returns></returns>
        private bool HasFieldsOf(string candidateType, string requiredFieldsType)
        {
            // Both lookups go through the client's metadata manager rather than this instance's
            // dictionaries. An id that is unknown there gives a null definition, and its fields
            // are read without a null check.
            var candidateTypeInfo = _client.Components.MetadataManager.GetStructureDefinition(candidateType);
            var requiredFieldsTypeInfo = _client.Components.MetadataManager.GetStructureDefinition(requiredFieldsType);

            var allFieldsFound = true;
            foreach (var field in requiredFieldsTypeInfo.GetFields())
            {
                // A field matches only if both its name and its type match. For example, if the
                // required type has fields a and b, a candidate with a, b and c passes, while a
                // candidate with only a fails at b and the loop stops there.
                if (!candidateTypeInfo.GetFields().Exists(
                    candidateField => candidateField.GetName() == field.GetName() && candidateField.Get_Type() == field.Get_Type()))
                {
                    allFieldsFound = false;
                    break;
                }
            }

            return allFieldsFound;
        }

        /// <summary>
        /// Indicates whether the field is marked as read-only in its metadata.
        /// </summary>
        /// <param name="fieldInfo">The field to check.</param>
        /// <returns>True if the field's read-only metadata is set to true; otherwise false.</returns>
        public bool IsReadOnly(vapiMetamodel.FieldInfo fieldInfo)
        {
            var result = default(bool);
            // The method returns false when there is no ReadOnly entry. Only the first ReadOnly
            // key is read, and only the first element of its value is used.
            foreach (var metadata in fieldInfo.GetMetadata())
            {
                if (metadata.Key == ReadOnlyMetadataIdentifier)
                {
                    // A value that is missing or cannot be parsed leaves the result false, because
                    // TryParse outputs false on failure. Parsing ignores case, so both "true" and
                    // "True" give true.
                    bool.TryParse(
                        metadata.Value.GetElements().FirstOrDefault().Value?.GetStringValue(),
                        out result);
                    break;
                }
            }

            return result;
        }
    }
}
