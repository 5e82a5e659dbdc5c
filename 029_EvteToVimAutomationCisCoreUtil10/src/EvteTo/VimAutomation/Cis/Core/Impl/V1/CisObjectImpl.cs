/*
 * Holds the name and uid shared by CIS objects, with Id as an alias of Uid. Subclasses may
 * override or reset Name and Uid, and Id follows any override because it reads the virtual Uid.
 * The explicit VersionedObjectInterop members convert by a plain cast, so requesting a type this
 * object does not implement throws InvalidCastException. IsConvertableTo reports whether that cast
 * would succeed.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1
{
   public class CisObjectImpl :
      CisObjectInterop
   {
      private string _name;
      private string _uid;

      public CisObjectImpl(string uid, string name)
      {
         // Assign the members
         this._uid = uid;
         this._name = name;
      }

      public virtual string Name
      {
         get
         {
            return this._name;
         }

         protected set
         {
            this._name = value;
         }
      }

      public virtual string Uid
      {
         get
         {
            return this._uid;
         }

         protected set
         {
            this._uid = value;
         }
      }

      public string Id => Uid;

      #region VersionedObjectInterop overrides

      T VersionedObjectInterop.ConvertToVersion<T>()
      {
         object castedObj = this;
         return (T)castedObj;
      }

      bool VersionedObjectInterop.IsConvertableTo(System.Type toType)
      {
         return toType.IsInstanceOfType(this);
      }

      #endregion

   }
}
