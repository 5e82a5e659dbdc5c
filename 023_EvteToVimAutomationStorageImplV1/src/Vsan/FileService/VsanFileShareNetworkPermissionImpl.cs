/*
 * Fixed network permission for a file share: the optional root-squash flag, the IP set or subnet
 * text and the access type are set by the constructor and read back unchanged.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.FileService
{
   internal class VsanFileShareNetworkPermissionImpl : VsanFileShareNetworkPermissionInterop
   {
      /// <summary>
      /// No argument is checked, and a null AllowSquashRoot is kept distinct from false.
      /// </summary>
      public VsanFileShareNetworkPermissionImpl(bool? allowSquashRoot, string ipSetOrSubnet, VsanFileShareAccessType vsanFileShareAccessPermission)
      {
         this.AllowSquashRoot = allowSquashRoot;
         this.IPSetOrSubnet = ipSetOrSubnet;
         this.VsanFileShareAccessPermission = vsanFileShareAccessPermission;
      }

      #region IVsanFileShareNetworkPermission Members

      public bool? AllowSquashRoot { get; private set; }

      public string IPSetOrSubnet { get; private set; }

      public VsanFileShareAccessType VsanFileShareAccessPermission { get; private set; }

      #endregion
   }
}
