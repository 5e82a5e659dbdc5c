/*
 * Object store config made of an id, a key string, volume uuids, and a Properties value held as
 * one string.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanVbossObjectStoreConfig : DynamicData
   {
      public string Id { get; set; } 

      public string SecretKey { get; set; } 

      public string[] VolumeUuids { get; set; } 

      public string Properties { get; set; } 

   }
}
