/*
 * Describes a file system with an array of StorageFileSystemInfo entries, a native snapshot
 * support flag, and string values for thin provisioning status, type, uuid and version. The
 * internal constructor sets every field once and the getters return them unchanged, so the object
 * works as a read-only record. Status and type stay plain strings and are never parsed.
 */
using System;

using EvteTo.VimAutomation.Storage.Impl.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Sms
{
    internal class StorageFileSystemImpl : Interop.V1.Sms.StorageFileSystemInterop, StorageFileSystem
    {
        private StorageFileSystemInfo[] _info;
        private bool _nativeSnapshotSupported;
        private string _thinProvisioningStatus;
        private string _type;
        private string _uuid;
        private string _version;

        /// <summary>
        /// The info array is stored by reference, not copied. Info therefore returns that same
        /// array instance, and any change to its elements is seen by every holder.
        /// </summary>
        internal StorageFileSystemImpl(StorageFileSystemInfo[] info,
                                       bool nativeSnapshotSupported,
                                       string thinProvisioningStatus,
                                       string type,
                                       string uuid,
                                       string version)
        {
            _info = info;
            _nativeSnapshotSupported = nativeSnapshotSupported;
            _thinProvisioningStatus = thinProvisioningStatus;
            _type = type;
            _uuid = uuid;
            _version = version;
        }

        public StorageFileSystemInfo[] Info
        {
            get { return _info; }
        }

        public bool NativeSnapshotSupported
        {
            get { return _nativeSnapshotSupported; }
        }

        public string ThinProvisioningStatus
        {
            get { return _thinProvisioningStatus; }
        }

        public string Type
        {
            get { return _type; }
        }

        public string Uuid
        {
            get { return _uuid; }
        }

        public string Version
        {
            get { return _version; }
        }
    }
}
