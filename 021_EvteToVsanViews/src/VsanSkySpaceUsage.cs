using System;
using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///This managed object type is a singleton object and contains information about
   ///  space used by vSX
   ///</summary>
   public class VsanSkySpaceUsage : EvteTo.Vsan.Views.VsanView
   {
      ///<summary>
      ///Vsan Space Usage On Disk of an object within current object space, all namespace on single object
      ///</summary>
      public long CurrentVsanSkyCapacity { get; }
      ///<summary>
      ///Number of objects currently residing in VC Object Store.
      ///</summary>
      public long CurrentObjectCount { get; }
      ///<summary>
      ///Vsan Space Usage On Disk of current object namespaces, namespace per VC Object store.
      ///</summary>
      public long CurrentObjectSpaceUsage { get; }
      ///<summary>
      ///Total data uploaded since object space creation.
      ///</summary>
      public long TotalDataUploaded { get; }
      ///<summary>
      ///Total object count uploaded since object space creation.
      ///</summary>
      public long TotalObjectCountUploaded { get; }
      ///<summary>
      ///Total data downloaded since object space creation.
      ///</summary>
      public long TotalDataDownloaded { get; }
      ///<summary>
      ///Total object count downloaded since object space creation.
      ///</summary>
      public long TotalObjectCountDownloaded { get; }
      /// <summary>
      /// Passes the client and reference to the base view. The usage counters are get-only and this
      /// constructor assigns none of them, so callers cannot change the values they read.
      /// </summary>
      public VsanSkySpaceUsage(EvteTo.Vsan.Views.VsanClient vsanClient,
            EvteTo.Vim.ManagedObjectReference moRef) : base (vsanClient, moRef)
      {
      }
   }
}
