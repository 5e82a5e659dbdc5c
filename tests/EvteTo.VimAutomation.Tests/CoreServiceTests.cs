/*
 * Checks the core service exposed by the SDK interop library. One test compiles a component in a
 * PowerShell runspace and has the core service load and register it. The other runs two separate
 * pwsh processes, so that usage counted in the first process reaches the telemetry client in the
 * second.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   public class CoreServiceTests
   {
      [Fact]
      public void CoreServiceStartsAndRegistersAComponentOnImport()
      {
         // The doubled braces become single braces in the C# source handed to Add-Type. The
         // component goes into a temporary DLL with a new GUID in its name, so each run writes a
         // fresh file. The last three script lines each emit one string, in the order the
         // assertion expects.
         var result = PowerShellHost.Run($@"
            Add-Type -Path '{PowerShellHost.OutDir}/EvteTo.VimAutomation.Sdk.Interop.dll'
            $cs = [EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory]::CoreService
            $dll = Join-Path ([IO.Path]::GetTempPath()) ""DemoComponent$([guid]::NewGuid().ToString('N')).dll""
            Add-Type -OutputAssembly $dll -ReferencedAssemblies '{PowerShellHost.OutDir}/EvteTo.VimAutomation.Sdk.Interop.dll' -TypeDefinition @'
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
public class DemoService : ComponentServiceInterop {{ public string Name => ""DemoService""; }}
public class DemoComponent : ComponentInterop {{
   public ComponentServiceInterop[] ProvidedServices => new ComponentServiceInterop[] {{ new DemoService() }};
   public void Initialize() {{ }}
   public void OnComponentsInitialized(IDictionary<string, ComponentServiceInterop> services) {{ }}
   public void Uninitialize() {{ }}
}}
'@
            $cs.OnImportModule('DemoComponent', $dll)
            $cs.GetType().FullName
            $cs.Diagnostics.GetType().Name
            $cs.GetComponentService('DemoService').Name");
         // GetComponentService finds the service by the Name that DemoService returns. That shows
         // OnImportModule registered the services listed in the component's ProvidedServices.
         Assert.Equal(new[] { "EvteTo.VimAutomation.Sdk.Impl.V1.CoreServiceImpl", "DiagnosticServiceImpl", "DemoService" },
            result.Select(o => o.ToString()).ToArray());
      }

      [Fact]
      public void CeipHandsTheCountedUseOfEndedSessionsToTheTelemetryClient()
      {
         // Two pwsh sessions: the core service and CEIP are one per process; the usage and settings files go under a HOME of their own.
         var home = Directory.CreateTempSubdirectory("ceip").FullName;
         // Both sessions start with this prefix, so the second one sees the same HOME as the
         // first, and with it the files the first left behind.
         var start = $"$env:HOME = '{home}'; Import-Module '{PowerShellHost.OutDir}/EvteTo.VimAutomation.Storage.Commands.psd1'\n";
         try
         {
            // The first session joins CEIP, serves VimService on port 0 and connects to the port
            // it got back. It then calls Get-VsanView once and Get-SpbmStoragePolicy twice; these
            // are the uses the second session must receive.
            PowerShellHost.RunInPwsh(start + @"[EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory]::CoreService.CeipService.JoinCeipProgram()
               $port = [EvteTo.Vim.VimService]::Serve(0)
               $null = [EvteTo.VimAutomation.ViCore.Interop.V1.ViCoreServiceFactory]::ViCoreService.ClientManager.ConnectViServer([string[]]'127.0.0.1', $port, 'http', 'administrator@local', 'Passw0rd!', $null, $null, $null, $null)
               $null = Get-VsanView; $null = Get-SpbmStoragePolicy; $null = Get-SpbmStoragePolicy");
            // Polls Sent up to 100 times with 100 ms pauses, about ten seconds in all, and stops
            // at the first non-empty result. Each record prints as type, name and count.
            var sent = PowerShellHost.RunInPwsh(start + @"foreach ($i in 1..100) { $sent = [EvteTo.VimAutomation.Ceip.CeipManager]::TelemetryClient.Sent; if ($sent.Count) { break }; Start-Sleep -Milliseconds 100 }
               $sent | ForEach-Object { ""$($_.Type) $($_.Name) $($_.UsedCount)"" }");
            // Ordinal sorting removes any dependence on the order of Sent. The component total of
            // 3 is 1 Get-VsanView call plus 2 Get-SpbmStoragePolicy calls.
            Assert.Equal(new[] { "CmdletFeature EvteTo.VimAutomation.Storage.Commands\\Get-SpbmStoragePolicy 2", "CmdletFeature EvteTo.VimAutomation.Storage.Commands\\Get-VsanView 1", "ComponentFeature EvteTo.VimAutomation.Storage.Commands 3" },
               sent.OrderBy(l => l, StringComparer.Ordinal).ToArray());
         }
         finally
         {
            // A recursive delete removes everything the two sessions wrote under the private HOME,
            // even when an assertion failed.
            Directory.Delete(home, true);
         }
      }
   }
}
