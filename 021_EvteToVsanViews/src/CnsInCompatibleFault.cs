/*
 * A CnsPlacementFault subtype that adds an array of LocalizedMethodFault entries.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   public class CnsInCompatibleFault : CnsPlacementFault
   {

      /// <summary>Errors</summary>
      public EvteTo.Vim.LocalizedMethodFault[] Errors { get; set; }

   }
}
