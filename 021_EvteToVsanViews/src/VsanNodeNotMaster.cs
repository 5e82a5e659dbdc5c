/*
 * A VimFault subtype that carries VsanMasterUuid and a nullable CmmdsMasterButNotStatsMaster flag.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanNodeNotMaster : VimFault
   {
      public string VsanMasterUuid { get; set; }
      public bool? CmmdsMasterButNotStatsMaster { get; set; }
   }
}
