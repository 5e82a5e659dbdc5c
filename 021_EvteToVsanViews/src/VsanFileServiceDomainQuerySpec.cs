/*
 * Query spec listing domain uuids and names; either array may be left null.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanFileServiceDomainQuerySpec : DynamicData
   {
      public string[] Uuids { get; set; } 

      public string[] Names { get; set; } 

   }
}
