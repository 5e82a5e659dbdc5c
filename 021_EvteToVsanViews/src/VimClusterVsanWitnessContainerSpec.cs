using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Specification for a witness container to be created
   ///</summary>
   public class VimClusterVsanWitnessContainerSpec : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///Name of the preferred fault domain.
      ///</summary>
      public string PreferredFaultDomainName { get; set; }
      ///<summary>
      ///Specification of the witness container to be created
      ///</summary>
      public EvteTo.Vsan.Views.VsanWitnessContainer WitnessContainerInfo { get; set; }
   }
}
