using System;

using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.Vds.Interop.V1.Service;
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Vds.Interop.V1;
using EvteTo.VimAutomation.Vds.Impl.V1;

namespace EvteTo.VimAutomation.Vds.Impl
{
   /// <summary>
   /// Base class for all Vds objects
   /// Provides common implementations for functions like Equals
   /// </summary>
   public class VDObjectImpl
      : VIObjectImpl,
      VDObjectInterop, VDObjectCoreInterop
   {
      // Is the object fully loaded and initilized?
      protected bool _isInitialized;
      
      // Is the name initialized within the component
      protected bool _isNameInitialized;

      /// <summary>
      /// Create a VDObject object with the specified parameters
      /// </summary>
      /// <param name="id">The id of the object</param>
      /// <param name="name">The name of the object</param>
      /// <param name="distinguishedNameKey">The distinguished name key of the object</param>
      /// <param name="baseUid">The distinguished name of the connection to which the object belongs</param>
      protected VDObjectImpl(string id, string name, string distinguishedNameKey, string baseUid)
         : base(id, name, distinguishedNameKey, baseUid)
      {
      }

      /// <summary>
      /// Create a VDObject object with the specified uid
      /// </summary>
      /// <param name="uid"></param>
      protected VDObjectImpl(string uid)
         : this(DistinguishedName.GetRdnValue(uid), null,
         DistinguishedName.GetRdnKey(uid), DistinguishedName.GetConnectionDn(uid))
      {
         // A uid-only object starts unloaded, so its members are filled later by Initialize.
         _isInitialized = false;
      }

      /// <summary>
      /// Create a VDObject object with the specified parameters
      /// </summary>
      /// <param name="uid">The object unique id</param>
      /// <param name="name">The name of the object</param>
      protected VDObjectImpl(string uid, string name)
         : this(uid)
      {
         // The name comes from the caller here, so Name never triggers Initialize for objects
         // built this way.
         _name = name;

         // set the name initilized flag to true so it will not be overwritten
         _isNameInitialized = true;
      }

      /// <summary>
      /// Copy information from another VDSIObject
      /// </summary>
      /// <param name="other">The VDObjectImpl to copy from</param>
      protected void CopyData(VDObjectImpl other)
      {
         // Copies only the name; the name flag of the target is left as it was, so a derived class
         // that copies data must set it itself.
         _name = other._name;
      }

      /// <summary>
      /// Initialize all VDObjectImpl members
      /// </summary>
      protected virtual void Initialize()
      {

      }

      #region VappObject Members

      /// <summary>
      /// Gets the name of the object.
      /// </summary>
      public override string Name
      {
         // Loads lazily: until the name is marked initialized, every read calls Initialize, which
         // in this base class does nothing.
         get
         {
            if (!_isNameInitialized)
            {
               // A derived Initialize that fetches the name must set the name flag, or each Name
               // read repeats the fetch.
               Initialize();
            }
            return base.Name;
         }
      }

      #endregion

      /// <summary>
      /// Explicit interface implementation for VIObjectCoreInterop.GetClient - gets the client object that
      /// is associated with the service and can be used to access the component and services it has.
      /// </summary>
      /// <returns>Returns the client object that can be used to access the services of the core
      /// component.</returns>
      VIAutomation VIObjectCoreInterop.GetClient()
      {
         // Resolved on each call from the connection id, so a returned null means the connection
         // is no longer known to the core client manager.
         return ViCoreServiceFactory.ViCoreService.ClientManager.GetClientByConnectionId(_connectionId);
      }

      /// <summary>Explicit interface implementation for VersionedObjectInterop.ConvertToVersion - converts the object to the specified version.</summary>
      /// <typeparam name="T">The type of the version to convert to.</typeparam>
      /// <returns>Returns the object converted to the specified version throws an exception if
      /// the object cannot be converted to the spcified version.</returns>
      T VersionedObjectInterop.ConvertToVersion<T>()
      {
         // A plain cast, so asking for a version this object does not implement throws
         // InvalidCastException; IsConvertableTo checks this first.
         return (T)((object)this);
      }

      /// <summary>Explicit interface implementation for
      /// VersionedObjectInterop.IsConvertableTo - can be used to query if the object can be
      /// converted to the specified version.</summary>
      /// <param name="toType">The version type to check for conversion.</param>
      /// <returns>True if the object can be converted to the specified version, false
      /// otherwise.</returns>
      bool VersionedObjectInterop.IsConvertableTo(Type toType)
      {
         // Checks the runtime type, so derived interfaces and base types all count as convertible.
         return toType.IsInstanceOfType(this);
      }

      /// <summary>
      /// Explicit interface implementation for VDObjectCoreInterop.GetClient - gets the client object that
      /// is associated with the service and can be used to access the VDS component and services it has.
      /// </summary>
      /// <returns>Returns the client object that can be used to access the services of the Vds component.</returns>
      VDClient VDObjectCoreInterop.GetClient()
      {
         return Client;
      }

      /// <summary>Internal helper property that provides strongly typed access to the
      /// client object.</summary>
      internal VDClientImpl Client
      {
         // Casts to the concrete client type and yields null when no client matches the connection
         // id.
         get { return (VDClientImpl)VDServiceFactory.VDCoreService.ClientManager.GetClientByConnectionId(_connectionId); }
      }
   }
}
