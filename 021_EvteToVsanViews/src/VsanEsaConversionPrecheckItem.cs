using System;
using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Report an item status during prechecks for ESA conversion.
   ///</summary>
   public class VsanEsaConversionPrecheckItem : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///Type of the check performed.
      ///</summary>
      public string Type { get; set; }
      ///<summary>
      ///Short description of the check performed.
      ///</summary>
      public EvteTo.Vim.LocalizableMessage Description { get; set; }
      ///<summary>
      ///Status of the check performed.
      ///</summary>
      public string Status { get; set; }
      ///<summary>
      ///Reason of the status reported.
      ///</summary>
      public EvteTo.Vim.LocalizableMessage[] Reason { get; set; }
   }
}
