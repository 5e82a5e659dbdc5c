using System;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
    /// <summary>
    /// Base class for all VDS objects.
    /// </summary>
    public class VDObjectCoreImpl
        : Interop.V1.Service.VDObjectCoreInterop, Types.V1.VDObjectCore
    {
        #region Private members

        #region Fields

        private readonly string _uid;
        private readonly string _connectionId;

        #endregion

        #region Properties

        /// <summary>
        /// Gets a reference to the services client implementation
        /// </summary>
        internal VDClientImpl Client
        {
            get
            {
                // The client is looked up by connection id on every access instead of being
                // cached, so an object outlives a reconnect or a replaced client and always
                // reaches the client currently registered for its connection.
                return (VDClientImpl)Interop.V1.Service.VDServiceFactory.VDCoreService.ClientManager
                    .GetClientByConnectionId(_connectionId);
            }
        }
        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VDObjectCoreImpl"/> class.
        /// </summary>
        /// <param name="id">The id of the VDS object.</param>
        /// <param name="distinguishedNameKey">The distinguished name key of the VDS object.</param>
        /// <param name="connectionId">Id of the connection to the server where the object belongs.</param>
        protected VDObjectCoreImpl(string id, string distinguishedNameKey, string connectionId)
        {
            _connectionId = connectionId;

            // The uid combines the connection id, the type key and the object id, so the same
            // server object reached over two connections gets two different uids.
            _uid = Sdk.Types.V1.DistinguishedName.AppendRdn(_connectionId, distinguishedNameKey, id);
            Id = id;
        }

        #endregion

        #region VIObjectCoreInterop implementation

        ViCore.Interop.V1.VIAutomation ViCore.Interop.V1.VIObjectCoreInterop.GetClient()
        {
            return ViCore.Interop.V1.ViCoreServiceFactory.ViCoreService.ClientManager
                .GetClientByConnectionId(_connectionId);
        }

        #endregion

        #region VersionedObjectInterop implementation

        T Sdk.Interop.VersionedObjectInterop.ConvertToVersion<T>()
        {
            // The object is returned as it is, without conversion; the cast through object throws
            // InvalidCastException when T is not a type this instance implements.
            return (T)(object)this;
        }

        bool Sdk.Interop.VersionedObjectInterop.IsConvertableTo(Type toType)
        {
            // Only types this instance already implements count as convertible, which matches the
            // plain cast in ConvertToVersion.
            return toType.IsInstanceOfType(this);
        }

        #endregion

        #region Internal stuff

        /// <summary>
        /// Gets the client of the object, implementing the base VDS object type requested.
        /// </summary>
        /// <returns>the client of this object</returns>
        Interop.V1.VDClient Interop.V1.Service.VDObjectCoreInterop.GetClient()
        {
            return Client;
        }

        /// <summary>
        /// Copies the data from another object. The core object holds no data of its own to copy.
        /// </summary>
        /// <param name="other">The object to copy from.</param>
        protected void CopyData(VDObjectImpl other)
        {
        }

        #endregion

        #region VDObjectCore interface members

        /// <summary>
        /// Gets the uid of the VDS object.
        /// </summary>
        public string Uid
        {
            get { return _uid; }
        }

        /// <summary>
        /// Gets the id of the VDS object.
        /// </summary>
        public string Id { get; private set; }

        #endregion
    }
}
