/*
 * Describes one storage object by its uuid. It carries the check time, compliance status, storage
 * policy, health text, object type, owning cluster, and the single VM and VM list linked to it.
 * The uuid is passed to the base constructor along with the type name "VsanObject" and the
 * connection id, and is also returned by both VsanUuid and Id. Fields are assigned only in the
 * constructor and read back unchanged.
 */
using EvteTo.VimAutomation.Storage.Interop;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using StorageType = EvteTo.VimAutomation.Storage.Types.V1;
using VsanStorageType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using System;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
    internal class VsanObjectImpl : StorageObjectCoreImpl, VsanObjectInterop, StorageType.Vsan.VsanObject
    {
        private DateTime? _timeOfCheck;
        private string _complianceStatus;
        private StorageType.Spbm.SpbmStoragePolicy _storagePolicy;
        private string _vsanHealth;
        private string _vsanUuid;
        private VsanStorageType.VsanObjectType _type;
        private VirtualMachine _vm;
        /// <summary>
        /// Stored separately from _vm. Nothing here keeps the single VM and this array consistent,
        /// so each holds only what the caller passed.
        /// </summary>
        private VirtualMachine[] _vms;
        private Cluster _cluster;

        /// <summary>
        /// The vm argument comes before type and cluster, while vms comes last; the two VM
        /// parameters differ in type, so mixing them up does not compile.
        /// </summary>
        public VsanObjectImpl(string vsanUuid, DateTime? timeofCheck, string complianceStatus,
            StorageType.Spbm.SpbmStoragePolicy storagePolicy, string vsanHealth, string connectionId, VirtualMachine vm,
            VsanStorageType.VsanObjectType type, Cluster cluster, VirtualMachine[] vms)
            : base(vsanUuid, "VsanObject", connectionId)
        {
            _vsanUuid = vsanUuid;
            _timeOfCheck = timeofCheck;
            _complianceStatus = complianceStatus;
            _storagePolicy = storagePolicy;
            _vsanHealth = vsanHealth;
            _type = type;
            _vm = vm;
            _cluster = cluster;
            _vms = vms;
        }

        public string VsanUuid
        {
            get
            {
                return _vsanUuid;
            }
        }

        public DateTime? TimeOfCheck
        {
            get
            {
                return _timeOfCheck;
            }
        }

        public string ComplianceStatus
        {
            get
            {
                return _complianceStatus;
            }
        }

        public StorageType.Spbm.SpbmStoragePolicy StoragePolicy
        {
            get
            {
                return _storagePolicy;
            }
        }

        public string VsanHealth
        {
            get
            {
                return _vsanHealth;
            }
        }

        public Cluster Cluster
        {
            get
            {
                return _cluster;
            }
        }

        /// <summary>
        /// Marked obsolete, so callers get a compiler warning pointing them to VMs. The value is
        /// still returned as stored.
        /// </summary>
        [System.Obsolete("Use VMs instead")]
        public VirtualMachine VM
        {
            get
            {
                return _vm;
            }
        }

        public VirtualMachine[] VMs
        {
            get
            {
                return _vms;
            }
        }

        public VsanStorageType.VsanObjectType Type
        {
            get { return _type; }
        }

        /// <summary>
        /// Returns the same uuid as VsanUuid; both read the one field set from vsanUuid.
        /// </summary>
        public string Id
        {
            get { return _vsanUuid; }
        }
    }
}
