/*
 * Task-info objects attached to vSAN cmdlet tasks. Each implements StorageCmdletTaskInfo and
 * derives from one of two empty abstract markers; since C# allows one base class,
 * StorageCmdletTaskInfo must be an interface. Infos derived from VsanTaskInfo match the vSAN
 * branch of the task result converter. That branch throws on tasks that did not succeed and
 * otherwise hands conversion to the vSAN service; VsanDpTaskInfo is a separate base that does not
 * derive from VsanTaskInfo. Any inputs sit in readonly fields set by a constructor and are
 * returned unchanged. The Name comes either from StorageCmdletTaskNameList or from a literal
 * string. Several classes share a Name, so the Name alone does not identify the class.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.Vim;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan
{
    /// <summary>
    /// Base of the task infos of vSAN tasks.
    /// </summary>
    internal abstract class VsanTaskInfo { }

    /// <summary>
    /// Base of the task infos of vSAN data protection tasks.
    /// </summary>
    internal abstract class VsanDpTaskInfo { }

    #region RestoreVsan

    /// <summary>
    /// Represents a task information for restoring a VM of vSAN cluster.
    /// </summary>
    internal class RestoreVsanVMTaskInfo : VsanDpTaskInfo, StorageCmdletTaskInfo
    {
        #region Public properties

        /// <summary>
        /// This info derives from VsanDpTaskInfo, not VsanTaskInfo, so it fails the converter's
        /// VsanTaskInfo test. It carries no inputs beyond this name.
        /// </summary>
        public CmdletTaskName Name { get { return _name; } }

		#endregion
		
		#region Private members

        /// <summary>
        /// The initializer runs for each instance, producing a fresh CmdletTaskName from the
        /// literal.
        /// </summary>
        private readonly CmdletTaskName _name =
            new CmdletTaskName("RestoreVsanVM");

        #endregion
    }

    #endregion


    #region InitializeDiskGroupTaskInfo

    internal class InitializeDiskGroupTaskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Constructors
        /// <summary>
        /// Keeps the host reference as given, with no null check. Unlike the storage-pool variant
        /// below, this info has no disk list.
        /// </summary>
        public InitializeDiskGroupTaskInfo(VMHost vmHost)
        {
            _vmHost = vmHost;
        }
        #endregion

        #region Public members
        public VMHost VMHost { get { return _vmHost; } }

        /// <summary>
        /// Returned from a readonly field set at creation, so it stays the same for the life of the
        /// info.
        /// </summary>
        public CmdletTaskName Name { get { return _name; } }
        #endregion

        #region Private members

        /// <summary>
        /// Readonly, so the host reference cannot be replaced after construction, though the object
        /// it points to can still change.
        /// </summary>
        private readonly VMHost _vmHost;
        /// <summary>
        /// InitializeDiskTaskInfo uses the same list entry, so the Name does not tell the two
        /// apart; only the latter has DiskToReturn.
        /// </summary>
        private readonly CmdletTaskName _name =
            StorageCmdletTaskNameList.InitialiseDiskMappings;
        #endregion
    }

    #endregion


    #region InitializeVsanStoragePoolDiskInfo
    /// <summary>
    /// Represents a task information for initialising disk group for vSAN 1.0.
    /// </summary>
    internal class InitializeVsanStoragePoolDiskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Constructors
        /// <summary>
        /// The array is stored by reference, not copied, so later changes by the caller show
        /// through DisksToReturn. A null array is kept as null.
        /// </summary>
        public InitializeVsanStoragePoolDiskInfo(VMHost vmHost, string[] disksToReturn)
        {
            _vmHost = vmHost;
            _disksToReturn = disksToReturn;
        }
        #endregion

        #region Public members
        public VMHost VMHost { get { return _vmHost; } }

        /// <summary>
        /// Returns the very array that was passed in, so a caller can change its elements through
        /// this getter.
        /// </summary>
        public string[] DisksToReturn { get { return _disksToReturn; } }

        public CmdletTaskName Name { get { return _name; } }
        #endregion

        #region Private members
        private readonly VMHost _vmHost;

        private readonly string[] _disksToReturn;

        private readonly CmdletTaskName _name =
            StorageCmdletTaskNameList.InitializeVsanStoragePoolDisk;
		#endregion
		
    }

    #endregion


    #region InitializeVsanDirectDiskInfo

    /// <summary>
    /// Represents a task information for initializing vSAN direct disk.
    /// </summary>
    internal class InitializeVsanDirectDiskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the vSAN direct <see cref="InitializeVsanDirectDiskInfo"/> class.
        /// </summary>
        /// <param name="vmHost">Vm Host</param>
        /// <param name="disksToReturn">Disk to return</param>
        public InitializeVsanDirectDiskInfo(VMHost vmHost, string disksToReturn)
        {
            // Takes a single string where the storage-pool variant takes an array. Both values are
            // stored without checks.
            _vmHost = vmHost;
            _disksToReturn = disksToReturn;
        }

        #endregion

        #region Public members

        /// <summary>
        /// Gets the VMHost.
        /// </summary>
        public VMHost VMHost { get { return _vmHost; } }

        /// <summary>
        /// Gets the disks to return.
        /// </summary>
        public string DisksToReturn { get { return _disksToReturn; } }

        /// <summary>
        /// Gets the Vsan direct disk Name.
        /// </summary>
        public CmdletTaskName Name { get { return _name; } }

        #endregion

        #region Private members

        /// <summary>
        /// VMHost reference
        /// </summary>
        private readonly VMHost _vmHost;

        /// <summary>
        /// Disk to be returned back.
        /// </summary>
        private readonly string _disksToReturn;

        /// <summary>
        /// Task Name.
        /// </summary>
        private readonly CmdletTaskName _name =
            StorageCmdletTaskNameList.InitializeVsanDirectDisk;

        #endregion
    }

    #endregion

    #region InitializeVsanHCIMeshDatastoreSourceInfo

    /// <summary>
    /// Represents a task information for initializing vSAN HCI mesh datastore source.
    /// </summary>
    internal class InitializeVsanHCIMeshDatastoreSourceInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the vSAN HCI mesh datastore source <see cref="InitializeVsanHCIMeshDatastoreSourceInfo"/> class.
        /// </summary>
        /// <param name="vcHost">VC Host ip address/FQDN</param>
        public InitializeVsanHCIMeshDatastoreSourceInfo(string vcHost)
        {
            // Only a host string is kept, with no VMHost object, and the value is not validated or
            // parsed here.
            _vcHost = vcHost;
        }

        #endregion

        #region Public members

        /// <summary>
        /// Gets the VC host.
        /// </summary>
        public string VCHost { get { return _vcHost; } }

        /// <summary>
        /// Gets the Vsan HCI mesh datastore source name.
        /// </summary>
        public CmdletTaskName Name { get { return _name; } }

        #endregion

        #region Private members

        /// <summary>
        /// VC host reference
        /// </summary>
        private readonly string _vcHost;

        /// <summary>
        /// Task Name.
        /// </summary>
        private readonly CmdletTaskName _name =
            StorageCmdletTaskNameList.InitializeVsanHCIMeshDatastoreSource;

        #endregion
    }

    #endregion

    #region RemoveDiskGroupTaskInfo

    internal class RemoveDiskGroupTaskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Public members

        /// <summary>
        /// The default constructor is the only one, so the info holds no inputs. RemoveDiskTaskInfo
        /// and the storage-pool and direct-disk removal infos below are built the same way.
        /// </summary>
        public CmdletTaskName Name { get { return _name; } }

		#endregion
		
		#region Private members

        private readonly CmdletTaskName _name =
            StorageCmdletTaskNameList.RemoveDiskMapping;
		
		#endregion
	}

    #endregion


    #region RemoveDiskTaskInfo
	
    internal class RemoveDiskTaskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Public members

        /// <summary>
        /// Like the disk-group removal info, it has no constructor arguments and carries only this
        /// Name.
        /// </summary>
        public CmdletTaskName Name { get { return _name; } }

		#endregion
	
		#region Private members

        private readonly CmdletTaskName _name =
            StorageCmdletTaskNameList.RemoveDisk;
        #endregion
    }

	#endregion

    #region RemoveVsanStoragePoolDiskInfo

    /// <summary>
    /// Represents a task information for removing disk from disk group for vSAN 1.0.
    /// </summary>
    internal class RemoveVsanStoragePoolDiskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Public members

        /// <summary>
        /// Carries no disk list, unlike the matching initialization info that holds DisksToReturn.
        /// </summary>
        public CmdletTaskName Name { get { return _name; } }

		#endregion
		
		#region Private members

        private readonly CmdletTaskName _name =
            StorageCmdletTaskNameList.RemoveVsanStoragePoolDisk;
		
		#endregion
	}
	#endregion
	
	#region RemoveVsanDirectDiskInfo

    /// <summary>
    /// Represents a task information for removing disk from vSAN direct disk.
    /// </summary>
    internal class RemoveVsanDirectDiskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Public members

        /// <summary>
        /// Gets the name of the task.
        /// </summary>
        public CmdletTaskName Name { get { return _name; } }

        #endregion

        #region Private members

        /// <summary>
        /// Task Name.
        /// </summary>
        private readonly CmdletTaskName _name =
            StorageCmdletTaskNameList.RemoveVsanDirectDisk;

        #endregion
    }

    #endregion

    #region RemoveVsanHCIMeshDatastoreSourceInfo

    /// <summary>
    /// Represents a task information for removing vSAN HCI mesh datastore source.
    /// </summary>
    internal class RemoveVsanHCIMeshDatastoreSourceInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Public members

        /// <summary>
        /// Gets the name of the task.
        /// </summary>
        public CmdletTaskName Name { get { return _name; } }

        #endregion

        #region Private members

        /// <summary>
        /// Task Name.
        /// </summary>
        private readonly CmdletTaskName _name =
            StorageCmdletTaskNameList.RemoveVsanDirectDisk;

        #endregion
    }

    #endregion

    #region InitializeDiskInfo

    /// <summary>
    /// Represents a task information for initialising disk for vSAN 1.0.
    /// </summary>
    internal class InitializeDiskTaskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Constructors

        /// <summary>
        /// Holds one HostScsiDisk object rather than the disk name strings used by the storage-pool
        /// and direct-disk infos. Both arguments are stored as given.
        /// </summary>
        public InitializeDiskTaskInfo(VMHost vmHost, HostScsiDisk diskToReturn)
        {
            _vmHost = vmHost;
            _diskToReturn = diskToReturn;
        }

		#endregion

        #region Public members

        public HostScsiDisk DiskToReturn { get { return _diskToReturn; } }

        public VMHost VMHost { get { return _vmHost; } }

        public CmdletTaskName Name { get { return _name; } }

        #endregion

        #region Private members

        
        private readonly HostScsiDisk _diskToReturn;
        private readonly VMHost _vmHost;

        private readonly CmdletTaskName _name =
            StorageCmdletTaskNameList.InitialiseDiskMappings;

        #endregion
    }

    #endregion


    #region TestStoragePerformanceTaskInfo

    internal class TestStoragePerformanceTaskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Constructors

        /// <summary>
        /// Stores the cluster reference as given. The Name is built from a literal for each
        /// instance instead of being taken from StorageCmdletTaskNameList.
        /// </summary>
        public TestStoragePerformanceTaskInfo(Cluster cluster)
        {
            _cluster = cluster;
        }

        #endregion

        #region Public members

        public Cluster Cluster { get { return _cluster; } }

        public CmdletTaskName Name { get { return _name; } }

        #endregion

        #region Private members

        private readonly Cluster _cluster;

        private readonly CmdletTaskName _name =
            new CmdletTaskName("TestStoragePerformanceTask");

        #endregion
    }

    #endregion


    #region FaultDomainTaskInfo

    internal class FaultDomainTaskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Constructors

        /// <summary>
        /// Bundles the target cluster, the fault domain name and the kind of operation, so one
        /// class serves every FaultDomainOperationType value. The name is stored even if it is null
        /// or empty.
        /// </summary>
        public FaultDomainTaskInfo(Cluster cluster,
            string faultDomainName, FaultDomainOperationType operationType)
        {
            _cluster = cluster;
            _faultDomainName = faultDomainName;
            _operationType = operationType;
        }

        #endregion

        #region Public members

        public Cluster Cluster { get { return _cluster; } }

        /// <summary>
        /// Returns the name exactly as given; the info does not check that a fault domain by that
        /// name exists.
        /// </summary>
        public string FaultDomainName { get { return _faultDomainName; } }

        public FaultDomainOperationType OperationType
        {
            get { return _operationType; }
        }

        public CmdletTaskName Name { get { return _name; } }

        #endregion

        #region Private members

        private readonly Cluster _cluster;
        private readonly string _faultDomainName;
        private readonly FaultDomainOperationType _operationType;

        /// <summary>
        /// ConfigureEncryptionTaskInfo uses the same entry, so the Name alone does not show whether
        /// a cluster reconfiguration came from the fault-domain or the encryption info.
        /// </summary>
        private readonly CmdletTaskName _name =
            StorageCmdletTaskNameList.VsanClusterReconfig;
		#endregion
	}

	#endregion

    #region UpdateVsanDiskFormatTaskInfo

    internal class UpdateVsanDiskFormatTaskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Constructors

        /// <summary>
        /// Only the cluster is recorded; no disk format value is part of the info.
        /// </summary>
        public UpdateVsanDiskFormatTaskInfo(Cluster cluster)
        {
            _cluster = cluster;
        }

        #endregion

		#region Public members

        public Cluster Cluster { get { return _cluster; } }

        public CmdletTaskName Name { get { return _name; } }

		#endregion
		
		#region Private members

        private readonly Cluster _cluster;

        private readonly CmdletTaskName _name =
            StorageCmdletTaskNameList.UpdateVsanDiskFormat;

		#endregion
	}

	#endregion


    #region RebalanceClusterTaskInfo

    internal class RebalanceClusterTaskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Constructors

        /// <summary>
        /// Stores only the Cluster reference. The power action, relayout and rekey infos below
        /// follow the same shape.
        /// </summary>
        public RebalanceClusterTaskInfo(Cluster cluster)
        {
            _cluster = cluster;
        }

		#endregion

		#region Public members

        public Cluster Cluster { get { return _cluster; } }

        public CmdletTaskName Name { get { return _name; } }

		#endregion
		
		#region Private members

        private readonly Cluster _cluster;

        /// <summary>
        /// The Name is a fresh CmdletTaskName for each instance, and no rebalance options are
        /// stored.
        /// </summary>
        private readonly CmdletTaskName _name =
            new CmdletTaskName("RebalanceCluster");
		#endregion
	}

	#endregion


    #region ClusterPowerActionTaskInfo

    internal class ClusterPowerActionTaskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Constructors

        public ClusterPowerActionTaskInfo(Cluster cluster)
        {
            _cluster = cluster;
        }

		#endregion

		#region Public members

        public Cluster Cluster { get { return _cluster; } }

        public CmdletTaskName Name { get { return _name; } }

        #endregion
        #region Private members

        private readonly Cluster _cluster;

        /// <summary>
        /// A new CmdletTaskName is created from this literal for each instance. No specific power
        /// action is stored in the info.
        /// </summary>
        private readonly CmdletTaskName _name =
            new CmdletTaskName("ClusterPowerAction");

		#endregion

	}
	#endregion

    #region RelayoutObjectsTaskInfo

    internal class RelayoutObjectsTaskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Constructors

        public RelayoutObjectsTaskInfo(Cluster cluster)
        {
            _cluster = cluster;
        }

        #endregion

        #region Public members

        public Cluster Cluster { get { return _cluster; } }

        public CmdletTaskName Name { get { return _name; } }
		#endregion
		
		#region Private members

        private readonly Cluster _cluster;

        /// <summary>
        /// Built for each instance from a literal; nothing beyond the cluster is kept for the
        /// relayout.
        /// </summary>
        private readonly CmdletTaskName _name =
            new CmdletTaskName("RelayoutObjects");

        #endregion

    }

    #endregion

    #region IscsiTargetTaskInfo

    internal class IscsiTargetTaskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Constructors

        /// <summary>
        /// The LUN id defaults to null, so callers may omit it and IscsiLunId then reports null.
        /// Unlike most cluster infos here, the cluster arrives as ClusterInterop. No argument is
        /// checked.
        /// </summary>
        public IscsiTargetTaskInfo(ClusterInterop cluster, IscsiTargetOperationType operationType,
            string iscsiTargetName, int? iscsiLunId = null)
        {
            _cluster = cluster;
            _iscsiTargetName = iscsiTargetName;
            _iscsiLunId = iscsiLunId;
            _operationType = operationType;
        }

        #endregion

        #region Public members

        /// <summary>
        /// Typed as ClusterInterop, unlike the infos above that take a Cluster.
        /// </summary>
        public ClusterInterop Cluster { get { return _cluster; } }

        public string IscsiTargetName { get { return _iscsiTargetName; } }

        /// <summary>
        /// Null when the constructor's optional argument was left out.
        /// </summary>
        public int? IscsiLunId { get { return _iscsiLunId; } }

        public IscsiTargetOperationType OperationType { get { return _operationType; } }

        public CmdletTaskName Name { get { return _name; } }

        #endregion
        #region Private members

        private readonly ClusterInterop _cluster;
        private readonly string _iscsiTargetName;
        private readonly int? _iscsiLunId;
        private readonly IscsiTargetOperationType _operationType;

        /// <summary>
        /// The same entry serves every IscsiTargetOperationType, so OperationType, IscsiTargetName
        /// and IscsiLunId hold what separates one call from another.
        /// </summary>
        private readonly CmdletTaskName _name =
            StorageCmdletTaskNameList.IscsiTarget;
		#endregion
	}

	#endregion

    #region ConfigureEncryptionTaskInfo

    internal class ConfigureEncryptionTaskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Constructors

        /// <summary>
        /// Cluster only; no encryption settings are held by the info.
        /// </summary>
        public ConfigureEncryptionTaskInfo(Cluster cluster)
        {
            _cluster = cluster;
        }

        #endregion

        #region Public members

        public Cluster Cluster { get { return _cluster; } }

        public CmdletTaskName Name { get { return _name; } }

        #endregion
        #region Private members

        private readonly Cluster _cluster;

        private readonly CmdletTaskName _name =
            StorageCmdletTaskNameList.VsanClusterReconfig;

		#endregion

	}

	#endregion

    #region RekeyVsanClusterTaskInfo

    internal class RekeyVsanClusterTaskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Constructors

        public RekeyVsanClusterTaskInfo(Cluster cluster)
        {
            _cluster = cluster;
        }

        #endregion

		#region Public members

        public Cluster Cluster { get { return _cluster; } }

        public CmdletTaskName Name { get { return _name; } }

		#endregion
		#region Private members

        private readonly Cluster _cluster;

        /// <summary>
        /// The encryption configuration info uses the shared reconfiguration entry, but the rekey
        /// info uses its own literal name.
        /// </summary>
        private readonly CmdletTaskName _name =
            new CmdletTaskName("VsanEncryptedClusterRekey_Task");

		#endregion
	}

	#endregion

    #region FileServiceTaskInfo

    internal class FileServiceTaskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Constructors

        /// <summary>
        /// Domain-based form. It sets the domain and the share name and leaves FileShare and
        /// FileShareSnapshotName null, because readonly fields not assigned in a constructor keep
        /// their default.
        /// </summary>
        public FileServiceTaskInfo(VsanFileServiceDomainInterop domain,
            FileServiceOperationType operationType, string fileShareName)
        {
            _fileShareName = fileShareName;
            _operationType = operationType;
            _domain = domain;
        }

        /// <summary>
        /// Share-based form. It sets the existing share and the snapshot name and leaves Domain and
        /// FileShareName null. Which pair is filled depends only on the constructor chosen, not on
        /// OperationType.
        /// </summary>
        public FileServiceTaskInfo(VsanFileShareInterop fileShare,
            FileServiceOperationType operationType, string fileShareSnapshotName)
        {
            _fileShare = fileShare;
            _operationType = operationType;
            _fileShareSnapshotName = fileShareSnapshotName;
        }

        #endregion

        #region Public members

        public string FileShareName { get { return _fileShareName; } }

        public string FileShareSnapshotName { get { return _fileShareSnapshotName; } }

        /// <summary>
        /// Null when the domain-based constructor was used.
        /// </summary>
        public VsanFileShareInterop FileShare { get { return _fileShare; } }

        /// <summary>
        /// Null when the share-based constructor was used.
        /// </summary>
        public VsanFileServiceDomainInterop Domain { get { return _domain; } }

        /// <summary>
        /// Assigned by both constructors, so it is set whichever form was used.
        /// </summary>
        public FileServiceOperationType OperationType { get { return _operationType; } }

        public CmdletTaskName Name { get { return _name; } }

        #endregion

        #region Private members

        private readonly VsanFileServiceDomainInterop _domain;
        private readonly string _fileShareName;
        private readonly string _fileShareSnapshotName;
        private readonly VsanFileShareInterop _fileShare;
        private readonly FileServiceOperationType _operationType;

        /// <summary>
        /// FileServiceDomainTaskInfo uses the same entry, so the Name alone does not show whether
        /// the task acts on shares or on domains.
        /// </summary>
        private readonly CmdletTaskName _name =
            StorageCmdletTaskNameList.FileService;

        #endregion

    }

    #endregion

    #region FileServiceDomainTaskInfo

    internal class FileServiceDomainTaskInfo : VsanTaskInfo, StorageCmdletTaskInfo
    {
        #region Constructors

        /// <summary>
        /// Records the cluster, the domain name and the operation kind. The domain name is stored
        /// without a null or empty check.
        /// </summary>
        public FileServiceDomainTaskInfo(Cluster cluster,
            FileServiceOperationType operationType, string fileServiceDomainName)
        {
            _cluster = cluster;
            _operationType = operationType;
            _domainName = fileServiceDomainName;
        }

        #endregion

        #region Public members

        public string FileServiceDomainName { get { return _domainName; } }

        public Cluster Cluster { get { return _cluster; } }

        /// <summary>
        /// Uses the same FileServiceOperationType enum as the share-level info and is set once in
        /// the constructor.
        /// </summary>
        public FileServiceOperationType OperationType { get { return _operationType; } }

        public CmdletTaskName Name { get { return _name; } }

        #endregion

        #region Private members

        private readonly Cluster _cluster;
        private readonly string _domainName;
        private readonly FileServiceOperationType _operationType;

        /// <summary>
        /// Same shared file-service name as FileServiceTaskInfo. Here the target is recorded as a
        /// Cluster rather than a domain or share object.
        /// </summary>
        private readonly CmdletTaskName _name =
            StorageCmdletTaskNameList.FileService;

        #endregion

    }

    #endregion
}
