/*
 * One host, given by reference and hostname, with its vmknic device names and VM vnic entries.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanVdsPgMigrationHostInfo : DynamicData
   {
      public ManagedObjectReference Host { get; set; } 

      public string Hostname { get; set; } 

      public string[] VmknicDevices { get; set; } 

      public VsanVdsPgMigrationVmInfo[] VmVnics { get; set; } 

   }
}
