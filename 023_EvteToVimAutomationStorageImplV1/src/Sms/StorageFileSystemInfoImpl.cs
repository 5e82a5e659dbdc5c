/*
 * Holds a file system location as three strings: the file server name, the path on that server and
 * an IP address, all fixed by the internal constructor. StorageFileSystemImpl carries an array of
 * these through its Info property.
 */
using EvteTo.VimAutomation.Storage.Impl.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Sms
{
    internal class StorageFileSystemInfoImpl : Interop.V1.Sms.StorageFileSystemInfoInterop, StorageFileSystemInfo
    {
        private string _fileServername;
        private string _fileSystemPath;
        private string _ipAddress;

        /// <summary>
        /// The IP address is kept as text without any format check, so any string is accepted,
        /// including an empty one or null.
        /// </summary>
        internal StorageFileSystemInfoImpl(string fileServername, string fileSystemPath,
                                           string ipAddress)
        {
            _fileServername = fileServername;
            _fileSystemPath = fileSystemPath;
            _ipAddress = ipAddress;
        }

        public string FileServername
        {
            get { return _fileServername; }
        }

        public string FileSystemPath
        {
            get { return _fileSystemPath; }
        }

        public string IpAddress
        {
            get { return _ipAddress; }
        }
    }
}
