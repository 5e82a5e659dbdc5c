/*
 * Represents an NFS user on one host. The id is "hostId/username", and the uid is that id placed
 * as an "NfsUser" RDN under the connection id, fixed at construction. Id is rebuilt from the
 * host's Id on every read. Name and Username return the same field.
 */
namespace EvteTo.VimAutomation.Storage.Impl.V1.Nfs
{
    using Interop.V1.Nfs;
    using Storage.Types.V1.Nfs;
    using ViCore.Types.V1.Inventory;
    using ViCore.Util10;
    using Sdk.Types.V1;

    internal class NfsUserImpl : VersionedObjectImpl, NfsUserInterop, Sdk.Interop.V1.VIObjectCoreInterop
    {
        private readonly string _username;
        private readonly VMHost _vmHost;
        private readonly string _uid;
        private const string IdFormat = "{0}/{1}";

        public const string DName = "NfsUser";

        /// <summary>
        /// For example, hostId host-1 and userName user1 give "host-1/user1".
        /// </summary>
        public static string GetId(string hostId, string userName)
        {
            return string.Format(IdFormat, hostId, userName);
        }

        public string Name
        {
            get { return _username; }
        }

        public VMHost VMHost
        {
            get { return _vmHost; }
        }

        public string Username
        {
            get { return _username; }
        }

        public string Id
        {
            get { return GetId(_vmHost.Id, _username); }
        }

        public string Uid
        {
            get { return _uid; }
        }

        public NfsUserImpl(string Username, VMHost VMHost, string connectionId)
        {
            _username = Username;
            _vmHost = VMHost;
            // VMHost must be non-null because its Id is read here.
            _uid = DistinguishedName.AppendRdn(connectionId, DName, GetId(VMHost.Id, Username));
        }

        private const string ToStringFormat = "{0}@{1}";

        /// <summary>
        /// Formats the user as user@hostname, for example "user1@host1", using the host's Name
        /// rather than its Id.
        /// </summary>
        public override string ToString()
        {
            return string.Format(ToStringFormat, _username, _vmHost.Name);
        }
    }
}
