using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Specification of the seed hosts to be used during seeding and the encryption resources to use for those hosts.
   ///</summary>
   ///<remarks>
   ///Since vSphere API 8.0
   ///</remarks>
   public class ComputeResourceHostSeedSpec : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///specify the seed host and the identifier for the migration path to use for host seeding.
      ///</summary>
      public EvteTo.Vsan.Views.ComputeResourceHostSeedSpecSingleHostSpec SingleHostSpec { get; set; }
   }
}
