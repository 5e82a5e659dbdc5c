/*
 * Host version details kept entirely as strings: name, version, build, build type and API version,
 * so nothing here compares them numerically.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanHostAboutInfoEx : DynamicData
   {
      public string Name { get; set; } 

      public string Version { get; set; } 

      public string Build { get; set; } 

      public string BuildType { get; set; } 

      public string ApiVersion { get; set; } 

   }
}
