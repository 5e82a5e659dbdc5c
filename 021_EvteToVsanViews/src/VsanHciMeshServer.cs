namespace EvteTo.Vsan.Views {

   /// <summary>
   /// VsanHciMeshServer
   /// </summary>
   public class VsanHciMeshServer : VsanView {

      /// <summary>
      /// Configuration for HCI-Mesh server. See VsanHciMeshServerConfig.
      /// </summary>
      public EvteTo.Vim.ManagedObjectReference Config {
         // Get-only, so it can be assigned only in this class's constructor or an initializer.
         get;
      }

      public VsanHciMeshServer(VsanClient vsanClient, EvteTo.Vim.ManagedObjectReference moRef) : base(vsanClient, moRef) {
      }
   }
} // EvteTo.Vsan.Views
