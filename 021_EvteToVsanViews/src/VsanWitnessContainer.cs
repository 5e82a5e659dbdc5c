using System;
using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Specification for a witness container to be created
   ///</summary>
   public class VsanWitnessContainer : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///IP address of the Witness appliance.
      ///</summary>
      public string IpAddress { get; set; }
      ///<summary>
      ///Management port of the Witness appliance.
      ///</summary>
      public Nullable<int> MgmtPort { get; set; }
      ///<summary>
      ///CMMDS port of the Witness appliance.
      ///</summary>
      public Nullable<int> CmmdsPort { get; set; }
      ///<summary>
      ///RDT port of the Witness appliance.
      ///</summary>
      public Nullable<int> RdtPort { get; set; }
   }
}
