using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///If existingHost is set, should be only one entry. Otherwise must have at least one entry.
   ///References to the existing or dummy hosts in the destination cluster to use as seeds.
   ///</summary>
   ///<remarks>
   ///Since vSphere API 8.0
   ///</remarks>
   public class ComputeResourceHostSeedSpecSingleHostSpec : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///If existingHost not set, for a new host connection.
      ///</summary>
      public EvteTo.Vim.HostConnectSpec NewHostCnxSpec { get; set; }
      ///<summary>
      ///Existing host to use as the seed.
      ///</summary>
      public EvteTo.Vim.ManagedObjectReference ExistingHost { get; set; }
   }
}
