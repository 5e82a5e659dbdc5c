using System;
using EvteTo.Vim;
using EvteTo.VimAutomation.ViCore.Interop.V1;

namespace EvteTo.VimAutomation.ViCore.Impl.V1
{
   /// <summary>
   /// An object of a VI server, read once through the client that found it. A managed object's Id is
   /// "Type-value" of its reference, its Uid that Id under the connection and the object's type; the
   /// Uid of a part of an object (a disk, a LUN) lies under the Uid of that object.
   /// </summary>
   public abstract class VIObjectImpl
   {
      protected VIObjectImpl(VIAutomationImpl client, string id, string uid, object extensionData)
      {
         Client = client;
         Id = id;
         Uid = uid;
         ExtensionData = extensionData;
      }

      protected VIObjectImpl(VIAutomationImpl client, ViewBase view, string dnKey)
         : this(client, view.MoRef.ToString(), client.MoService.MoRefToUid(view.MoRef, dnKey), view)
      {
      }

      internal VIAutomationImpl Client { get; }

      internal ManagedObjectReference MoRef => (ExtensionData as ViewBase)?.MoRef;

      public string Id { get; }

      public string Uid { get; }

      public virtual string Name => (ExtensionData as ManagedEntity)?.Name;

      public object ExtensionData { get; }

      public void LockUpdates()
      {
      }

      public void UnlockUpdates()
      {
      }

      public VIAutomation GetClient() => Client;

      public T ConvertToVersion<T>() => (T)(object)this;

      public bool IsConvertableTo(Type type) => type.IsInstanceOfType(this);

      public override string ToString() => Name;

      public override bool Equals(object obj) => obj is VIObjectImpl o && o.Uid == Uid;

      public override int GetHashCode() => Uid.GetHashCode();
   }
}
