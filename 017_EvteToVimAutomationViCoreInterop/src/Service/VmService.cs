/*
 * Declares the contract through which VMs, templates and snapshots are created, cloned,
 * registered, deployed from a content library, updated, powered, moved and removed, and through
 * which resource settings, pending questions and start policies are read and written. Long-running
 * operations return a Task.TaskInterop, and most take a caller-chosen flag named isRequestedAsync,
 * runAsync or runasynch. The parameter-object overloads and the two hardware-shaping
 * DeployContentLibraryTemplate overloads take no such flag. Settings travel in Get/Set pairs,
 * where the Set member takes back the object type its Get returns. Several operations come as twin
 * overloads: one takes a single VIContainerInterop, the other a ResourcePoolInterop plus a
 * VAppInterop.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
   using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
   using V1 = EvteTo.VimAutomation.ViCore.Interop.V1;
   using TypesV1 = Types.V1;
   using EvteTo.VimAutomation.ViCore.Interop.V1.OSCustomization;
   using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
   using EvteTo.VimAutomation.ViCore.Interop.V1.VM;
   using EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice;
   using EvteTo.VimAutomation.ViCore.Interop.V1.Cluster;

   using EvteTo.VimAutomation.ViCore.Interop.V1.Host.VMStartPolicy;
   using EvteTo.VimAutomation.ViCore.Interop.V1.ContentLibrary;

   /// <summary>
   /// The VmService interface contains the V1 API definitions used by the
   /// cmdlet libraries to work with virtual machines, templates and snapshots.
   /// </summary>
   public interface VmService
   {
      /// <summary>
      /// Clone overload that takes the destination as one VIContainerInterop. It is the only clone
      /// entry point with LinkedClone and ReferenceSnapshot, and both are required positional
      /// arguments placed between options and the optional tail. The optional values keyProvider
      /// through bootDelayMillisecond are fixed into each caller at compile time, so changing a
      /// default here only reaches callers once they are recompiled. Adding a parameter in the
      /// middle shifts every positional call, and adding one anywhere breaks every implementer of
      /// the interface.
      /// </summary>
      Task.TaskInterop CloneVm(string name,
                                string description,
                                VMHostInterop vmHost,
                                VIContainerInterop resourceContainer,
                                FolderInterop location,
                                StorageResourceInterop storage,
                                TypesV1.VirtualDevice.VirtualDiskStorageFormat? diskStorageFormat,
                                OSCustomizationSpecInterop spec,
                                bool runAsync,
                                VirtualMachineInterop vm,
                                TypesV1.AdvancedOption[] options,
                                bool LinkedClone,
                                TypesV1.VM.Snapshot ReferenceSnapshot,
                                V1.Security.KeyProviderInterop keyProvider = null,
                                V1.Storage.StoragePolicyInterop storagePolicy = null,
                                V1.Storage.ReplicationGroupInterop replicationGroup = null,
                                bool skipHardDisks = false,
                                bool? sevEnabled = null,
                                long? bootDelayMillisecond = null);

      /// <summary>
      /// Positional NewVM with the destination as a single VIContainerInterop. It has no optional
      /// parameters, so every caller passes all 26 arguments in order. The Obsolete attribute makes
      /// each call site compile with a warning pointing to the NewVmParameters overload. diskSizes
      /// and diskPaths are separate arrays whose pairing, if any, is left to the implementation.
      /// </summary>
      [System.Obsolete("Use the overload that takes as parameteres NewVmParameters.")]
      Task.TaskInterop NewVM(VMHostInterop host, string name,
                              VIContainerInterop resourceContainer,
                              FolderInterop location,
                              StorageResourceInterop datastore,
                              long[] diskSizes,
                              string[] diskPaths,
                              TypesV1.VirtualDevice.VirtualDiskStorageFormat? diskStorageFormat,
                              long memorySize,
                              int cpuCount,
                              bool hasFloppy,
                              bool hasCD,
                              string guestId,
                              string alternateGuestName,
                              string[] networks,
                              OSCustomizationSpecInterop customization,
                              bool allowNested,
                              bool isRequestedAsync,
                              string description,
                              TypesV1.Cluster.HARestartPriority? haRestartPriority,
                              TypesV1.Cluster.HAIsolationResponse? haIsolationResponse,
                              TypesV1.Cluster.DrsAutomationLevel? drsAutomationLevel,
                              TypesV1.VMSwapfilePolicy? vmSwapfilePolicy,
                              TypesV1.VM.VMVersion? vmVersion,
                              TypesV1.AdvancedOption[] options);

      /// <summary>
      /// Parameter-object form of NewVM that the obsolete overloads point to. Unlike those, it has
      /// no separate async flag or destination arguments: everything the call needs travels inside
      /// NewVmParameters. New options can therefore be added to that type without changing this
      /// signature or its implementers.
      /// </summary>
      Task.TaskInterop NewVM(Service.Parameters.NewVmParameters parameters);

      /// <summary>
      /// Creates a VM from a TemplateInterop, with the destination as a single VIContainerInterop.
      /// It is the template-based overload with the longest optional tail: networks, portgroups,
      /// sevEnabled and bootDelayMillisecond all default to null. A caller that needs those must
      /// use this overload rather than the pool/vApp variant.
      /// </summary>
      Task.TaskInterop NewVM(TemplateInterop template,
                              VMHostInterop host,
                              string name,
                              VIContainerInterop resourceContainer,
                              FolderInterop location,
                              StorageResourceInterop datastore,
                              TypesV1.VirtualDevice.VirtualDiskStorageFormat? diskStorageFormat,
                              OSCustomizationSpecInterop customization,
                              bool allowNested,
                              bool isRequestedAsync,
                              string description,
                              TypesV1.Cluster.HARestartPriority? haRestartPriority,
                              TypesV1.Cluster.HAIsolationResponse? haIsolationResponse,
                              TypesV1.Cluster.DrsAutomationLevel? drsAutomationLevel,
                              TypesV1.AdvancedOption[] options,
                              V1.Security.KeyProviderInterop keyProvider = null,
                              V1.Storage.StoragePolicyInterop storagePolicy = null,
                              V1.Storage.ReplicationGroupInterop replicationGroup = null,
                              bool skipHardDisks = false,
                              string[] networks = null,
                              V1.Host.Networking.VirtualPortGroupBaseInterop[] portgroups = null,
                              bool? sevEnabled = null,
                              long? bootDelayMillisecond = null);

      /// <summary>
      /// Registers an existing VM file at vmFilePath, with placement as a single
      /// VIContainerInterop. Its optional sevEnabled and bootDelayMillisecond are absent from the
      /// pool/vApp overload below, so those settings are reachable only through this overload.
      /// </summary>
      Task.TaskInterop RegisterVM(string vmFilePath,
                                   string name,
                                   string description,
                                   FolderInterop location,
                                   VIContainerInterop resourcePool,
                                   VMHostInterop host,
                                   TypesV1.Cluster.HARestartPriority? haRestartPriority,
                                   TypesV1.Cluster.HAIsolationResponse? haIsolationResponse,
                                   TypesV1.Cluster.DrsAutomationLevel? drsAutomationLevel,
                                   bool isRequestedAsync,
                                   bool? sevEnabled = null,
                                   long? bootDelayMillisecond = null);

      /// <summary>
      /// Clone overload that splits the destination into a ResourcePoolInterop and a VAppInterop.
      /// Here keyProvider is required, not optional, and there are no linked-clone, SEV or
      /// boot-delay parameters. Thirteen leading arguments are therefore mandatory, as in the
      /// VIContainerInterop overload.
      /// </summary>
      Task.TaskInterop CloneVm(string name,
                                string description,
                                VMHostInterop vmHost,
                                ResourcePoolInterop pool,
                                VAppInterop vApp,
                                FolderInterop location,
                                StorageResourceInterop storage,
                                TypesV1.VirtualDevice.VirtualDiskStorageFormat? diskStorageFormat,
                                OSCustomizationSpecInterop spec,
                                bool runAsync,
                                VirtualMachineInterop vm,
                                TypesV1.AdvancedOption[] options,
                                V1.Security.KeyProviderInterop keyProvider,
                                V1.Storage.StoragePolicyInterop storagePolicy = null,
                                V1.Storage.ReplicationGroupInterop replicationGroup = null,
                                bool skipHardDisks = false);

      /// <summary>
      /// Obsolete pool/vApp twin of the positional NewVM above. It has the same 26-argument layout,
      /// except that the single container becomes two arguments, pool and vApp. It likewise
      /// compiles with a warning steering callers to NewVmParameters.
      /// </summary>
      [System.Obsolete("Use the overload that takes as parameteres NewVmParameters.")]
      Task.TaskInterop NewVM(VMHostInterop host, string name,
                              ResourcePoolInterop pool,
                              VAppInterop vApp,
                              FolderInterop location,
                              StorageResourceInterop datastore,
                              long[] diskSizes,
                              string[] diskPaths,
                              TypesV1.VirtualDevice.VirtualDiskStorageFormat? diskStorageFormat,
                              long memorySize,
                              int cpuCount,
                              bool hasFloppy,
                              bool hasCD,
                              string guestId,
                              string alternateGuestName,
                              string[] networks,
                              OSCustomizationSpecInterop customization,
                              bool allowNested,
                              bool isRequestedAsync,
                              string description,
                              TypesV1.Cluster.HARestartPriority? haRestartPriority,
                              TypesV1.Cluster.HAIsolationResponse? haIsolationResponse,
                              TypesV1.Cluster.DrsAutomationLevel? drsAutomationLevel,
                              TypesV1.VMSwapfilePolicy? vmSwapfilePolicy,
                              TypesV1.VM.VMVersion? vmVersion,
                              TypesV1.AdvancedOption[] options);


      /// <summary>
      /// Template-based NewVM with the pool/vApp split. Compared with the VIContainerInterop twin,
      /// its optional tail stops at skipHardDisks: there are no networks, portgroups, sevEnabled or
      /// bootDelayMillisecond.
      /// </summary>
      Task.TaskInterop NewVM(TemplateInterop template,
                              VMHostInterop host,
                              string name,
                              ResourcePoolInterop resourcePool,
                              VAppInterop vApp,
                              FolderInterop location,
                              StorageResourceInterop datastore,
                              TypesV1.VirtualDevice.VirtualDiskStorageFormat? diskStorageFormat,
                              OSCustomizationSpecInterop customization,
                              bool allowNested,
                              bool isRequestedAsync,
                              string description,
                              TypesV1.Cluster.HARestartPriority? haRestartPriority,
                              TypesV1.Cluster.HAIsolationResponse? haIsolationResponse,
                              TypesV1.Cluster.DrsAutomationLevel? drsAutomationLevel,
                              TypesV1.AdvancedOption[] options,
                              V1.Security.KeyProviderInterop keyProvider = null,
                              V1.Storage.StoragePolicyInterop storagePolicy = null,
                              V1.Storage.ReplicationGroupInterop replicationGroup = null,
                              bool skipHardDisks = false);

      /// <summary>
      /// Obsolete content-library deployment into a FolderInterop location, without an
      /// ovfPropertySpec. By C# overload rules, a 12-argument call with a FolderInterop binds here
      /// rather than to the next overload, because that one would need a default filled in. Such
      /// calls therefore get the obsolete warning unless ovfPropertySpec is passed, even as an
      /// explicit null.
      /// </summary>
      [System.Obsolete("Use the overload that takes an ovfPropertySpec parameter.")]
      Task.TaskInterop DeployContentLibraryTemplate(ContentLibraryItemInterop template,
                              VMHostInterop host,
                              string name,
                              VIContainerInterop resourcePool,
                              FolderInterop location,
                              StorageResourceInterop datastore,
                              TypesV1.VirtualDevice.VirtualDiskStorageFormat? diskStorageFormat,
                              bool isRequestedAsync, 
                              TypesV1.Cluster.HARestartPriority? haRestartPriority,
                              TypesV1.Cluster.HAIsolationResponse? haIsolationResponse,
                              TypesV1.Cluster.DrsAutomationLevel? drsAutomationLevel,
                              System.Type expectedResultingObjectType);

      /// <summary>
      /// Non-obsolete FolderInterop deployment that accepts OVF properties as a Hashtable. To reach
      /// this overload instead of the one above, supply a thirteenth argument (ovfPropertySpec),
      /// for example null written out explicitly.
      /// </summary>
      Task.TaskInterop DeployContentLibraryTemplate(ContentLibraryItemInterop template,
                              VMHostInterop host,
                              string name,
                              VIContainerInterop resourcePool,
                              FolderInterop location,
                              StorageResourceInterop datastore,
                              TypesV1.VirtualDevice.VirtualDiskStorageFormat? diskStorageFormat,
                              bool isRequestedAsync,
                              TypesV1.Cluster.HARestartPriority? haRestartPriority,
                              TypesV1.Cluster.HAIsolationResponse? haIsolationResponse,
                              TypesV1.Cluster.DrsAutomationLevel? drsAutomationLevel,
                              System.Type expectedResultingObjectType,
                              System.Collections.Hashtable ovfPropertySpec = null);

      /// <summary>
      /// Obsolete twin of the 12-argument deployment. The only difference is that location is a
      /// FolderContainerInterop instead of a FolderInterop, so the static type of the location
      /// argument alone decides which of the two binds.
      /// </summary>
      [System.Obsolete("Use the overload that takes an ovfPropertySpec parameter.")]
      Task.TaskInterop DeployContentLibraryTemplate(ContentLibraryItemInterop template,
                              VMHostInterop host,
                              string name,
                              VIContainerInterop resourcePool,
                              FolderContainerInterop location,
                              StorageResourceInterop datastore,
                              TypesV1.VirtualDevice.VirtualDiskStorageFormat? diskStorageFormat,
                              bool isRequestedAsync,
                              TypesV1.Cluster.HARestartPriority? haRestartPriority,
                              TypesV1.Cluster.HAIsolationResponse? haIsolationResponse,
                              TypesV1.Cluster.DrsAutomationLevel? drsAutomationLevel,
                              System.Type expectedResultingObjectType);

      /// <summary>
      /// FolderContainerInterop deployment with an ovfPropertySpec. Because it is obsolete too,
      /// calls with a FolderContainerInterop location warn whether or not ovfPropertySpec is given.
      /// The non-warning route is the storagePolicy overload that follows.
      /// </summary>
      [System.Obsolete("Use the overload that takes an storagePolicy parameter.")]
      Task.TaskInterop DeployContentLibraryTemplate(ContentLibraryItemInterop template,
                              VMHostInterop host,
                              string name,
                              VIContainerInterop resourcePool,
                              FolderContainerInterop location,
                              StorageResourceInterop datastore,
                              TypesV1.VirtualDevice.VirtualDiskStorageFormat? diskStorageFormat,
                              bool isRequestedAsync,
                              TypesV1.Cluster.HARestartPriority? haRestartPriority,
                              TypesV1.Cluster.HAIsolationResponse? haIsolationResponse,
                              TypesV1.Cluster.DrsAutomationLevel? drsAutomationLevel,
                              System.Type expectedResultingObjectType,
                              System.Collections.Hashtable ovfPropertySpec = null);

      /// <summary>
      /// Deployment into a FolderContainerInterop, with a required storagePolicy inserted between
      /// datastore and diskStorageFormat. That insertion shifts every later positional argument by
      /// one compared with the overloads above. Porting a positional call from those overloads
      /// therefore needs the storagePolicy slot added, not just a trailing argument.
      /// </summary>
      Task.TaskInterop DeployContentLibraryTemplate(ContentLibraryItemInterop template,
                              VMHostInterop vmHost,
                              string name,
                              VIContainerInterop resourceContainer,
                              FolderContainerInterop location,
                              StorageResourceInterop datastore,
                              V1.Storage.StoragePolicyInterop storagePolicy,
                              TypesV1.VirtualDevice.VirtualDiskStorageFormat? diskStorageFormat,
                              bool isRequestedAsync,
                              TypesV1.Cluster.HARestartPriority? haRestartPriority,
                              TypesV1.Cluster.HAIsolationResponse? haIsolationResponse,
                              TypesV1.Cluster.DrsAutomationLevel? drsAutomationLevel,
                              System.Type expectedResultingObjectType,
                              System.Collections.Hashtable ovfPropertySpec = null);


      /// <summary>
      /// Obsolete deployment that also sets hardware, notes, customization and networks. It has no
      /// async flag. It differs from the next overload only in taking coresPerSocket as int. By C#
      /// overload rules a plain int argument, such as 2, matches this overload exactly and is
      /// preferred over the int? overload, so it binds here with a warning.
      /// </summary>
      [System.Obsolete("Use the overload that coresPerSocket is int?")]
      Task.TaskInterop DeployContentLibraryTemplate(ContentLibraryItemInterop template,
                                          VMHostInterop vmhost,                                                      
                                          string name,
                                          VIContainerInterop resourcePool,
                                          FolderInterop location,
                                          StorageResourceInterop datastore,
                                          V1.Storage.StoragePolicyInterop storagePolicy,
                                          string notes,
                                          OSCustomizationSpecInterop osCustomizationSpec,
                                          int cpuCount,
                                          int coresPerSocket,
                                          decimal memoryMB,
                                          long[] diskCapacities,
                                          string[] networkNames,
                                          V1.Host.Networking.VirtualPortGroupBaseInterop[] portgroups);

      /// <summary>
      /// Preferred hardware-shaping deployment, chosen when coresPerSocket is passed as an int?, as
      /// null, or cast to int?. memoryMB is a decimal while disk capacities are long values, so
      /// callers must convert to these types before calling.
      /// </summary>
      Task.TaskInterop DeployContentLibraryTemplate(ContentLibraryItemInterop template,
                                         VMHostInterop vmhost,
                                         string name,
                                         VIContainerInterop resourcePool,
                                         FolderInterop location,
                                         StorageResourceInterop datastore,
                                         V1.Storage.StoragePolicyInterop storagePolicy,
                                         string notes,
                                         OSCustomizationSpecInterop osCustomizationSpec,
                                         int cpuCount,
                                         int? coresPerSocket,
                                         decimal memoryMB,
                                         long[] diskCapacities,
                                         string[] networkNames,
                                         V1.Host.Networking.VirtualPortGroupBaseInterop[] portgroups);


      /// <summary>
      /// Pool/vApp twin of RegisterVM. It has no optional parameters, so the SEV and boot-delay
      /// settings of the VIContainerInterop overload cannot be passed here.
      /// </summary>
      Task.TaskInterop RegisterVM(string vmFilePath,
                                   string name,
                                   string description,
                                   FolderInterop location,
                                   ResourcePoolInterop resourcePool,
                                   VAppInterop vApp,
                                   VMHostInterop host,
                                   TypesV1.Cluster.HARestartPriority? haRestartPriority,
                                   TypesV1.Cluster.HAIsolationResponse? haIsolationResponse,
                                   TypesV1.Cluster.DrsAutomationLevel? drsAutomationLevel,
                                   bool isRequestedAsync);

      /// <summary>
      /// Obsolete UpdateVM that takes the hardware version as a VMVersion enum. It is otherwise
      /// positionally aligned with the string-version overload below, and both have 16 required
      /// parameters. A bare null in the version slot converts to both VMVersion? and string, so
      /// callers must give it a concrete type or name it to pick one.
      /// </summary>
      [System.Obsolete("The VMVersion parameter is obsolete. Use the overload that takes hardwareVersion instead.")]
      Task.TaskInterop UpdateVM(VirtualMachineInterop vm,
                                 string name,
                                 string description,
                                 long? memorySize,
                                 int? cpuCount,
                                 string guestId,
                                 string alternateGuestName,
                                 OSCustomizationSpecInterop customization,
                                 bool allowNested,
                                 bool isRequestedAsync,
                                 TypesV1.Cluster.HARestartPriority? haRestartPriority,
                                 TypesV1.Cluster.HAIsolationResponse? haIsolationResponse,
                                 TypesV1.Cluster.DrsAutomationLevel? drsAutomationLevel,
                                 bool toTemplate,
                                 TypesV1.VMSwapfilePolicy? vmSwapfilePolicy,
                                 TypesV1.VM.VMVersion? version,
                                 int? coresPerSocket = null);

      /// <summary>
      /// Obsolete UpdateVM taking hardwareVersion as a string. It is the only positional UpdateVM
      /// with sevEnabled and bootDelayMillisecond. The Obsolete message points to the
      /// UpdateVmParameters overload.
      /// </summary>
      [System.Obsolete("Use the overload that takes UpdateVmParameters instead.")]
      Task.TaskInterop UpdateVM(VirtualMachineInterop vm,
                                 string name,
                                 string description,
                                 long? memorySize,
                                 int? cpuCount,
                                 string guestId,
                                 string alternateGuestName,
                                 OSCustomizationSpecInterop customization,
                                 bool allowNested,
                                 bool isRequestedAsync,
                                 TypesV1.Cluster.HARestartPriority? haRestartPriority,
                                 TypesV1.Cluster.HAIsolationResponse? haIsolationResponse,
                                 TypesV1.Cluster.DrsAutomationLevel? drsAutomationLevel,
                                 bool toTemplate,
                                 TypesV1.VMSwapfilePolicy? vmSwapfilePolicy,
                                 string hardwareVersion,
                                 int? coresPerSocket = null,
                                 bool? sevEnabled = null, 
                                 long? bootDelayMillisecond = null);

      /// <summary>
      /// Parameter-object UpdateVM with no separate async flag, mirroring the NewVmParameters form
      /// of NewVM.
      /// </summary>
      Task.TaskInterop UpdateVM(Service.Parameters.UpdateVmParameters parameters);

      // UpdateVM for Snapshot.
      Task.TaskInterop UpdateVM(SnapshotInterop snapshot, bool isRequestedAsync);

      #region Customize

      /// <summary>
      /// Applies an OS customization spec to an existing VM. The VM creation, cloning and update
      /// overloads accept the same spec inline.
      /// </summary>
      Task.TaskInterop CustomizeVM(VirtualMachineInterop vm,
                                    OSCustomizationSpecInterop customization,
                                    bool isRequestedAsync);

      #endregion

      #region Encryption

      /// <summary>
      /// EncryptVM and DecryptVM each take a VirtualMachineInterop and an async flag. Encryption
      /// additionally takes the storage policy, the key provider and skipHardDisks, which are the
      /// same kinds of values accepted as optional parameters by the clone and template-based
      /// create overloads.
      /// </summary>
      Task.TaskInterop EncryptVM(VirtualMachineInterop vm,
                                  V1.Storage.StoragePolicyInterop storagePolicy,
                                  V1.Security.KeyProviderInterop keyProvider,
                                  bool skipHardDisks,
                                  bool isRequestedAsync);

      /// <summary>
      /// Decryption takes no key provider or policy, only the VM and the async flag.
      /// </summary>
      Task.TaskInterop DecryptVM(VirtualMachineInterop vm,
                                  bool isRequestedAsync);

      /// <summary>
      /// Grouped under Encryption, yet it takes only a VM and an async flag, so any extra input it
      /// needs must come from the VM itself.
      /// </summary>
      Task.TaskInterop PromoteDisks(VirtualMachineInterop vm,
                                     bool isRequestedAsync);
      #endregion

      /// <summary>
      /// StartVM, RestartVM, StopVM, KillVM and SuspendVM all share the shape of one VM plus an
      /// async flag and return a task.
      /// </summary>
      Task.TaskInterop StartVM(VirtualMachineInterop vm, bool isRequestedAsync);

      Task.TaskInterop RestartVM(VirtualMachineInterop vm, bool isRequestedAsync);

      Task.TaskInterop StopVM(VirtualMachineInterop vm, bool isRequestedAsync);

      /// <summary>
      /// The async flag here is spelled runasynch, so callers using named arguments must use
      /// exactly that name.
      /// </summary>
      Task.TaskInterop KillVM(VirtualMachineInterop vm, bool runasynch);

      Task.TaskInterop SuspendVM(VirtualMachineInterop vm, bool isRequestedAsync);

      /// <summary>
      /// Takes one VirtualMachineInterop despite the parameter name vms. deleteFromDisk is a
      /// required boolean, so callers must pass it explicitly rather than relying on a default.
      /// </summary>
      Task.TaskInterop RemoveVM(VirtualMachineInterop vms, bool deleteFromDisk, bool isRequestedAsync);

      /// <summary>
      /// Relocation overload whose network mappings are passed as three generic Lists (networks,
      /// network adapters, port groups) instead of arrays as elsewhere, so callers must build List
      /// instances. All twelve parameters are required, including storagePolicy and
      /// inventoryLocation.
      /// </summary>
      Task.TaskInterop MoveVM(VirtualMachineInterop vmToMove,
                               VIContainerInterop destination,
                               StorageResourceInterop datastore,
                               TypesV1.VirtualDevice.VirtualDiskStorageFormat? diskStorageFormat,
                               TypesV1.AdvancedOption[] advancedOption,
                               bool isRequestedAsync,
                               TypesV1.VMotionPriority? vMotionPriority,
                               System.Collections.Generic.List<Network.NetworkInterop> network,
                               System.Collections.Generic.List<NetworkAdapterInterop> networkAdapter,
                               System.Collections.Generic.List<Host.Networking.VirtualPortGroupBaseInterop> portGroup,
                               FolderContainerInterop inventoryLocation,
                               V1.Storage.StoragePolicyInterop storagePolicy);


      /// <summary>
      /// Same as the previous MoveVM, plus destinationSslThumbprint and
      /// destinationSslThumbprintSpecified. These come as a string and a separate flag, so an empty
      /// or null thumbprint with the flag set is a different input from the same string with the
      /// flag clear.
      /// </summary>
      Task.TaskInterop MoveVM(VirtualMachineInterop vmToMove,
                               VIContainerInterop destination,
                               StorageResourceInterop datastore,
                               TypesV1.VirtualDevice.VirtualDiskStorageFormat? diskStorageFormat,
                               TypesV1.AdvancedOption[] advancedOption,
                               bool isRequestedAsync,
                               TypesV1.VMotionPriority? vMotionPriority,
                               System.Collections.Generic.List<Network.NetworkInterop> network,
                               System.Collections.Generic.List<NetworkAdapterInterop> networkAdapter,
                               System.Collections.Generic.List<Host.Networking.VirtualPortGroupBaseInterop> portGroup,
                               FolderContainerInterop inventoryLocation,
                               V1.Storage.StoragePolicyInterop storagePolicy,
                               string destinationSslThumbprint,
                               bool destinationSslThumbprintSpecified);


      /// <summary>
      /// This and SetVMResourceConfiguration are the only members here that return a
      /// VMResourceConfigurationInterop. Within this interface, the configuration passed to the Set
      /// call therefore comes from this Get or from an earlier Set.
      /// </summary>
      VMResourceConfigurationInterop GetVMResourceConfiguration(VirtualMachineInterop vm);




      /// <summary>
      /// Changes are applied against the configuration object passed in, and the result is returned
      /// as the same type, not as a task; there is no async flag. Most values are nullable.
      /// cpuLimitMhz and memLimitMB also carry Specified flags, so for those two a null value with
      /// the flag set is an input distinct from a null value with the flag clear. Disk shares and
      /// the IOPS limit go with the disk list rather than the VM as a whole.
      /// </summary>
      VMResourceConfigurationInterop SetVMResourceConfiguration(
                                      VMResourceConfigurationInterop configuration,
                                      int[] cpuAffinity,
                                      long? cpuReservationMhz,
                                      long? cpuLimitMhz,
                                      bool cpuLimitMhzSpecified,
                                      TypesV1.SharesLevel? cpuSharesLevel,
                                      int? numCpuShares,
                                      long? memReservationMB,
                                      long? memLimitMB,
                                      bool memLimitMBSpecified,
                                      TypesV1.SharesLevel? memSharesLevel,
                                      int? numMemShares,
                                      TypesV1.VM.HTCoreSharing? htCoreSharing,
                                      System.Collections.Generic.IList<HardDiskInterop> disk,
                                      int? numDiskShares,
                                      TypesV1.SharesLevel? diskSharesLevel,
                                      long? diskLimitIOPerSecond);


      #region VM Tools

      /// <summary>
      /// Looks up pending VM questions for a VM object, filtered by question text and id. It
      /// returns an array, so one VM can yield several questions.
      /// </summary>
      VMQuestionInterop[] GetVMQuestion(VirtualMachineInterop machine,
                                         string questionText,
                                         string questionId);

      /// <summary>
      /// Same lookup keyed by a VM uid string instead of an object, for callers that hold only the
      /// identifier.
      /// </summary>
      VMQuestionInterop[] GetVMQuestion(string vmUid,
                                         string questionText,
                                         string questionId);

      /// <summary>
      /// Answers a question obtained from GetVMQuestion, the only member here returning
      /// VMQuestionInterop. It returns nothing and has no async flag, so no task is handed back for
      /// the answer.
      /// </summary>
      void SetVMQuestion(VMQuestionInterop question,
                          VMQuestionOptionInterop option);
      #endregion


      #region VMHostStartPolicy

      /// <summary>
      /// Host-wide start policy. The Set counterpart below takes this object and returns the same
      /// type.
      /// </summary>
      VMHostStartPolicyInterop GetVmHostStartPolicy(VMHostInterop vmHost);

      /// <summary>
      /// Per-VM start policies are reachable either by host (an array, one entry per VM) or by a
      /// single VM. Either result can be passed to SetVmStartPolicy.
      /// </summary>
      VMStartPolicyInterop[] GetVmStartPolicyByHost(VMHostInterop vmHost);

      VMStartPolicyInterop GetVmStartPolicyByVm(VirtualMachineInterop vm);

      /// <summary>
      /// Every setting is nullable, so a caller can pass values for some of them and null for the
      /// rest.
      /// </summary>
      VMHostStartPolicyInterop SetVmHostStartPolicy(VMHostStartPolicyInterop hostStartPolicy,
                                                     bool? enabled,
                                                     int? startDelay,
                                                     TypesV1.Host.VMStartPolicy.VmStopAction? stopAction,
                                                     int? stopDelay,
                                                     bool? waitForHeartBeat);

      /// <summary>
      /// Four inherit flags (_inheritStopActionFromHost, _inheritStopDelayFromHost,
      /// _ihheritWaitForHeartbeatFromHost, _inheritStartDelayFromHost) pair with stopAction,
      /// stopDelay, waitForHeartBeat and startDelay. startAction has no such flag. startOrder
      /// instead pairs with uspecifiedStartOrder. Named-argument callers must use these spellings
      /// as they stand.
      /// </summary>
      VMStartPolicyInterop SetVmStartPolicy(VMStartPolicyInterop vmStartPolicy,
                                             TypesV1.Host.VMStartPolicy.VmStartAction? startAction,
                                             int? startOrder,
                                             bool uspecifiedStartOrder,
                                             int? startDelay,
                                             TypesV1.Host.VMStartPolicy.VmStopAction? stopAction,
                                             int? stopDelay,
                                             bool? waitForHeartBeat,
                                             bool _inheritStopActionFromHost,
                                             bool _inheritStopDelayFromHost,
                                             bool _ihheritWaitForHeartbeatFromHost,
                                             bool _inheritStartDelayFromHost);

      #endregion VMHostStartPolicy

      /// <summary>
      /// memory and quiesce are independent required booleans, so each snapshot call states both
      /// explicitly.
      /// </summary>
      Task.TaskInterop CreateSnapshot(VirtualMachineInterop vm,
                                       string name,
                                       string description,
                                       bool memory,
                                       bool quiesce,
                            bool isRequestedAsync);

      /// <summary>
      /// removeChildren is required, so callers must decide explicitly whether child snapshots are
      /// included.
      /// </summary>
      Task.TaskInterop RemoveSnapshot(SnapshotInterop snapshot, bool removeChildren, bool isRequestedAsync);

      /// <summary>
      /// Returns a List synchronously and takes three separate filter arrays, by dn, name and id,
      /// alongside the VM.
      /// </summary>
      System.Collections.Generic.List<SnapshotInterop> GetSnapshot(VirtualMachineInterop vm, string[] dnFilterList, string[] nameFilterList, string[] idFilterList);

      /// <summary>
      /// Returns the SnapshotInterop directly rather than a task, and takes no async flag.
      /// </summary>
      SnapshotInterop RenameSnapshot(SnapshotInterop snapshot, string name, string description);

      /// <summary>
      /// NewTemplate, RemoveTemplate, SetTemplate and MoveTemplate all return tasks and end with
      /// isRequestedAsync. SetTemplate's toVm is the template-side counterpart of UpdateVM's
      /// toTemplate.
      /// </summary>
      Task.TaskInterop NewTemplate(VirtualMachineInterop vm, string name, VIContainerInterop location, StorageResourceInterop datastore, bool isRequestedAsync);

      Task.TaskInterop RemoveTemplate(TemplateInterop template, bool deleteFromDisk, bool isRequestedAsync);

      /// <summary>
      /// name and toVm are both required, so a caller must pass both even when only one of them is
      /// being set.
      /// </summary>
      Task.TaskInterop SetTemplate(TemplateInterop template, string name, bool toVm, bool isRequestedAsync);

      Task.TaskInterop MoveTemplate(TemplateInterop template, VIContainerInterop destination, bool isRequestedAsync);

      /// <summary>
      /// Template clone whose async flag is runAsync and whose template argument comes last. This
      /// differs from CloneVm, where the source VM sits in the middle of the list.
      /// </summary>
      Task.TaskInterop CloneTemplate(string name, string description, VMHostInterop host, VIContainerInterop location, StorageResourceInterop datastore,
         TypesV1.VirtualDevice.VirtualDiskStorageFormat? diskStorageFormat, bool runAsync, TemplateInterop template);

      /// <summary>
      /// Template counterpart of RegisterVM. It has no description, HA or DRS parameters, and
      /// placement is a single VIContainerInterop.
      /// </summary>
      Task.TaskInterop RegisterTemplate(string templateFilePath, string name, VIContainerInterop locationInterop, VMHostInterop host, bool isRequestedAsync);
   }
}
