/*
 * One event with a type string, a non-nullable EventTime, and the array of targets it concerns.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanIODiagnosticsInstanceEvent : DynamicData
   {
      public string EventType { get; set; } 

      public System.DateTime EventTime { get; set; } 

      public VsanIODiagnosticsTarget[] EventTargets { get; set; } 

   }
}
