using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   /// <summary>
   /// Pairs an object type with its attribute names.
   /// </summary>
   public class VsanObjectTypeRule : DynamicData
   {
      public string ObjectType { get; set; } 

      public string[] Attributes { get; set; } 

   }
}
