/*
 * Exercises the Vds library from PowerShell scripts. Vds puts a setup prelude before each test
 * body. The prelude loads the interop assemblies, registers the Vds component with the core
 * service, connects through the ViCore client manager, and fetches both the ViCore and the Vds
 * clients by the default server's connection id. It also takes the first datacenter, makes an
 * eight-character random id for unique names, and defines two helpers. Wait-Task polls until a
 * task has a FinishTime and rethrows its TerminatingError. New-Switch creates a switch with 2
 * uplink ports and returns it by name.
 */
using System.Linq;
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>
   /// The Vds implementation (004, a library with no cmdlets yet) through VDServiceFactory, on a connection that
   /// the ViCore implementation opened to the VI server stand-in behind stubs/EvteTo.Vim. The stand-in keeps one
   /// server per host name for the whole process, so each test names its switch and port groups uniquely.
   /// </summary>
   public class VdsTests
   {
      /// <summary>
      /// modules is handed to PowerShellHost.Run. Only the storage test passes one, the Storage
      /// commands module, and the other tests load none.
      /// </summary>
      private static string[] Vds(string body, params string[] modules)
      {
         // The Vds client is looked up by $global:DefaultVIServer.Id, so ConnectViServer has to
         // run before that lookup. [NullString]::Value passes a true null to string parameters,
         // which a plain $null would not, because PowerShell turns $null into an empty string for
         // a string parameter.
         var script = $$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Sdk.Interop.dll', '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.ViCore.Interop.dll', '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Vds.Interop.dll'
            [EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory]::CoreService.OnImportModule('EvteTo.VimAutomation.Vds.Impl.V1.VDComponentImpl', '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Vds.Impl.dll')
            $vc = [EvteTo.VimAutomation.ViCore.Interop.V1.ViCoreServiceFactory]::ViCoreService
            $null = $vc.ClientManager.ConnectViServer([string[]]'vc-vds.local', 443, 'https', 'administrator@local', 'Passw0rd!', $null, $null, $null, $null)
            $vi = $vc.ClientManager.GetClientByConnectionId($global:DefaultVIServer.Id)
            $vds = [EvteTo.VimAutomation.Vds.Interop.V1.Service.VDServiceFactory]::VDCoreService.ClientManager.GetClientByConnectionId($global:DefaultVIServer.Id)
            $dc = @($vi.InventoryService.GetDatacenterStream($null, $null, $null, $true, $null, $null, $null))[0]
            $id = [guid]::NewGuid().ToString('N').Substring(0, 8)
            function Wait-Task($task) { while ($null -eq $task.FinishTime) { Start-Sleep -Milliseconds 20 }; if ($task.TerminatingError) { throw $task.TerminatingError } }
            function New-Switch($name) {
               Wait-Task $vds.VDSwitchService.NewVds([NullString]::Value, [NullString]::Value, $null, $null, $dc, $null, $null, $name, [NullString]::Value, 2, [NullString]::Value)
               @($vds.VDSwitchService.GetVDSwitch([string[]]$name, $null, $null, $null))[0]
            }
            """ + "\n" + body;
         // o?.ToString keeps a null output as a null entry instead of failing the conversion.
         return PowerShellHost.Run(script, modules).Select(o => o?.ToString()).ToArray();
      }

      [Fact]
      public void StorageCmdlet_FindsItsVMByNameWithVdsRegistered()
      {
         // The Storage module runs while the Vds component is registered. Its cmdlet must still
         // resolve web-01 and give exactly one entity name.
         var result = Vds("(Get-SpbmEntityConfiguration -VM web-01 | % { $_.Entity.Name }) -join ','", "EvteTo.VimAutomation.Storage.Commands.psd1");
         Assert.Equal(new[] { "web-01" }, result);
      }

      [Fact]
      public void GetVDSwitch_ListsTheSwitchesOfTheServerByName()
      {
         // The id is cut out of each name so the expected text stays fixed. For example, "a-<id>"
         // with 2 uplinks prints "a-:2". Sort-Object makes the result independent of the order
         // GetVDSwitch returns.
         var result = Vds("""
            $null = New-Switch "a-$id"; $null = New-Switch "b-$id"
            (@($vds.VDSwitchService.GetVDSwitch([string[]]"*-$id", $null, $null, $null)) | ForEach-Object { "$($_.Name.Replace($id, '')):$($_.NumUplinkPorts)" } | Sort-Object) -join ','
            """);
         Assert.Equal(new[] { "a-:2,b-:2" }, result);
      }

      [Fact]
      public void NewVDPortgroup_IsListedOnItsSwitch()
      {
         // The uplink group is filtered out, so only the new group prints. The last step runs
         // SetVds 200 times with an invalid last argument and busy-waits while each task is
         // Running. It then counts the tasks whose TerminatingError is still null, so 0 means no
         // failed task was caught without its error.
         var result = Vds("""
            $switch = New-Switch "vds-$id"
            Wait-Task $vds.VDPortgroupService.NewVDPortgroup($switch, "web-$id", [NullString]::Value, 16, 'Static')
            @($vds.VDPortgroupService.GetVDPortgroup($null, $null, [EvteTo.VimAutomation.Vds.Interop.V1.VDSwitchInterop[]]@($switch), $null)) |
               Where-Object { -not $_.IsUplink } | ForEach-Object { "$($_.Name -eq "web-$id"),$($_.NumPorts),$($_.PortBinding),$($_.VDSwitch.Name -eq "vds-$id")" }
            # a failed client-side task has its error once its State leaves Running
            @(1..200 | Where-Object { $t = $vds.VDSwitchService.SetVds($switch, $null, $null, $null, $null, $null, $null, $null, $null, $null, 'bad'); while ($t.State -eq 'Running') { }; $null -eq $t.TerminatingError }).Count
            """);
         Assert.Equal(new[] { "True,16,Static,True", "0" }, result);
      }

      [Fact]
      public void ExportVDSwitch_ThenRestoreVDSwitch_BringsBackTheExportedPortgroupSettings()
      {
         // The export records the group at 16 ports. The group is then set to 32 through its own
         // view, using a ConfigVersion refreshed just before, and the restore with $true brings
         // NumPorts back to 16. The callback gathers the restore's info lines, which must name the
         // switch, count 2 port groups and carry the notes passed to the export.
         var result = Vds("""
            $switch = New-Switch "vds-$id"
            Wait-Task $vds.VDPortgroupService.NewVDPortgroup($switch, "db-$id", [NullString]::Value, 16, 'Static')
            $file = Join-Path ([IO.Path]::GetTempPath()) "vds-$id.zip"
            $null = $vds.VDSwitchService.ExportVDSwitch($switch, $file, $true, 'nightly', $true)
            $view = @($vds.VDPortgroupService.GetVDPortgroup([string[]]"db-$id", $null, $null, $null))[0].ExtensionData
            $view.UpdateViewData([string[]]'Config.ConfigVersion')
            $spec = [EvteTo.Vim.DVPortgroupConfigSpec]@{ NumPorts = 32; ConfigVersion = $view.Config.ConfigVersion }
            $view.ReconfigureDVPortgroup($spec)
            $log = [Collections.Generic.List[string]]::new()
            Wait-Task $vds.VDSwitchService.RestoreVDSwitch($switch, $file, $true, [EvteTo.VimAutomation.Vds.Interop.V1.WriteInfoCallback]{ param($m) $log.Add($m) })
            Remove-Item $file
            @($vds.VDPortgroupService.GetVDPortgroup([string[]]"db-$id", $null, $null, $null))[0].NumPorts
            ($log -join ' ') -match "Switch name: 'vds-$id'.*Number of port groups: 2.*Notes: nightly"
            """);
         Assert.Equal(new[] { "16", "True" }, result);
      }
   }
}
