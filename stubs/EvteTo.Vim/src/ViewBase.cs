// Stand-in for the maker's VI API binding: the view base classes.
namespace EvteTo.Vim
{
   /// <summary>A client-side view of one managed object; its properties are read from the server on UpdateViewData.</summary>
   public class ViewBase
   {
      public VimClient Client { get; protected set; }
      public ManagedObjectReference MoRef { get; protected set; }

      public ViewBase(VimClient client, ManagedObjectReference moRef)
      {
         Client = client;
         MoRef = moRef;
      }

      public void UpdateViewData(params string[] properties)
      {
         VimService.Of(Client).Fill(this, properties);
      }

      /// <summary>Calls a method of this managed object on the server.</summary>
      protected object Invoke(string method, params object[] args)
      {
         return VimService.Of(Client).Invoke(MoRef, method, args ?? new object[] { null });
      }
   }

   public class EntityViewBase : ViewBase
   {
      public EntityViewBase(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
   }
}
