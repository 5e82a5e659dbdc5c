/*
 * Base for objects identified by a Uid, a distinguished name built by appending an Id under a key
 * to a parent Uid. Equality, hashing and ToString all work from that Uid.
 */
using System;
using System.Diagnostics;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Util10
{
   public abstract class VIObjectCoreImpl : VIObjectCore
   {
      protected VIObjectCoreImpl(string id, string distinguishedNameKey, string baseUid)
      {
         _id = id;
         // A local-root base is used directly as the connection id; any other base is reduced to
         // its connection DN.
         _connectionId = DistinguishedName.LocalRootDn == baseUid ? baseUid : DistinguishedName.GetConnectionDn(baseUid);
         _uid = DistinguishedName.AppendRdn(baseUid, distinguishedNameKey, _id);
      }

      #region Object overrides

      public override bool Equals(object obj)
      {
         // Any VIObjectCore with the same Uid counts as equal, even one of a different
         // implementing type.
         return obj is VIObjectCore && Uid == ((VIObjectCore)obj).Uid;
      }

      public override int GetHashCode()
      {
         return _uid.GetHashCode();
      }

      public override string ToString()
      {
         return Uid;
      }

      #endregion

      #region VIObjectCore members

      public virtual string Id
      {
         [DebuggerStepThrough]
         get
         {
            return _id;
         }
      }

      public virtual string Uid
      {
         [DebuggerStepThrough]
         get
         {
            return _uid;
         }
      }
      #endregion

      private readonly string _id;
      private readonly string _uid;
      protected readonly string _connectionId;
   }
}
