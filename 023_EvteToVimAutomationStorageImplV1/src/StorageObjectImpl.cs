/*
 * Provides the base for storage objects that are bound to one server connection and can exist
 * before their data is loaded. Identity goes to VIObjectImpl, either given directly or split out
 * of a uid with DistinguishedName. The name can be supplied up front, or left for Initialize to
 * load when Name is first read. Both client lookups resolve the connection id on every call rather
 * than keeping a client reference. Subclasses override Initialize to fill their own state lazily.
 */
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1;


namespace EvteTo.VimAutomation.Storage.Impl.V1
{
   public class StorageObjectImpl : VIObjectImpl,
                                    StorageObjectInterop,
                                    StorageObject
   {

      #region Constructor(s)
      /// <summary>
      /// Load flags shared with subclasses: _isNameInitialized decides whether Name triggers
      /// Initialize, and _isInitialized is for subclass Initialize overrides to test and set.
      /// </summary>
      protected bool _isInitialized;
      protected bool _isNameInitialized;

      protected StorageObjectImpl(string id, string name, string distinguishedNameKey, string connectionId)
         : base(id, name, distinguishedNameKey, connectionId)
      { }

      /// <summary>
      /// Splits the uid into its value, key and connection parts and passes a null name, so the
      /// first read of Name calls Initialize.
      /// </summary>
      protected StorageObjectImpl(string uid) :
            this(DistinguishedName.GetRdnValue(uid), null, DistinguishedName.GetRdnKey(uid),
            DistinguishedName.GetConnectionDn(uid))
      {
         _isInitialized = false;
      }

      /// <summary>
      /// Supplies the name up front, so Name returns it without ever calling Initialize.
      /// </summary>
      protected StorageObjectImpl(string uid, string name)
         : this(uid)
      {
         _name = name;
         _isNameInitialized = true;
      }

      public override string Name
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            if (!_isNameInitialized)
               Initialize();
            return base.Name;
         }
      }

      #endregion Constructor(s) 
      #region ViCore.Interop.VIObject Interface implementation

      ViCore.Interop.V1.VIAutomation ViCore.Interop.V1.VIObjectCoreInterop.GetClient()
      {
         return ViCoreServiceFactory.ViCoreService.ClientManager
            .GetClientByConnectionId(_connectionId);
      }

      #endregion ViCore.Interop.VIObject implementation

      #region Sdk.Interop.VersionedObject implementation

      /// <summary>
      /// A plain cast: when this object is not a T, it throws InvalidCastException instead of
      /// returning null.
      /// </summary>
      T VersionedObjectInterop.ConvertToVersion<T>()
      {
         return (T)(this as object);
      }

      bool VersionedObjectInterop.IsConvertableTo(System.Type toType)
      {
         return toType.IsInstanceOfType(this);
      }

      #endregion Sdk.Interop.VersionedObject implementation

      #region Storage.Interop.V1.StorageObject implementation

      StorageClient StorageObjectCoreInterop.GetClient()
      {
         return Client;
      }

      #endregion Storage.Interop.V1.StorageObject implementation

      #region Storage.Types.V1.StorageObject implementation

      /// <summary>
      /// Looked up by connection id on each read; the cast throws if the manager returns a client
      /// of another type.
      /// </summary>
      internal StorageClientImpl Client
      {
         get
         {
            return (StorageClientImpl)
               StorageServiceFactory.StorageCoreService.ClientManager.GetClientByConnectionId(_connectionId);
         }
      }

      #endregion Storage.Types.V1.StorageObject implementation

      #region Implementation Helpers

      /// <summary>
      /// Copies only the name and leaves the load flags as they are.
      /// </summary>
      protected void CopyData(StorageObjectImpl other)
      {
         _name = other._name;
      }

      /// <summary>
      /// A no-op here, so for this base class a name that was never supplied stays whatever the
      /// base constructor received.
      /// </summary>
      protected virtual void Initialize()
      {
      }
      #endregion Implementation Helpers
   }
}
