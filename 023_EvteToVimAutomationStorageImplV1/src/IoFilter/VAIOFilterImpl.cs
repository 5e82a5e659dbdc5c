namespace EvteTo.VimAutomation.Storage.Impl.V1.IoFilter
{
    using System;
    using Storage.Types.V1.IoFilter;
    using Storage.Types.V1;
    using Storage.Interop.V1.IoFilter;
    using Storage.Interop.V1;
    using ViCore.Types.V1.Inventory;
using Sdk.Types.V1;

    /// <summary>
    /// The constructors leave different fields set: only the first sets the client and filter
    /// details, and only the first and the uid form set the uid; the others leave them null or
    /// default, so Uid returns null for the id-based objects.
    /// </summary>
    internal class VAIOFilterImpl : StorageObjectImpl, VAIOFilterInterop
    {
        private StorageClient _client;

        private string _vendor;
        private string _version;
        private string _description;
        private DateTime _releaseDate;
        private Cluster _cluster;

        private readonly string _uid;

        /// <summary>
        /// Creates VAIOFilterImpl.
        /// </summary>
        internal VAIOFilterImpl(StorageClient client, string name, string filterId, string vendor, string version,
            DateTime releaseDate, string description, Cluster cluster)
            : base(filterId, name, "VAIOFilter", client.VIClient.ConnectionId)
        {
            _client = client;
            // The uid hangs under the cluster's uid, so the same filter id on two clusters yields
            // two distinct uids.
            _uid = GetFilterUId(client, cluster, filterId);
            _vendor = vendor;
            _version = version;
            _releaseDate = releaseDate;
            _description = description;
            _cluster = cluster;
        }

        /// <summary>
        /// Creates VAIOFilterImpl.
        /// </summary>
        public VAIOFilterImpl(string id, StorageClient client)
            : base(id, null, "VAIOFilter", client.VIClient.ConnectionId)
        {
            // Name is not known from the id alone, so it stays uninitialized until Initialize
            // runs.
            _isInitialized = false;
            _isNameInitialized = false;
        }

        /// <summary>
        /// Creates VAIOFilterImpl.
        /// </summary>
        public VAIOFilterImpl(string id, StorageClient client, string name)
            : base(id, name, "VAIOFilter", client.VIClient.ConnectionId)
        {
            _isInitialized = false;
            _isNameInitialized = true;
        }

        /// <summary>
        /// Creates VAIOFilterImpl.
        /// </summary>
        internal VAIOFilterImpl(string uid, string name)
            : base(uid, name)
        {
            // This form takes a ready uid rather than building one from a client, so it needs no
            // connection.
            _uid = uid;
            _isInitialized = false;
            _isNameInitialized = true;
        }

        /// <summary>
        /// Marks the filter as initialized.
        /// </summary>
        protected override void Initialize()
        {
            // Repeated calls return early, so initialization happens at most once per object.
            if (_isInitialized)
            {
                return;
            }
            // Both flags are set together because this filter has nothing further to load; the
            // name counts as known once initialization is done.
            _isInitialized = true;
            _isNameInitialized = true;
        }

        /// <summary>
        /// Gets filter uid.
        /// </summary>
        internal static string GetFilterUId(StorageClient client, Cluster cluster, string filterId)
        {
            // The client and filterId arguments differ in role: client is not read, and filterId
            // becomes the RDN value under the cluster's uid.
            return DistinguishedName.AppendRdn(cluster.Uid, "VAIOFilter", filterId);
        }

        /// <summary>
        /// Gets Unique id for the filter.
        /// </summary>
        public override string Uid
        {
            get
            {
                return _uid;
            }
        }

        /// <summary>
        /// Gets Vendor name for the filter.
        /// </summary>
        public string Vendor
        {
            get
            {
                return _vendor;
            }
        }

        /// <summary>
        /// Gets filter's version.
        /// </summary>
        public string Version
        {
            get
            {
                return _version;
            }
        }

        /// <summary>
        /// Gets Filter description.
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }
        }

        /// <summary>
        /// Gets Filter's release date.
        /// </summary>
        public DateTime ReleaseDate
        {
            get
            {
                return _releaseDate;
            }
        }

        /// <summary>
        /// Gets VAIO filter cluster.
        /// </summary>
        public Cluster Cluster
        {
            get
            {
                return _cluster;
            }
        }
    }
}
