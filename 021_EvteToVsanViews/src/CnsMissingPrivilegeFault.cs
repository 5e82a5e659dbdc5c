/*
 * A CnsPlacementFault subtype that adds a settable array of privilege strings.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   public class CnsMissingPrivilegeFault : CnsPlacementFault
   {

      /// <summary>Privileges</summary>
      public string[] Privileges { get; set; }

   }
}
